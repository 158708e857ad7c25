/*
 * Settings object persisted as JSON by App, plus two helpers for normalizing text.
 */
using X_Araber.Resx;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using System.Xml.Serialization;
using System.Globalization;

namespace X_Araber
{
    public class AppSettings
    {
        public string sprache { get; set; }
        public int aktRubrik { get; set; }
        /// <summary>
        /// Gates the first-start notice on MainPage.
        /// </summary>
        public bool isTold { get; set; } = false;
        public int aktBild { get; set; } = 0;
    }

    public class XMethoden
    {
        /// <summary>
        /// Decomposes to FormD, drops non-spacing marks and recomposes, so "é" becomes "e".
        /// </summary>
        internal static string RemoveDiacritics(string text)
        {
            return string.Concat(
                text.Normalize(NormalizationForm.FormD)
                    .Where(ch => CharUnicodeInfo.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)).Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Each Arabic-Indic digit at index i is replaced by the ASCII digit at i + 10, so "١٢"
        /// becomes "12"; other characters are untouched.
        /// </summary>
        internal static string GetArabicNummbers(string text)
        {
            List<char> zahlenUmschaltung = new List<char>() { '٠', '١', '٢', '٣', '٤', '٥', '٦', '٧', '٨', '٩',
                                                              '0', '1', '2', '3', '4', '5', '6', '7', '8', '9'};
            for (int i = 0; i < 10; i++)
            {
                text = text.Replace(zahlenUmschaltung[i], zahlenUmschaltung[i + 10]);
            }
            return text;
        }

    }




}
