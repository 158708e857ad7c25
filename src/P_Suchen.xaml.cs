/*
 * Filters the shared timeline list by a search term typed into an entry, and opens a tapped image
 * in a modal page. The term is held in a static field, so it outlives each page instance and is
 * put back into the entry whenever the page appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Araber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_Suchen : ContentPage
    {
        /// <summary>
        /// Static, so every instance of this page shares one search term; an empty value means the
        /// list is unfiltered.
        /// </summary>
        static string _suchText="";
        public P_Suchen()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            entry_filter.Text = _suchText;
            // A resource flow-direction string containing "ToLeft" switches the page to
            // right-to-left layout.
            FlowDirection = Resx.MyResources.flowDirection.Contains("ToLeft") ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        private void Entry_filter_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Search digits are converted with GetArabicNummbers, diacritics removed and the term
            // lowercased, so it can match the entry fields treated the same way below.
            _suchText = XMethoden.RemoveDiacritics(XMethoden.GetArabicNummbers(entry_filter.Text)).ToLower();
            // An empty term shows the whole timeline unchanged.
            if (string.IsNullOrEmpty(_suchText)) LV_Inhalt.ItemsSource = App._zeitLinie;
            else
            {
                // An item matches if its text, date or note contains the term; for example, "ab"
                // matches the text "Abend" once both are lowercased. The note is checked for null
                // first.
                IEnumerable<Info> filter = App._zeitLinie.Where(p => XMethoden.RemoveDiacritics(p.text).ToLower().Contains(_suchText)
                                                                || XMethoden.RemoveDiacritics(p.datum).ToLower().Contains(_suchText)
                                                                || (p.hinweis != null && XMethoden.RemoveDiacritics(p.hinweis).ToLower().Contains(_suchText))
                                                                );
                LV_Inhalt.ItemsSource = filter;
            }

        }
        private void LV_Inhalt_ItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
        }
        async void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            // The tapped view is handed to the modal picture page as an Image.
            await Navigation.PushModalAsync(new P_VewPicture(sender as Image));
        }
    }
}
