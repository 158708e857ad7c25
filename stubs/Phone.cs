// Stands in for the phone platform: starts X_Araber, shows its pages as text, and turns the
// commands read from standard input into taps, typing and gestures, as a renderer would.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static class Program
    {
        /// <summary>
        /// Every page is laid out in this fixed 360 by 640 rectangle, whereas a real phone sizes
        /// pages to its window, which differs between devices and orientations.
        /// </summary>
        static readonly Rectangle screen = new Rectangle(0, 0, 360, 640);
        static readonly object alerts = new object();
        static Application app;
        static List<Page> shown = new List<Page>();
        static readonly List<Action> taps = new List<Action>();
        static readonly List<View> gestures = new List<View>();
        static Entry entry;
        static Picker picker;

        public static void Main()
        {
            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IDeserializer, PropertiesFile>();
            // Each alert is printed and answered at once, with its accept button when it has one
            // and else its cancel button, whereas a real phone shows a dialog and waits for the
            // user's choice.
            MessagingCenter.Subscribe<Page, AlertArguments>(alerts, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"alert: {alert.Title}: {alert.Message} [{alert.Accept ?? alert.Cancel}]");
                alert.SetResult(alert.Accept != null);
            });

            app = new X_Araber.App();
            app.SendStart();
            Show();
            string line;
            while ((line = Console.ReadLine()) != null && line != "quit")
            {
                Console.WriteLine("> " + line);
                string[] words = line.Split(' ', 2);
                string arg = words.Length > 1 ? words[1] : "";
                try
                {
                    Do(words[0], arg);
                }
                catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException || e is InvalidOperationException || e is NullReferenceException)
                {
                    Console.WriteLine("not on the screen: " + line);
                }
                Show();
            }
            app.SendSleep();
        }

        static void Do(string command, string arg)
        {
            switch (command)
            {
                case "tap":
                    taps[int.Parse(arg) - 1]();
                    break;
                case "type":
                    entry.Text = arg;
                    break;
                case "pick":
                    picker.SelectedIndex = int.Parse(arg) - 1;
                    break;
                case "tab":
                    TabbedPage tabs = shown.OfType<TabbedPage>().Last();
                    tabs.CurrentPage = tabs.Children[int.Parse(arg) - 1];
                    break;
                case "swipe":
                    View view = gestures.First(v => v.GestureRecognizers.Any(g => g is PanGestureRecognizer));
                    IPanGestureController pan = view.GestureRecognizers.OfType<PanGestureRecognizer>().First();
                    // A swipe is one pan update that carries the whole horizontal distance and no
                    // vertical move, whereas a real pan sends many updates as the finger moves.
                    pan.SendPanStarted(view, 1);
                    pan.SendPan(view, double.Parse(arg), 0, 1);
                    pan.SendPanCompleted(view, 1);
                    break;
                case "pinch":
                    view = gestures.First(v => v.GestureRecognizers.Any(g => g is PinchGestureRecognizer));
                    IPinchGestureController pinch = view.GestureRecognizers.OfType<PinchGestureRecognizer>().First();
                    // A pinch is always centred on the view and sends one update with the whole
                    // scale, whereas a real pinch sends many updates from where the fingers are.
                    pinch.SendPinchStarted(view, new Point(0.5, 0.5));
                    pinch.SendPinch(view, double.Parse(arg), new Point(0.5, 0.5));
                    pinch.SendPinchEnded(view);
                    break;
                case "back":
                    if (app.MainPage.Navigation.ModalStack.Count > 0)
                        app.MainPage.Navigation.PopModalAsync();
                    else
                        app.MainPage.SendBackButtonPressed();
                    break;
                default:
                    Console.WriteLine("commands: tap N, type TEXT, pick N, tab N, swipe DX, pinch SCALE, back, quit");
                    break;
            }
        }

        /// <summary>
        /// The pages on the screen: the top modal page, else the main page, with the page that each shows.
        /// </summary>
        static IEnumerable<Page> Visible(Page page)
        {
            yield return page;
            Page inner = page is NavigationPage navigation ? navigation.CurrentPage
                : page is TabbedPage tabs ? tabs.CurrentPage
                : page is MasterDetailPage masterDetail ? (masterDetail.IsPresented ? masterDetail.Master : masterDetail.Detail)
                : null;
            if (inner != null)
            {
                foreach (Page child in Visible(inner))
                    yield return child;
            }
        }

        /// <summary>
        /// Tells the pages that left or came onto the screen, until what they do changes it no more, then prints it.
        /// </summary>
        static void Show()
        {
            List<Page> now;
            while (!(now = Visible(app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage).ToList()).SequenceEqual(shown))
            {
                foreach (Page page in shown.Except(now))
                    page.SendDisappearing();
                foreach (Page page in now)
                {
                    Enable(page);
                    page.Layout(screen);
                }
                List<Page> appearing = now.Except(shown).ToList();
                shown = now;
                foreach (Page page in appearing)
                    page.SendAppearing();
            }

            taps.Clear();
            gestures.Clear();
            entry = null;
            picker = null;
            foreach (Page page in shown)
            {
                Console.WriteLine("== " + (page.Title ?? page.GetType().Name) + (page.FlowDirection == FlowDirection.RightToLeft ? " (right to left)" : ""));
                foreach (ToolbarItem item in page.ToolbarItems)
                    Tappable("toolbar: " + item.Text, ((IMenuItemController)item).Activate, "  ");
                if (page is TabbedPage tabs)
                    Console.WriteLine("  tabs: " + string.Join(", ", tabs.Children.Select((tab, i) => $"{i + 1} {tab.Title}" + (tab == tabs.CurrentPage ? " (shown)" : ""))));
                if (page is ContentPage content)
                    Print(content.Content, "  ");
            }
        }

        /// <summary>
        /// As a renderer does for each element that it draws; without it DisplayAlert and the layout wait.
        /// </summary>
        static void Enable(Element element)
        {
            if (element is VisualElement visual)
                visual.IsPlatformEnabled = true;
            foreach (Element child in ((IElementController)element).LogicalChildren)
                Enable(child);
        }

        static void Print(Element element, string indent)
        {
            if (element is View view && view.GestureRecognizers.Count > 0)
                gestures.Add(view);
            switch (element)
            {
                case Label label:
                    Console.WriteLine(indent + "label: " + (label.Text ?? label.FormattedText?.ToString())?.Replace('\n', ' ') + Aligned(label.HorizontalTextAlignment));
                    break;
                case Entry field:
                    entry = field;
                    Console.WriteLine(indent + "entry: " + field.Text + Aligned(field.HorizontalTextAlignment));
                    break;
                case Picker list:
                    picker = list;
                    Console.WriteLine(indent + "picker: " + list.Title);
                    for (int i = 0; i < list.Items.Count; i++)
                        Console.WriteLine($"{indent}  {i + 1} {list.Items[i]}" + (i == list.SelectedIndex ? " (picked)" : ""));
                    break;
                case Image image:
                    string text = "image: " + (image.Source as FileImageSource)?.File
                        + (image.Scale != 1 || image.TranslationX != 0 || image.TranslationY != 0 ? FormattableString.Invariant($" (scale {image.Scale}, moved {image.TranslationX},{image.TranslationY})") : "");
                    TapGestureRecognizer tap = image.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                    if (tap != null)
                        Tappable(text, () => tap.SendTapped(image), indent);
                    else
                        Console.WriteLine(indent + text);
                    break;
                case ListView listView:
                    var rows = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        int row = i;
                        Cell cell = rows[i];
                        Tappable("row" + (cell is TextCell textCell ? ": " + textCell.Text + (textCell.Detail != null ? " | " + textCell.Detail : "") : ""),
                                 () => listView.NotifyRowTapped(row, cell), indent);
                        if (cell is ViewCell viewCell)
                            Print(viewCell.View, indent + "  ");
                    }
                    return;
            }
            foreach (Element child in ((IElementController)element).LogicalChildren)
                Print(child, indent);
        }

        static string Aligned(TextAlignment alignment) => alignment == TextAlignment.Start ? "" : " (aligned " + alignment + ")";

        static void Tappable(string text, Action tap, string indent)
        {
            taps.Add(tap);
            Console.WriteLine($"{indent}[{taps.Count}] {text}");
        }
    }
}
