using System.Globalization;

namespace TalteNor;

/// <summary>
/// The width of one column: the bound width divided by the number of columns in the parameter
/// ("2" gives half). A width not yet laid out (0 or less) gives -1, the unset WidthRequest.
/// </summary>
public class GetWidthByNoOfColumnsConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var width = value is double d ? d : 0;
        var columns = int.TryParse(parameter?.ToString(), out var c) && c > 0 ? c : 1;
        return width > 0 ? width / columns : -1d;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
