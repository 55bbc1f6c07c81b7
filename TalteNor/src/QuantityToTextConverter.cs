/*
 * Turns a CustomizeItem's quantity into text through ControlHelper, and returns "NONE" for any
 * other value or on an exception.
 */
using System.Globalization;

namespace TalteNor;

public class QuantityToTextConverter : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        try
        {
            var item = value as SolleVia.Mobile.Data.Model.CustomizeItem;
            if (item == null)
                return "NONE";
            // ModifyingCode 2 selects GetTextFromNumberNoMod, and every other code selects
            // GetTextFromNumber. A null Quantity is passed as 0.
            if (item.ModifyingCode == 2)
            {
                return Controls.ControlHelper.GetTextFromNumberNoMod(item.Quantity.GetValueOrDefault());
            }
            return Controls.ControlHelper.GetTextFromNumber(item.Quantity.GetValueOrDefault());
        }
        catch (Exception ex)
        {

            return "NONE";
        }

    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotImplementedException();
    }
}
