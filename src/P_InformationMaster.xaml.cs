/*
 * Fills the page's list view with App._info; the assignment must come after InitializeComponent,
 * which creates listView from the XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Araber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_InformationMaster : ContentPage
    {
        public P_InformationMaster()
        {
            InitializeComponent();
            listView.ItemsSource = App._info;
        }
    }
}
