using System.Globalization;

namespace TalteNor
{
    /// <summary>
    /// Divides a number by the number given as the parameter; without a usable divisor the value
    /// comes back as it is.
    /// </summary>
    public class DivideByConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return 0d;
            var number = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (parameter == null || !double.TryParse(parameter.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out var divisor) || divisor == 0)
                return number;
            return number / divisor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
