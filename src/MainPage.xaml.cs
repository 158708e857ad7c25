/*
 * Home page that shows a one-time notice, mirrors its layout for right-to-left languages and
 * pushes the other pages when its toolbar items are activated. Captions are reassigned from the
 * resources whenever App._reset is set, so a language change shows up when this page appears
 * again.
 */
using X_Araber.Resx;
using System;
using Xamarin.Forms;

namespace X_Araber
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            // Runs on every appearance; the flag is only persisted when App saves settings on
            // sleep.
            if (!App._mySettings.isTold)
            {
                await DisplayAlert(MyResources.hnweis, MyResources.firstStart, "OK");
                App._mySettings.isTold = true;
            }

            // The direction comes from a resource string, so each language's resources decide it.
            FlowDirection = MyResources.flowDirection.Contains("ToLeft") ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

            if (App._reset)
            {
                App._reset = false;
                this.Title = MyResources.appName;
                Lbl_welcome.Text= MyResources.welcomeText;
                Lbl_welcome_title.Text= MyResources.welcome;
                Btn_about.Text = MyResources.about;
                Btn_settings.Text = MyResources.settings;
                Btn_zeitLinie.Text = MyResources.timeLine;
                Btn_info.Text = MyResources.religion;
                Btn_search.Text = MyResources.filterButton;
            }
        }

        private async void Btn_zeitLinie_Activated(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new P_History());
        }

        private async void Btn_search_Activated(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new P_Suchen());
        }

        private async void Btn_info_Activated(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new P_Information());
        }

        private async void Btn_about_Activated(object sender, EventArgs e)
        {
            // Requires the sender to be a ToolbarItem whose ClassId holds an integer string; that
            // number is handed to P_About.
            await Navigation.PushAsync(new P_About(Convert.ToInt32((sender as ToolbarItem).ClassId)));
        }
    }
}
