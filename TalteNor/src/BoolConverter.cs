using System.Globalization;

namespace TalteNor
{
    /// <summary>
    /// Passes a bool through; a parameter of "!" inverts it. Anything that is not a bool counts as
    /// false.
    /// </summary>
    public class BoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = value is bool b && b;
            return parameter?.ToString() == "!" ? !result : result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}
