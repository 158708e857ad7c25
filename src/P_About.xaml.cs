/*
 * Shows a tabbed about page that opens on the tab at a given index and lets the user switch the
 * app language. On appearing, the picker is set to match the stored language code, and the page
 * jumps to the chosen tab. Picking another language stores the new code, sets the resource
 * culture, raises the shared reset flag and pops the page. On disappearing, a raised flag reloads
 * the timeline and info lists from embedded XML files named by the language code.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Globalization;
using X_Araber.Resx;

namespace X_Araber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_About : TabbedPage
    {
        int ziel;
        /// <summary>
        /// The first SelectedIndexChanged is skipped, meant to be the one raised when
        /// Page_Appearing sets the index.
        /// </summary>
        bool gestartet = true; // to avoid die Meldungsfunktion beim Start wenn Picker sich Index sich ändert , ist nur für language switch

        public P_About(int pZiel)
        {
            InitializeComponent();
            ziel = pZiel;
        } 
        
        
        private async void Page_Appearing(object sender, EventArgs e)
        {
            if (App._mySettings.isTold) App._mySettings.isTold = true;

            // Codes map to picker rows: "ar" 0, "en" 1, "de" 2; any other code shows row 0.
            switch (App._mySettings.sprache)
            {
                case "de":
                    pkr_sprache.SelectedIndex = 2;
                    break;
                case "en":
                    pkr_sprache.SelectedIndex = 1;
                    break;
                default:
                    pkr_sprache.SelectedIndex = 0;
                    break;

            }

            CurrentPage = Children[ziel];
        }


        private async void Pkr_Sprache_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gestartet)
            {
                gestartet = false;
                return;
            }

            App._reset = true;
            // This reverses the mapping in Page_Appearing, so row 2 gives "de"; an unexpected
            // index falls back to "en".
            switch (pkr_sprache.SelectedIndex)
            {
                case 0:
                    App._mySettings.sprache = "ar";
                    break;
                case 1:
                    App._mySettings.sprache = "en";
                    break;
                case 2:
                    App._mySettings.sprache = "de";
                    break;
                default:
                    App._mySettings.sprache = "en";
                    break;

            }
            // The culture is set before the pop so that text looked up afterwards uses the new
            // language.
            MyResources.Culture = new CultureInfo(App._mySettings.sprache);
            await Navigation.PopAsync();
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            if (App._reset)
            {
                // For example, with "de" this loads "Zeitlinie_de.xml" and, on the next line,
                // "Information_de.xml".
                App._zeitLinie = await XStorage.GetEmbeddedXML<List<Info>>("Zeitlinie_" + App._mySettings.sprache + ".xml");
                App._info = await XStorage.GetEmbeddedXML<List<Info>>("Information_" + App._mySettings.sprache + ".xml");
            }
        }



        void Img_Clicked(object sender, EventArgs e)
        {
            // Only an image with ClassId "torleTix" opens a link; taps on any other image do
            // nothing.
            switch ((sender as Image).ClassId)
            {
                case "torleTix":
                    Device.OpenUri(new Uri("https://www.app-platform.example/"));
                    break;
                default:
                    break;
            }
        }

    }
}
