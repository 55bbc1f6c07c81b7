using TalteNor.CheetahLoyalty.Model;
using System;

namespace TalteNor
{
    /// <summary>
    /// QuestOpacityConverter
    /// </summary>
    public class QuestOpacityConverter : Microsoft.Maui.Controls.IValueConverter
    {
        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="value">The value produced by the binding</param>
        /// <param name="targetType">The type to convert</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">The culture to use in the converter</param>
        /// <returns>0.7 if the value is false. Otherwise, 1.0.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var result = 1.0;
            try
            {
                // Null and any value that is not a bool give full opacity, so only an explicit
                // false dims the quest.
                if (value == null)
                {
                    return result;
                }
                if (value is bool )
                {
                   // The value is a double, so bindings get 0.7 or 1.0 and never an integer.
                   if ((bool)value == false)
                        result = 0.7;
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
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
