/*
 * Builds the page from XAML, then lays it out right to left when MyResources.flowDirection
 * contains "ToLeft", else left to right.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using X_Araber.Resx;

namespace X_Araber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_InformationDetail : ContentPage
    {
        public P_InformationDetail()
        {
            InitializeComponent();
            FlowDirection = MyResources.flowDirection.Contains("ToLeft") ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }
    }
}
