using System.Globalization;

namespace TalteNor.Controls;

/// <summary>
/// The text colour of a tip choice: white on the selected one (the tip in the parameter), the
/// primary colour otherwise.
/// </summary>
public class TipSelectedTextColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value?.ToString() == parameter?.ToString() ? Colors.White : Color.FromArgb("#FAA31B");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
