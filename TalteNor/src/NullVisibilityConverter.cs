/*
 * Reports whether the bound value is present, treating an empty string like null, and negates the
 * result when the parameter's text is "!".
 */
using System;
using System.Globalization;

namespace TalteNor
{
    public class NullVisibilityConverter : IValueConverter
    {
        public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            try
            {
                var result = value != null;
                // Only the empty string is cleared, so a string of spaces still counts as present.
                // A null value with "!" returns true.
                if (value != null && value is string && string.IsNullOrEmpty(value.ToString()))
                {
                    result=false;
                }
                if(parameter!=null && parameter.ToString()=="!")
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
