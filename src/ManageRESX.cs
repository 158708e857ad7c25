/*
 * XAML markup extension that looks up the Text key in the embedded MyResources through one lazily
 * created ResourceManager, using the culture named by App._mySettings.sprache; a missing key
 * raises an ArgumentException.
 */
using X_Araber.Resx;
using System;
using System.Globalization;
using System.Resources;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Araber
{
    [ContentProperty("Text")]
    class ManageRESX : IMarkupExtension
    {
        private const string ResourceId = "X_Araber.Resx.MyResources";
    
        public string Text { get; set; }
    
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (null == Text)
                return "";
    
            // Needs App._mySettings to be set, which App does before InitializeComponent.
            CultureInfo culture = new CultureInfo(App._mySettings.sprache);
    
            String translation = ResMgr.Value.GetString(Text, culture);
            if (translation == null)
            {
                throw new ArgumentException(String.Format("Key '{0}' was not found in resources '{1}' for culture '{2}'.", Text, ResourceId, "en"), "Text");
            }
            return translation;
        }
    
        /// <summary>
        /// Built on first use and shared by all instances.
        /// </summary>
        private static readonly Lazy<ResourceManager> ResMgr =
            new Lazy<ResourceManager>(
                () =>
                    new ResourceManager(ResourceId, typeof(ManageRESX).GetTypeInfo().Assembly));
    }
}
