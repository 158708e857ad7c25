/*
 * Fills the page's list view with App._zeitLinie; the assignment must come after
 * InitializeComponent, which creates listView from the XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Araber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_HistoryMaster : ContentPage
    {
        public P_HistoryMaster()
        {
            InitializeComponent();
            listView.ItemsSource = App._zeitLinie;
        }
    }
}
