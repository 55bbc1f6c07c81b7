using System;
using System.Linq;

namespace TalteNor
{
    /// <summary>
    /// Display data in correct format.
    /// </summary>
    public class FormatDateTimeConverter : Microsoft.Maui.Controls.IValueConverter
    {
        /// <summary>
        /// Convert Date
        /// </summary>
        /// <param name="value"> Value is the data from the binding.</param>
        /// <param name="targetType"> The type to convert to.</param>
        /// <param name="parameter"> The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return "";
                }
                if (parameter == null)
                {
                    return "";
                }
                DateTime? date = default(DateTime?);
                // A boxed DateTime also matches this check. Any other type leaves date empty and
                // returns "".
                if (value is DateTime?)
                {
                    date = (DateTime?)value;
                }
                if (!date.HasValue)
                {
                    return "";
                }
                // A parameter that is not an integer throws here, and the method then returns
                // true.
                switch (int.Parse(parameter.ToString()))
                {
                    //Format to MM/dd/yyyy
                    case 1:
                        // These formats use the current culture for the date separator and the
                        // AM/PM text.
                        return date.Value.ToString("MM/dd/yyyy");
                    //Format to MM/dd/yyyy hh:mm tt
                    case 2:
                        return date.Value.ToString("MM/dd/yyyy hh:mm tt");
                    //Format to MM/dd/yyyy hh:mm:ss tt
                    case 3:
                        return date.Value.ToString("MM/dd/yyyy hh:mm:ss tt");
                   
                    default:
                        // An unknown code returns the raw value, not formatted.
                        return value;
                }
            }
            catch (Exception ex)
            {

            }
            // This line is reached only through the catch.
            return true;
        }


        #region IValueConverter Members

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }


}
