using System.Collections;
using System.Globalization;

namespace TalteNor;

/// <summary>
/// True when the bound collection holds at least one item; "!" inverts. Null counts as empty.
/// </summary>
public class CollectionCountVisability : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var result = value is IEnumerable items && items.GetEnumerator().MoveNext();
        return parameter?.ToString() == "!" ? !result : result;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
