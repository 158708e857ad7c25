/*
 * Shows a master list next to a detail page for the selected entry. Selecting a row builds a new
 * detail page bound to that entry and closes the menu. At start, the entry whose index is stored
 * in the settings is preselected, or the menu opens when that value is 0.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Araber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_History : MasterDetailPage
    {
        static public int _itemIndex;
        public P_History()
        {
            InitializeComponent();

            // Subscribed before the preselection below, so setting SelectedItem already runs the
            // handler and fills the detail area.
            MasterPage.listView.ItemSelected += ListView_ItemSelected;

            if (App._mySettings.aktRubrik != 0)                                 // eine Rubrik ist explizit ausgewählt
            {
                MasterPage.listView.SelectedItem = App._zeitLinie[App._mySettings.aktRubrik]; // dann diese Zeile anzeigen
            }
            else IsPresented = true;                                            // ansonsten Menü auffahren
        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (!(e.SelectedItem is Info item))
                return;

            var page = new P_HistoryDetail();
            page.Title = item.hinweis;
            page.BindingContext = item;

            _itemIndex = App._zeitLinie.IndexOf(MasterPage.listView.SelectedItem as Info);
            Detail = new NavigationPage(page);
            IsPresented = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();      // Botschaft and den Haupthandler
        }

        private void Btn_hamburger_Activated(object sender, EventArgs e)
        {
            IsPresented = true;
        }
    }
}
