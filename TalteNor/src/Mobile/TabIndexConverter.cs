/*
 * Binding converter that adds an int converter parameter to an int bound value and logs the sum
 * through DorverenHelper. Any other input falls back to 0, or to the unchanged value when no
 * parameter is given.
 */
using System;
using System.Globalization;
using TalteNor.Helpers;

namespace TalteNor
{
    public class TabIndexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return 0;
                }

                if (parameter == null)
                {
                    return value;
                }

                // Both must be boxed ints, so a string parameter such as "3" fails this test and
                // yields 0. With value 2 and parameter 3 the result is 5, reached through a
                // ToString and int.Parse round trip.
                if (value is int && parameter is int)
                {
                    var specialIndex = int.Parse(value.ToString()) + int.Parse(parameter.ToString());

                    DorverenHelper.DorverenDebug(specialIndex.ToString(), true);

                    return specialIndex;
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
