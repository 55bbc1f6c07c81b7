using System.Globalization;

namespace TalteNor;

/// <summary>
/// Text from the server as the user reads it. The app ships one language, so the text passes
/// through as it is; null gives an empty string.
/// </summary>
public class TextTranslator : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value?.ToString() ?? "";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
