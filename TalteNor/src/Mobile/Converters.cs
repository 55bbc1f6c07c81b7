/*
 * Xamarin.Forms value converters that turn store locations, orders, order lines and menu lists
 * into display text, counts, booleans or filtered collections for data bindings. Each Convert
 * stands alone: it casts the bound value, walks a chain of null and empty checks, and returns a
 * fallback both for missing data and for any exception caught around its body. The fallback is a
 * placeholder string, 0, false, an empty string, null or the exception message, depending on the
 * converter. Two converters read the local clock, so their output reflects the moment the binding
 * last evaluated. Every ConvertBack throws, so these bindings can only run one way.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using System.Globalization;
using SolleVia.Mobile.Data.Model;
using System.Collections.Generic;
using SolleVia.Mobile.Data;
using GalaSoft.MvvmLight.Ioc;

namespace TalteNor.Mobile
{
    /// <summary>
    /// Shows whether a StoreLocation is open right now, using the opening-hours entry whose day
    /// name matches today.
    /// </summary>
    public class OpenClosedTextConverter : IValueConverter
    {
        /// <summary>
        /// Any value that is not a StoreLocation, a store with no hours, no entry for today, or any
        /// exception all yield the same "Store Opening Hours" placeholder.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return "Store Opening Hours";
                }
                else
                {
                    var store = value as StoreLocation;
                    if (store != null)
                    {
                        if (store.OpeningHours == null || store.OpeningHours.Count == 0)
                        {
                            return "Store Opening Hours";
                        }
                        else
                        {
                            // DayName is upper-cased and a value of "THURDAY" is treated as
                            // "THURSDAY". The result is compared with the upper-cased English
                            // DayOfWeek name, so on a Tuesday only an entry named "Tuesday" in any
                            // letter case matches.
                            Func<OnlineOpeningHour, bool> predicate = (q) => { return ((q.DayName.ToUpper() == "THURDAY") ? "THURSDAY" : q.DayName.ToUpper()) == DateTime.Now.DayOfWeek.ToString().ToUpper(); };

                            // If several entries share today's name, only the first one in the
                            // list is used.
                            var day = store.OpeningHours.FirstOrDefault(predicate);

                            if (day == null)
                            {
                                return "Store Opening Hours";
                            }
                            else
                            {
                                if (day.Is24Hour)
                                {
                                    return "OPEN 24 hr";
                                }

                                // now, open and close are all Unspecified-kind local wall-clock
                                // values, so the comparisons below compare them as plain clock
                                // readings on the same day.
                                var now = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);

                                // Only the hour and minute of StartDateTime and EndDateTime are
                                // kept; their date parts are replaced by today. A null
                                // StartDateTime or EndDateTime throws here and ends in the catch
                                // placeholder.
                                var open = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, day.StartDateTime.Value.Hour, day.StartDateTime.Value.Minute, 0, DateTimeKind.Unspecified);
                                var close = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, day.EndDateTime.Value.Hour, day.EndDateTime.Value.Minute, 0, DateTimeKind.Unspecified);
                                
                                // A closing time earlier than the opening time is read as closing
                                // after midnight. For example, 18:00 to 02:00 moves close to 02:00
                                // tomorrow, so at 23:00 the store shows "OPEN Until 02:00 AM".
                                if (close < open)
                                {
                                    close = close.AddDays(1);
                                }

                                // Both bounds are inclusive, so exactly at the closing minute the
                                // store still shows as open.
                                if (now >= open && now <= close)
                                {
                                    // A closing time of 00:00 has always been pushed to tomorrow
                                    // by the step above (09:00 to 00:00 gives close < open). It is
                                    // labelled as midnight rather than "12:00 AM".
                                    if (close.Hour == 0 && close.Minute == 0)
                                    {
                                        return $"OPEN Until Midnight";
                                    }

                                    // "hh:mm tt" is a 12-hour clock with a two-digit hour and the
                                    // current culture's AM/PM designator, so 21:30 becomes "09:30
                                    // PM".
                                    return $"OPEN Until {close.ToString("hh:mm tt")}";
                                }
                                else
                                {
                                    // This branch covers both before opening and after closing,
                                    // and in both cases it shows today's opening time.
                                    return $"CLOSED Opens {open.ToString("hh:mm tt")}";
                                }
                            }
                        }
                    }
                    else
                    {
                        return "Store Opening Hours";
                    }
                }
            }
            catch (Exception)
            {
                return "Store Opening Hours";
            }
        }

        /// <summary>
        /// Display-only converter; a two-way binding that writes back throws
        /// NotImplementedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Formats one day's hours for a StoreLocation, with the day chosen by the converter parameter
    /// and matched against each entry's nlDay.
    /// </summary>
    public class StoreHoursTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The parameter is parsed before the value is looked at. A missing or non-numeric
                // parameter throws and gives "N/A" even for a valid store. For example,
                // ConverterParameter=3 selects the first entry whose nlDay equals 3.
                var parm = int.Parse(parameter.ToString());
                if (value == null)
                {
                    return "N/A";
                }
                else
                {
                    var store = value as StoreLocation;
                    if (store != null)
                    {
                        if (store.OpeningHours == null || store.OpeningHours.Count == 0)
                        {
                            return "N/A";
                        }
                        else
                        {
                            Func<OnlineOpeningHour, bool> predicate = (q) => { return q.nlDay == parm; };

                            var day = store.OpeningHours.FirstOrDefault(predicate);

                            if (day == null)
                            {
                                return "N/A";
                            }
                            else
                            {
                                if (day.Is24Hour)
                                {
                                    return "24 hr";
                                }

                                // A start of 00:00 is shown as "Until" the end time. This check
                                // comes before the end-midnight check, so a 00:00 to 00:00 entry
                                // not flagged Is24Hour shows "Until 12:00 AM".
                                if (day.StartDateTime.Value.Hour == 0 && day.StartDateTime.Value.Minute == 0)
                                {
                                    return $"Until {day.EndDateTime.Value.ToString("hh:mm tt")}";
                                }

                                if (day.EndDateTime.Value.Hour == 0 && day.EndDateTime.Value.Minute == 0)
                                {
                                    // An end of 00:00 is spelled out as MIDNIGHT instead of "12:00
                                    // AM".
                                    return $"{day.StartDateTime.Value.ToString("hh:mm tt")} - MIDNIGHT";
                                }

                                // Ordinary case, e.g. 09:00 to 17:30 gives "09:00 AM - 05:30 PM".
                                // A null StartDateTime or EndDateTime throws and is caught as
                                // "N/A".
                                return $"{day.StartDateTime.Value.ToString("hh:mm tt")} - {day.EndDateTime.Value.ToString("hh:mm tt")}";
                            }
                        }
                    }
                    else
                    {
                        return "N/A";
                    }
                }
            }
            catch (Exception ex)
            {
                return "N/A";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Builds a two-span FormattedString: a bold white "MY CASTLE: " label followed by either the
    /// store's FullAddress or "No Castle Selected".
    /// </summary>
    public class StoreFormattedTextConverterOld : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var formatedString = new FormattedString();
                // The label span is added first on every path, so the fallback text and the
                // address always follow it.
                formatedString.Spans.Add(new Span() { Text = "MY CASTLE: ", FontAttributes = FontAttributes.Bold, FontSize = 14, ForegroundColor = Color.White });
                if (value == null)
                {
                    formatedString.Spans.Add(new Span() { Text = "No Castle Selected", FontAttributes = FontAttributes.None, FontSize = 14, ForegroundColor = Color.White });
                    return formatedString;
                }
                else
                {
                    var store = value as StoreLocation;
                    if (store == null)
                    {
                        formatedString.Spans.Add(new Span() { Text = "No Castle Selected", FontAttributes = FontAttributes.None, FontSize = 14, ForegroundColor = Color.White });
                        return formatedString;
                    }
                    formatedString.Spans.Add(new Span() { Text = store.FullAddress, FontAttributes = FontAttributes.None, FontSize = 14, ForegroundColor = Color.White });
                    return formatedString;
                }
            }
            catch (Exception)
            {
                // On an exception the result is an empty string, not a FormattedString.
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Counts items in an OpenOrder by summing the sales quantity of top-level lines only, i.e.
    /// lines whose nlParentOrderItemNumber is 0.
    /// </summary>
    public class OrderQuantityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A direct cast: a bound value of another type throws InvalidCastException and the
                // catch returns 0.
                var order = (OpenOrder)value;

                if (order == null)
                {
                    return 0;
                }

                if (order.OpenOrderItems == null)
                {
                    return 0;
                }

                // Child lines are skipped and null quantities count as 0. For example, top-level
                // lines of 2 and 1 plus a child line of 2 give 3.0 as a double.
                var result = order.OpenOrderItems.Where(q => q.nlParentOrderItemNumber == 0).Sum(q => (double)q.nsSalesQuantity.GetValueOrDefault(0));

                return result;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Returns true when the value is present and non-empty after ToString. The parameter "!"
    /// inverts the result, which lets the same converter show or hide opposite views.
    /// </summary>
    public class NullVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var isNotNull = value != null;

                if (value != null)
                {
                    // Any object whose ToString is empty counts as absent, not just an empty
                    // string. For example, "" gives false, and with "!" gives true.
                    if (string.IsNullOrEmpty(value.ToString()))
                    {
                        isNotNull = false;
                    }
                }

                if (parameter != null)
                {
                    // Any parameter other than exactly "!" is ignored.
                    if (parameter.ToString() == "!")
                    {
                        return !isNotNull;
                    }
                }

                return isNotNull;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// True only when the value is a boxed int equal to 4 or 5; "!" inverts the result.
    /// </summary>
    public class IsDeliveryOrder : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                bool result = false;
                if (value != null)
                {
                    // The check is on int specifically, so a long, a string "4" or any other type
                    // always gives false before inversion.
                    if(value is int)
                    {
                        if((int)value == 4 || (int)value == 5)
                        {
                            result = true;
                        }
                    }
                }

                if (parameter != null)
                {
                    if (parameter.ToString() == "!")
                    {
                        return !result;
                    }
                }

                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// True when the value is an OpenOrder that has a non-null OnlineReservation; "!" inverts the
    /// result.
    /// </summary>
    public class IsCapacityOrderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                bool result = true;

                var order = value as OpenOrder;
                if (order == null)
                {
                    result = false;
                }
                else if (order.OnlineReservation == null)
                {
                    result = false;
                }

                // Unlike the two converters above, the parameter is not null-checked. A missing
                // parameter throws and returns false whatever the order is.
                if (parameter.ToString() == "!")
                {
                    return !result;
                }

                return result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Keeps only the menus that have at least one item available at the current local time,
    /// ordered by nlOrder.
    /// </summary>
    public class MenuSortConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }

                // A non-null value that is not an IEnumerable of WebSalesMenu throws. A menu whose
                // WebSalesMenuItems is null also throws. Either way the whole result becomes null,
                // not just that menu.
                var allMenu = (IEnumerable<WebSalesMenu>)value;
                List<WebSalesMenu> menus = new List<WebSalesMenu>();
                foreach (var menu in allMenu)
                {
                    var count = 0;
                    foreach (var item in menu.WebSalesMenuItems)
                    {
                        // An item with no OnlineWebSalesMenuItemTime counts as always available.
                        var isAvailable = true;

                        var itemTime = item.OnlineWebSalesMenuItemTime;
                        if (itemTime != null)
                        {
                            // Date-range mode: the window runs from the start date at the start
                            // time to the end date at the end time, and can span several days.
                            // This mode needs both dates; otherwise the weekly rule below is used.
                            if (itemTime.lSpecficDates && itemTime.dStartDate.HasValue && itemTime.dEndDate.HasValue)
                            {
                                // Built without a DateTimeKind, so these compare with DateTime.Now
                                // as local clock values.
                                var startTime = new DateTime(itemTime.dStartDate.Value.Year, itemTime.dStartDate.Value.Month, itemTime.dStartDate.Value.Day, itemTime.dStartTime.Hour, itemTime.dStartTime.Minute, itemTime.dStartTime.Second);
                                var endTime = new DateTime(itemTime.dEndDate.Value.Year, itemTime.dEndDate.Value.Month, itemTime.dEndDate.Value.Day, itemTime.dEndTime.Hour, itemTime.dEndTime.Minute, itemTime.dEndTime.Second);

                                if (DateTime.Now < startTime || DateTime.Now > endTime)
                                {
                                    isAvailable = false;
                                }
                            }
                            else
                            {
                                // Weekly mode: nlDays is a bit set ANDed with today's code from
                                // Common.GetDayOfWeekCode. Any shared bit means today is enabled.
                                isAvailable = (itemTime.nlDays & Common.GetDayOfWeekCode(DateTime.Now.DayOfWeek)) > 0;

                                if (isAvailable)
                                {
                                    // On an enabled day the same start and end times are applied
                                    // to today's date, with inclusive bounds. For example, a
                                    // window of 11:00 to 14:00 at 15:00 makes the item
                                    // unavailable.
                                    var startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, itemTime.dStartTime.Hour, itemTime.dStartTime.Minute, itemTime.dStartTime.Second);
                                    var endTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, itemTime.dEndTime.Hour, itemTime.dEndTime.Minute, itemTime.dEndTime.Second);

                                    if (DateTime.Now < startTime || DateTime.Now > endTime)
                                    {
                                        isAvailable = false;
                                    }
                                }
                            }
                        }

                        if (isAvailable)
                        {
                            count++;
                        }

                        // The first available item adds the menu and stops scanning its items, so
                        // each menu is added at most once.
                        if (count > 0)
                        {
                            menus.Add(menu);
                            break;
                        }
                    }
                }

                // Sorted by nlOrder before being wrapped by ToObservableCollection for the bound
                // list.
                return menus.OrderBy(q => q.nlOrder).ToObservableCollection();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Produces an order line's quantity as whole-number text, expressed per unit of its parent
    /// when the parent's quantity is above 1.
    /// </summary>
    public class OrderQuantityConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                decimal result = 0;

                // A direct cast: a bound value of another type throws and the catch returns an
                // empty string.
                var line = (OpenOrderItem)value;

                OpenOrderItem parent = null;
                if (line != null)
                {
                    // The parent line is looked up through OrderFunctions.ParentItem, and only
                    // when a line is present.
                    parent = OrderFunctions.ParentItem(line);
                }

                // A null parent quantity makes the comparison false, so such lines fall through to
                // showing their own quantity.
                if (parent != null && parent.nsSalesQuantity > 1)
                {
                    if (line.nsSalesQuantity != null && parent.nsSalesQuantity != null)
                    {
                        // Gives the per-parent share, e.g. a child of 6 under a parent of 3 shows
                        // "2". The quotient reaches decimal through an invariant-culture string,
                        // so the separator written and the one parsed are both '.'.
                        result = decimal.Parse((line.nsSalesQuantity.Value / parent.nsSalesQuantity.Value).ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    if (line != null)
                    {
                        // A null quantity formats as an empty string, which makes Parse throw. The
                        // catch then returns "".
                        result = decimal.Parse(line.nsSalesQuantity.ToString());
                    }
                }

                if (parent != null)
                {
                    if (parent.lPackageHeader.HasValue)
                    {
                        if (parent.lPackageHeader.Value)
                        {
                            // Under a package-header parent the number is right-aligned in three
                            // characters, e.g. "2" becomes "  2".
                            return result.ToString("0").PadLeft(3, ' ');
                        }
                    }
                }

                // The "0" format drops any fractional part by rounding to a whole number.
                return result.ToString("0");
            }
            catch (Exception)
            {
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Builds an order line's description text from its adverb, item description and online
    /// instructions.
    /// </summary>
    public class OrderDescriptionConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var lineQ = (OpenOrderItem)value;

                string result;

                // When nlAdverbNumber is above 0, the adverb description is placed before the item
                // description with a space between them. For example, "A" and "B" give "A B".
                result = lineQ.nlAdverbNumber > 0 ? string.Format("{0} {1}", lineQ.tAdverbDescription, lineQ.tCellDescription) : lineQ.tCellDescription;

                // Child lines without an adverb get a "> " prefix; child lines with an adverb keep
                // the plain combined text.
                if (lineQ.nlParentOrderItemNumber != 0 && lineQ.nlAdverbNumber == 0)
                {
                    result = "> " + result;
                }

                if (!string.IsNullOrEmpty(lineQ.tOnlineInstructions))
                {
                    // Instructions go on a new line, indented with a tab.
                    result += string.Format("\r\n\t{0}", lineQ.tOnlineInstructions);
                }

                return result;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Formats a line's sales total with two decimals, or returns an empty string to hide zero
    /// prices on modifier and child lines.
    /// </summary>
    public class OrderPriceConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value != null)
                {
                    var lineitem = (OpenOrderItem)value;
                    // ParentItem is looked up before any check, so every line pays for it even
                    // when the package-header branch returns first.
                    var parent = OrderFunctions.ParentItem(lineitem);
                    if (lineitem.lPackageHeader.HasValue)
                    {
                        if (lineitem.lPackageHeader.Value)
                        {
                            // Package headers always show their total, even 0.00, because this
                            // return comes before the zero-hiding rules.
                            if (lineitem.ncSalesTotal.HasValue)
                            {
                                var result = lineitem.ncSalesTotal.Value;
                                return result.ToString("0.00");
                            }
                        }
                    }
                    // Lines with an adverb or a nonzero parent number hide a zero total.
                    if ((lineitem.nlAdverbNumber > 0) || (lineitem.nlParentOrderItemNumber != 0))
                    {
                        if (lineitem.ncSalesTotal.HasValue)
                        {
                            if (lineitem.ncSalesTotal.Value == 0)
                            {
                                return "";
                            }
                        }
                    }
                    if (parent != null)
                    {
                        // Also hides a zero total whenever ParentItem finds a parent, even if
                        // nlParentOrderItemNumber is 0. A null total does not equal 0 and falls
                        // through.
                        if (lineitem.ncSalesTotal == 0)
                        {
                            return "";
                        }
                    }
                    if (lineitem.ncSalesTotal.HasValue)
                    {
                        var result = lineitem.ncSalesTotal.Value;
                        // The value passes through an invariant string and back without changing.
                        // "0.00" then rounds to two places with the current culture's separator,
                        // e.g. 4.5 gives "4.50".
                        result = decimal.Parse(result.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                        return result.ToString("0.00");
                    }
                }
                // A null value or a null total gives null, as does any exception.
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Consolidates an order's lines through Common.ConsolidateOrder, then keeps top-level lines
    /// minus the delivery fee and tip items.
    /// </summary>
    public class OrderConsolidationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }

                List<int> ignoreItem = new List<int>();
                DeliveryConfig deliveryConfig = null;

                // The delivery configuration is optional. When it is not registered in SimpleIoc,
                // no sales items are excluded.
                if (SimpleIoc.Default.IsRegistered<DeliveryConfig>())
                {
                    deliveryConfig = SimpleIoc.Default.GetInstance<DeliveryConfig>();
                }

                if (deliveryConfig != null)
                {
                    // Lines whose nlSalesItem matches either configured item number are filtered
                    // out below.
                    ignoreItem = new List<int> { deliveryConfig.DeliveryFeeSalesItem, deliveryConfig.DeliveryTipSalesItem };
                }

                // A null nlSalesItem is compared as 0. Where is deferred, so this filter runs when
                // the binding target enumerates the result, not inside this try block.
                var order = Common.ConsolidateOrder((IEnumerable<OpenOrderItem>)value, true).Where(q => q.nlParentOrderItemNumber == 0 && !ignoreItem.Contains(q.nlSalesItem.GetValueOrDefault(0)));
                return order;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Returns a store's Address1, or an empty string when Address1 is missing.
    /// </summary>
    public class StoreLine1Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var location = value as SolleVia.Mobile.Data.Model.StoreLocation;
                if (location == null)
                {
                    return "";
                }

                string result = "";

                if (!string.IsNullOrEmpty(location.Address1))
                {
                    // The ", " is added and then trimmed, so only Address1 remains. A trailing
                    // comma already in Address1 is removed as well, e.g. "High St," gives "High
                    // St".
                    result = $"{location.Address1}, ";
                }

                result = result.TrimEnd(' ');
                result = result.TrimEnd(',');

                return result;
            }
            catch (Exception ex)
            {
                // The exception message becomes the displayed text instead of a fallback.
                return ex.Message;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Joins Address2 to Address5 and Zipcode with ", ", skipping null or empty parts.
    /// </summary>
    public class StoreLine2Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var location = value as SolleVia.Mobile.Data.Model.StoreLocation;
                if (location == null)
                {
                    return "";
                }

                string result = "";

                if (!string.IsNullOrEmpty(location.Address2))
                {
                    result += $"{location.Address2}, ";
                }

                if (!string.IsNullOrEmpty(location.Address3))
                {
                    result += $"{location.Address3}, ";
                }

                if (!string.IsNullOrEmpty(location.Address4))
                {
                    result += $"{location.Address4}, ";
                }

                if (!string.IsNullOrEmpty(location.Address5))
                {
                    result += $"{location.Address5}, ";
                }

                if (!string.IsNullOrEmpty(location.Zipcode))
                {
                    result += $"{location.Zipcode}, ";
                }

                // Spaces are trimmed first, then commas, so the last separator goes. For example,
                // Address2 "X" and Zipcode "Z" give "X, Z", and no parts gives "".
                result = result.TrimEnd(' ');
                result = result.TrimEnd(',');

                return result;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Joins Address1 to Address5 and Zipcode with ", ", skipping null or empty parts; the
    /// full-address counterpart of the two converters above.
    /// </summary>
    public class StoreLocationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var location = value as SolleVia.Mobile.Data.Model.StoreLocation;
                if (location == null)
                {
                    return "";
                }

                string result = "";

                // Whitespace-only parts are not empty and are kept, so they still add a separator.
                if (!string.IsNullOrEmpty(location.Address1))
                {
                    result += $"{location.Address1}, ";
                }

                if (!string.IsNullOrEmpty(location.Address2))
                {
                    result += $"{location.Address2}, ";
                }

                if (!string.IsNullOrEmpty(location.Address3))
                {
                    result += $"{location.Address3}, ";
                }

                if (!string.IsNullOrEmpty(location.Address4))
                {
                    result += $"{location.Address4}, ";
                }

                if (!string.IsNullOrEmpty(location.Address5))
                {
                    result += $"{location.Address5}, ";
                }

                if (!string.IsNullOrEmpty(location.Zipcode))
                {
                    result += $"{location.Zipcode}, ";
                }

                // Same trailing cleanup as the line converters: spaces first, then commas.
                result = result.TrimEnd(' ');
                result = result.TrimEnd(',');

                return result;
            }
            catch (Exception ex)
            {
                // As in the other address converters, an exception's message is shown as the
                // address text.
                return ex.Message;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
