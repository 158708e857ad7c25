/*
 * Shows the entry of App._zeitLinie at P_History._itemIndex and lets the user step between entries
 * with the next/previous buttons or a horizontal swipe. Both paths go through Blättern, which
 * moves that shared static index and rebinds the page. Tapping an image opens it modally in
 * P_VewPicture.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using X_Araber.Resx;

namespace X_Araber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_HistoryDetail : ContentPage
    {
        int maxIdx;
        double xAmount;
        /// <summary>
        /// Static, so the swipe hint appears only on the first button press across all instances of
        /// this page for the life of the process.
        /// </summary>
        public static bool _wipeKomment = true;
        public P_HistoryDetail()
        {
            InitializeComponent();
        }

        void ContentPage_Appearing(object sender, EventArgs e)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            maxIdx = App._zeitLinie.Count - 1;
            FlowDirection = MyResources.flowDirection.Contains("ToLeft") ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        async void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            await Navigation.PushModalAsync(new P_VewPicture(sender as Image));
        }

        async void Btn_next_Activated(object sender, EventArgs e)
        {
            Blättern(1);
            if (_wipeKomment)
            {
                await DisplayAlert(":-)", MyResources.wipe, MyResources.answOK);
                _wipeKomment = false;
            }
        }
        async void Btn_prev_Activated(object sender, EventArgs e)
        {
            Blättern(-1);
            if (_wipeKomment)
            {
                await DisplayAlert(":-)", MyResources.wipe, MyResources.answOK);
                _wipeKomment = false;
            }
        }
        void Blättern(int ink)
        {

            int idx = P_History._itemIndex + ink;
            // Out-of-range steps are ignored: at index 0 a step of -1 gives -1, so neither the
            // shared index nor the binding changes.
            if (idx >= 0 & idx < App._zeitLinie.Count)
            {
                P_History._itemIndex = idx;
                BindingContext = App._zeitLinie[idx];
            }
        }

        void PanGest_PanUpdated(object sender, PanUpdatedEventArgs e)
        {
            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    // Reset so a pan without Running updates does not reuse the previous gesture's
                    // distance.
                    xAmount = 0;
                    break;
                case GestureStatus.Running:
                    xAmount = e.TotalX;
                    break;
                case GestureStatus.Completed:
                    // A drag over 40 units left goes forward and over 40 right goes back. Anything
                    // within ±40 does nothing.
                    if (xAmount < -40)
                    {
                        Blättern(1);
                    }
                    if (xAmount > 40)

                    {
                        Blättern(-1);
                    }
                    break;
            }
        }

    }
}
