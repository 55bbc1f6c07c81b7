using System.Globalization;

namespace TalteNor;

/// <summary>
/// A points balance as text, whole points with thousands separators ("1,250 POINTS"); no balance
/// counts as 0.
/// </summary>
public class PointTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var points = value == null ? 0 : System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        return $"{points:N0} POINTS";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
