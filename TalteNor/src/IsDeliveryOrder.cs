/*
 * Reports whether the bound value is the integer 4 or 5, and negates the result when the
 * parameter's text is "!".
 */
using System;
using System.Globalization;

namespace TalteNor
{
    public class IsDeliveryOrder : IValueConverter
    {
        public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            try
            {
                var result = false;
                // Only a boxed int counts. A long, the string "4" or null all give false before
                // negation, so with "!" they give true.
                if (value != null && value is int)
                {
                    if ((int)value == 4 || (int)value == 5)
                    {
                        result = true;
                    }
                }
                if (parameter != null && parameter.ToString() == "!")
                {
                    return !result;
                }
                return result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            throw new NotImplementedException();
        }
    }
}
