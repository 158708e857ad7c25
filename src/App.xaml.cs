/*
 * Keeps app-wide state in static fields that other pages read directly. Settings are read from
 * Application.Properties as JSON when the app is constructed and written back there on sleep. The
 * language code in the settings picks the resource culture and the language-specific embedded XML
 * files that OnStart loads into two Info lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Araber
{
    public partial class App : Application
    {
        public static List<Info> _info;
        public static List<Info> _zeitLinie;
        public static AppSettings _mySettings;
        /// <summary>
        /// Read and cleared by MainPage.OnAppearing, which then reassigns its captions.
        /// </summary>
        public static bool _reset = false;

        public static double _ScreenWidth { get; internal set; }
        public static double _ScreenHeight { get; internal set; }

        public App()
        {
            // Settings come back as the JSON string written by OnSleep; a first run has no key and
            // gets defaults.
            if (Current.Properties.ContainsKey("appSettings"))
            {
                _mySettings = JsonConvert.DeserializeObject<AppSettings>(Current.Properties["appSettings"] as string);
            }
            else
            {
                _mySettings = new AppSettings() {sprache = "en", isTold = false};
            }

            if (string.IsNullOrEmpty(_mySettings.sprache))
            {
                _mySettings.sprache = "en";
            }

            // Done before InitializeComponent so that XAML built afterwards, including ManageRESX
            // lookups, resolves text in the chosen language.
            Resx.MyResources.Culture = new CultureInfo(_mySettings.sprache);

            InitializeComponent();

            MainPage = new NavigationPage(new MainPage());
        }

        /// <summary>
        /// Being async void, this returns at the first await, so both lists stay null until their
        /// loads finish; language "en" loads "Zeitlinie_en.xml" and "Information_en.xml".
        /// </summary>
        protected override async void OnStart()
        {
            // Load the XMLData from the embedded XML resource file
            _zeitLinie = await XStorage.GetEmbeddedXML<List<Info>>("Zeitlinie_" + _mySettings.sprache + ".xml");
            _info = await XStorage.GetEmbeddedXML<List<Info>>("Information_" + _mySettings.sprache + ".xml");
        }

        protected override void OnSleep()
        {
            Current.Properties["appSettings"] = JsonConvert.SerializeObject(_mySettings);
            Application.Current.SavePropertiesAsync();
        }

        protected override void OnResume()
        {
        }
    }

    public class Info
    {
        [System.Xml.Serialization.XmlAttribute]
        public string id { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string bild { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string audio { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string art { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string datum { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string hinweis { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string text { get; set; }
    }
}
