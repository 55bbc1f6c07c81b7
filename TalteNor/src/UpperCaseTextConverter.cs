using System.Globalization;

namespace TalteNor;

/// <summary>
/// The text in upper case; null stays null.
/// </summary>
public class UpperCaseTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value?.ToString().ToUpper(CultureInfo.CurrentCulture);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
