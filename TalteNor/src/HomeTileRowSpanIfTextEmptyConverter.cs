using System.Globalization;

namespace TalteNor;

/// <summary>
/// A home tile's picture spans both rows (2) when the tile has no text under it, else one (1).
/// </summary>
public class HomeTileRowSpanIfTextEmptyConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return string.IsNullOrEmpty(value?.ToString()) ? 2 : 1;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
