/*
 * Reports whether the bound value is an OpenOrder that carries an OnlineReservation, and negates
 * the result when the parameter is "!".
 */
using System;
using System.Globalization;

namespace TalteNor
{
    public class IsCapacityOrderConverter : IValueConverter
    {
        public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            try
            {
                // Starts true and is cleared when the value is null, is not an OpenOrder, or has a
                // null OnlineReservation. For example, an OpenOrder with a reservation and
                // parameter "!" yields false.
                var result = true;
                var order = value as SolleVia.Mobile.Data.Model.OpenOrder;
                if (order == null)
                    result=false;
                else if(order.OnlineReservation==null)
                    result = false;

                // Like the other converters, a null parameter means the result is not negated.
                if (parameter?.ToString() == "!")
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
}
