using System.Globalization;

namespace TalteNor;

/// <summary>
/// As StringImageConverter, but no name (null or empty) gives no image.
/// </summary>
public class StringImageConverterAllowNull : StringImageConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return string.IsNullOrEmpty(value?.ToString()) ? null : base.Convert(value, targetType, parameter, culture);
    }
}
