using System.Globalization;

namespace TalteNor.Controls;

/// <summary>
/// The background of a tip choice: the primary colour when the selected tip (1 to 5) is the one in
/// the parameter, white otherwise.
/// </summary>
public class TipSelectedColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value?.ToString() == parameter?.ToString() ? Color.FromArgb("#FAA31B") : Colors.White;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
