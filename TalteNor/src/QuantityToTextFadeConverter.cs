/*
 * Gives an opacity for a CustomizeItem, 0.2 to dim it or 1 for full, depending on the quantity and
 * on which check the parameter names.
 */
using System.Globalization;
using TalteNor.Controls;

namespace TalteNor;

public class QuantityToTextFadeConverter : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        try
        {
            var item = value as SolleVia.Mobile.Data.Model.CustomizeItem;
            // A null parameter throws here, and the catch returns 0.2.
            var checkType = parameter.ToString();
            if (item == null)
                return 0.2;
            if (checkType == "0")
            {
                // Check "0" dims at zero or below, and check "1" dims at two or more. A null
                // Quantity fails both comparisons and gives 1.
                if (item.Quantity <= 0)
                    return 0.2;
            }
            if (checkType == "1")
            {
                if (item.Quantity >= 2)
                    return 0.2;
            }

            return 1;
        }
        catch (Exception ex)
        {
            return 0.2;
        }

    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotImplementedException();
    }
}
