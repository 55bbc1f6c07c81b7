/*
 * Totals the sales quantity of an OpenOrder's top-level items, returning 0 for no order, for no
 * items or on any exception.
 */
using System.Globalization;

namespace TalteNor;

public class OrderQuantityConverter : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        try
        {
            var order = (SolleVia.Mobile.Data.Model.OpenOrder)value;
            if (order == null)
                return 0;
            if (order.OpenOrderItems == null)
                return 0;
            // Items whose nlParentOrderItemNumber is not 0 are skipped, and a null nsSalesQuantity
            // counts as 0. Top-level quantities 2 and 3 plus a child with 1 give 5.
            return order.OpenOrderItems.Where(q => q.nlParentOrderItemNumber == 0).Sum(q => q.nsSalesQuantity.GetValueOrDefault());
        }
        catch (Exception ex)
        {
            return 0;
        }

    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotImplementedException();
    }
}
