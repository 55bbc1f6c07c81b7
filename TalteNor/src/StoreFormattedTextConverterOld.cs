/*
 * Builds a FormattedString for the selected store: a bold "MY CASTLE: " span followed by either
 * the store's FullAddress or "No Castle Selected". Every span is 14 point and white.
 */
using System.Globalization;

namespace TalteNor;

public class StoreFormattedTextConverterOld : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        try
        {
            // The prefix span is added before any check, so both the no-store text and the address
            // follow it.
            var spans = new FormattedString();
            spans.Spans.Add(new Span
            {
                Text = "MY CASTLE: ",
                FontAttributes = FontAttributes.Bold,
                FontSize = 14,
                TextColor = Colors.White
            });
            if (value == null)
            {
                spans.Spans.Add(new Span
                {
                    Text = "No Castle Selected",
                    FontAttributes = FontAttributes.None,
                    FontSize = 14,
                    TextColor = Colors.White
                });
                return spans;
            }

            // A non-null value that is not a StoreLocation gets the same no-store text as null.
            var store = value as SolleVia.Mobile.Data.Model.StoreLocation;
            if (store == null)
            {
                spans.Spans.Add(new Span
                {
                    Text = "No Castle Selected",
                    FontAttributes = FontAttributes.None,
                    FontSize = 14,
                    TextColor = Colors.White
                });
                return spans;
            }
            spans.Spans.Add(new Span
            {
                Text = store.FullAddress,
                FontAttributes = FontAttributes.None,
                FontSize = 14,
                TextColor = Colors.White
            });
            return spans;
        }
        catch (Exception ex)
        {
            // An exception returns an empty string instead of a FormattedString.
            return "";
        }

    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotImplementedException();
    }
}
