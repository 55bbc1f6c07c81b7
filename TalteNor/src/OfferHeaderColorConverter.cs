using TalteNor.CheetahLoyalty.Model;
using System;
using System.Globalization;
using System.Linq;

namespace TalteNor
{
    /// <summary>
    /// Gets the header color of an offer from its background setting.
    /// </summary>
    public class OfferHeaderColorConverter : Microsoft.Maui.Controls.IValueConverter
    {
        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="value">The value produced by the binding</param>
        /// <param name="targetType">The type to convert</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">The culture to use in the converter</param>
        /// <returns>The offer's background color. Otherwise, black.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Black is returned for null, for a value that is not an Offer, for an empty
            // background, and for any failure.
            var result = Microsoft.Maui.Graphics.Colors.Black;
            try
            {
                if (value == null)
                {
                    return result;
                }
                // Only Offer values are read; anything else keeps the default black.
                if (value is TalteNor.CheetahLoyalty.Model.Offer)
                {
                    var offer = (Offer)value;
                    if (offer != null && offer.ExtraJson != null && !String.IsNullOrEmpty(offer.ExtraJson.Background ))
                    {
                        // The background string is passed to ColorHelper.ConvertWebColor, and if
                        // that conversion throws, the catch keeps black.
                        result = ColorHelper.ConvertWebColor(offer.ExtraJson.Background);
                    }
                }
                return result;
            }
            catch
            {
                return result;
            }
        }

        /// <summary>
        /// ConvertBack
        /// </summary>
        /// <param name="value">The value produced by the binding source</param>
        /// <param name="targetType">The type to convert to</param>
        /// <param name="parameter">The converter parameter to use</param>
        /// <param name="culture">The culture to use in the converter</param>
        /// <returns>Not implemented</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
