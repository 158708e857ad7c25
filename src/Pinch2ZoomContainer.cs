using System;
using Xamarin.Forms;

namespace X_Araber
{
    /// <summary>
    /// Zooms its content with a pinch, never below its own size, and moves the zoomed content
    /// with a pan, kept within the screen that App._ScreenWidth and App._ScreenHeight give.
    /// </summary>
    public class Pinch2ZoomContainer : ContentView
    {
        double startX;
        double startY;

        public Pinch2ZoomContainer()
        {
            PinchGestureRecognizer pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinch);
            PanGestureRecognizer pan = new PanGestureRecognizer();
            pan.PanUpdated += OnPanUpdated;
            GestureRecognizers.Add(pan);
        }

        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            if (e.Status == GestureStatus.Started)
            {
                // Scaled from its top left corner, so the translation alone places the content.
                Content.AnchorX = 0;
                Content.AnchorY = 0;
            }
            else if (e.Status == GestureStatus.Running)
            {
                // e.Scale is the change since the last update; ScaleOrigin is relative to this view.
                double scale = Math.Max(1, Content.Scale * e.Scale);
                double pointX = e.ScaleOrigin.X * Width;
                double pointY = e.ScaleOrigin.Y * Height;
                // The pinched point of the content stays under the fingers.
                double contentX = (pointX - Content.TranslationX) / Content.Scale;
                double contentY = (pointY - Content.TranslationY) / Content.Scale;
                Content.Scale = scale;
                MoveTo(pointX - contentX * scale, pointY - contentY * scale);
            }
        }

        void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            if (e.StatusType == GestureStatus.Started)
            {
                startX = Content.TranslationX;
                startY = Content.TranslationY;
            }
            else if (e.StatusType == GestureStatus.Running)
            {
                MoveTo(startX + e.TotalX, startY + e.TotalY);
            }
        }

        /// <summary>
        /// Keeps the scaled content over the whole screen, so none of its edges moves inside it.
        /// </summary>
        void MoveTo(double x, double y)
        {
            Content.TranslationX = Math.Min(0, Math.Max(App._ScreenWidth - Content.Width * Content.Scale, x));
            Content.TranslationY = Math.Min(0, Math.Max(App._ScreenHeight - Content.Height * Content.Scale, y));
        }
    }
}
