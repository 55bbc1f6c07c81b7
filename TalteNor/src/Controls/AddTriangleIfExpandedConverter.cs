using System.Globalization;

namespace TalteNor.Controls;

/// <summary>
/// The expander mark of a customize group: a triangle pointing down when expanded, right when not.
/// </summary>
public class AddTriangleIfExpandedConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is true ? "\u25BC" : "\u25B6";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
