/*
 * Reports whether the bound value is an OpenOrder with at least one item, and negates the result
 * when the parameter's text is "!".
 */
using System.Globalization;
using TalteNor.Controls;

namespace TalteNor;

public class OrderVisableConverter : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        try
        {
            var result = true;
            var valueP = "";
            if (parameter != null)
            {
                valueP = parameter.ToString();
            }

            if (value == null)
            {
                result = false;
            }
            var pOrder = value as SolleVia.Mobile.Data.Model.OpenOrder;
            if (pOrder == null)
                result = false;
            if (pOrder?.OpenOrderItems == null)
                result = false;
            // For an OpenOrder this replaces the earlier checks with Any(). If OpenOrderItems is
            // null, Any throws and the catch returns false whatever the parameter is. A null or
            // non-OpenOrder value stays false, so "!" turns it into true.
            if (pOrder != null)
                result = pOrder.OpenOrderItems.Any();

            if (valueP == "!")
            {
                return !result;
            }

            return result;
        }
        catch (Exception ex)
        {
            return false;
        }
    }


    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotImplementedException();
    }
}
