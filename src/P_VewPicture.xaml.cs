/*
 * Shows the source of a given Image on a page bound to itself, and copies the page's size into
 * static App fields each time it appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Araber

{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class P_VewPicture : ContentPage
    { 
        public ImageSource img2zoom { get; set; }   // propperty
        public P_VewPicture(Image _img2zoom)
        {
            InitializeComponent();
            img2zoom = _img2zoom.Source;
            // img2zoom raises no change notice, so it has to be set before this for the bindings
            // to pick it up.
            BindingContext = this;
        }
        protected override void OnAppearing()
        {
            App._ScreenHeight = this.Height;
            App._ScreenWidth = this.Width;
            base.OnAppearing();
        }
    }
}
