/*
 * Works like the history page over App._info and adds previous and next buttons that move the
 * selection by one row. The buttons only change the master list's SelectedItem. The selection
 * handler then builds the detail page and updates the static _itemIndex, which every instance of
 * this page shares.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Araber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_Information : MasterDetailPage
    {
        static public int _itemIndex;
        public P_Information()
        {
            InitializeComponent();
            // Wired before the preselection, so it already builds the first detail page.
            MasterPage.listView.ItemSelected += ListView_ItemSelected;

            if (App._mySettings.aktRubrik != 0)                             // eine Rubrik ist explizit ausgewählt
            {
                MasterPage.listView.SelectedItem = App._info[App._mySettings.aktRubrik]; // dann diese Zeile anzeigen
            }
            else IsPresented = true;                                        // ansonsten Menü auffahren

        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (!(e.SelectedItem is Info item))
                return;

            var page = new P_InformationDetail();
            page.Title = item.hinweis;
            page.BindingContext = item;

            _itemIndex = App._info.IndexOf(MasterPage.listView.SelectedItem as Info);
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

        private void Btn_prev_Activated(object sender, EventArgs e)
        {
            // Clamped at the first row: from 0 or -1 the result is 0, and from 3 it is 2.
            _itemIndex = _itemIndex <= 0 ? 0 : _itemIndex - 1;    // eine Zeile nach oben
            MasterPage.listView.SelectedItem = App._info[_itemIndex];
        }

        private void Btn_next_Activated(object sender, EventArgs e)
        {
            // At the last row, for example index 9 of 10 entries, the index stays 9 and does not
            // move past the list.
            _itemIndex = _itemIndex < App._info.Count - 1 ? _itemIndex + 1 : _itemIndex; // eine Zeile nach unten
            MasterPage.listView.SelectedItem = App._info[_itemIndex];
        }
    }
}
