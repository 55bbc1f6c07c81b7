using System.Globalization;

namespace TalteNor.Controls;

/// <summary>
/// True when the selected tip is 5 ("Other"), the one whose amount the user types.
/// </summary>
public class ShowTipEntry : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is int tip && tip == 5;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
