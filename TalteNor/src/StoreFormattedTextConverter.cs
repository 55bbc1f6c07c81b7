using System.Globalization;
using SolleVia.Mobile.Data.Model;

namespace TalteNor;

/// <summary>
/// The chosen store as one line of text: "MY CASTLE: " and its full address, or "No Castle
/// Selected" when there is none (as StoreFormattedTextConverterOld, in plain text).
/// </summary>
public class StoreFormattedTextConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is StoreLocation store ? "MY CASTLE: " + store.FullAddress : "No Castle Selected";
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
