/*
 * Value converter that turns the binding parameter string into a start or end alignment, ignoring
 * the bound value; converting back is not supported.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace X_Araber
{
    class L2R_Options : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A missing parameter yields null.
            if (parameter == null) return parameter;

            // Case-insensitive substring match: "StartAndExpand" gives
            // LayoutOptions.StartAndExpand, "start" gives TextAlignment.Start, and any text
            // without "start" goes to the end branch.
            if (parameter.ToString().ToLower().Contains("start"))
            {

                if (parameter.ToString().ToLower().Contains("and"))
                {
                    return LayoutOptions.StartAndExpand;
                }
                else
                {
                    return Xamarin.Forms.TextAlignment.Start;
                }
            }
            else
            {
                if (parameter.ToString().ToLower().Contains("and"))
                {
                    return LayoutOptions.EndAndExpand;
                }
                else
                {
                    return Xamarin.Forms.TextAlignment.End;
                }
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }




    }




}
