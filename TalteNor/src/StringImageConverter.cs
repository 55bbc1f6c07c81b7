using System.Globalization;

namespace TalteNor;

/// <summary>
/// An image named by a string: a full http(s) address as it is, any other name from the web
/// root's MobileImages folder (ImageFunctions.FormatWebImageAddress).
/// </summary>
public class StringImageConverter : IValueConverter
{
    public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var name = value?.ToString() ?? "";
        var address = name.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || name.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
            ? name
            : ImageFunctions.FormatWebImageAddress(name);
        return ImageSource.FromUri(new Uri(address));
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
