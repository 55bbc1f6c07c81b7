/*
 * Filters a bound sequence of WebSalesMenu objects down to the menus that are available right now,
 * then orders them by nlOrder. A menu stays if at least one of its WebSalesMenuItems passes the
 * time check. Items without an OnlineWebSalesMenuItemTime always pass. Items flagged lSpecficDates
 * with both dates set must fall inside a dated window. Other items must match today's day code and
 * fall inside today's clock window. The check reads DateTime.Now each time the binding is
 * converted, so the same menus can give a different result later.
 */
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using NodaTime;
using TalteNor.ViewModel;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using static TalteNor.CheetahLoyalty.Model.Offer;

namespace TalteNor
{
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
                // The cast throws if the bound value is not an IEnumerable<WebSalesMenu>, and the
                // catch below turns that into a null result.
                IEnumerable<WebSalesMenu> menus = (IEnumerable<WebSalesMenu>)value;

                List<WebSalesMenu> resultItem = new List<WebSalesMenu>();
                foreach (WebSalesMenu menu in menus)
                {
                    // Counts passing items for the current menu and is reset for each menu; since
                    // the loop stops at the first pass, a value above zero just means the menu
                    // qualifies.
                    int dayOfWeek = 0;
                    foreach (WebSalesMenuItem item in menu.WebSalesMenuItems)
                    {
                        // Starts as true, so an item with no time record counts as available.
                        bool dayisHit = true;
                        if (item.OnlineWebSalesMenuItemTime != null)
                        {
                            if (item.OnlineWebSalesMenuItemTime.lSpecficDates
                                && item.OnlineWebSalesMenuItemTime.dStartDate != null
                                && item.OnlineWebSalesMenuItemTime.dEndDate != null)
                            {
                                // The window takes its calendar day from dStartDate and dEndDate
                                // and its clock time from dStartTime and dEndTime; with times
                                // 08:00 and 20:00 it runs from 08:00 on the start day to 20:00 on
                                // the end day.
                                var startDate = new DateTime(
                                    item.OnlineWebSalesMenuItemTime.dStartDate.Value.Year,
                                    item.OnlineWebSalesMenuItemTime.dStartDate.Value.Month,
                                    item.OnlineWebSalesMenuItemTime.dStartDate.Value.Day, 
                                    item.OnlineWebSalesMenuItemTime.dStartTime.Hour, 
                                    item.OnlineWebSalesMenuItemTime.dStartTime.Minute, 
                                    item.OnlineWebSalesMenuItemTime.dStartTime.Second);
                                var endDate = new DateTime(
                                    item.OnlineWebSalesMenuItemTime.dEndDate.Value.Year,
                                    item.OnlineWebSalesMenuItemTime.dEndDate.Value.Month,
                                    item.OnlineWebSalesMenuItemTime.dEndDate.Value.Day,
                                    item.OnlineWebSalesMenuItemTime.dEndTime.Hour,
                                    item.OnlineWebSalesMenuItemTime.dEndTime.Minute,
                                    item.OnlineWebSalesMenuItemTime.dEndTime.Second);
                                // Both bounds are inclusive: a current time equal to startDate or
                                // endDate still passes.
                                if (DateTime.Now < startDate || DateTime.Now > endDate)
                                {
                                    dayisHit = false;
                                }
                            }
                            else if ((item.OnlineWebSalesMenuItemTime.nlDays & DateFunctions.GetDayOfWeekCode(DateTime.Now.DayOfWeek)) > 0)
                            {
                                // For day-based items, nlDays is ANDed with the code for today's
                                // weekday, and any shared bit means today is allowed. The window
                                // is then today's date with the item's start and end clock times,
                                // so with 09:00 to 17:00 a check at 12:30 passes and one at 18:00
                                // fails.
                                var startDate = new DateTime(
                                    DateTime.Now.Year,
                                    DateTime.Now.Month,
                                    DateTime.Now.Day,
                                    item.OnlineWebSalesMenuItemTime.dStartTime.Hour,
                                    item.OnlineWebSalesMenuItemTime.dStartTime.Minute,
                                    item.OnlineWebSalesMenuItemTime.dStartTime.Second);
                                var endDate = new DateTime(
                                     DateTime.Now.Year,
                                    DateTime.Now.Month,
                                    DateTime.Now.Day,
                                    item.OnlineWebSalesMenuItemTime.dEndTime.Hour,
                                    item.OnlineWebSalesMenuItemTime.dEndTime.Minute,
                                    item.OnlineWebSalesMenuItemTime.dEndTime.Second);
                                if (DateTime.Now < startDate || DateTime.Now > endDate)
                                {
                                    dayisHit = false;
                                }
                            }
                            else
                            {
                                // Reached when the day bits do not match today. This includes
                                // items flagged lSpecficDates whose dates are missing, since those
                                // fall through to the day check first.
                                dayisHit = false;
                            }
                        }

                        if (dayisHit)
                        {
                            dayOfWeek++;
                        }
                        if (dayOfWeek > 0)
                        {
                            // Adds the menu once and stops scanning its items, so a menu is never
                            // added twice; a menu with no items never reaches this point and is
                            // left out.
                            resultItem.Add(menu);
                            break;
                        }
                    }
                }
                // OrderBy is stable, so menus with equal nlOrder keep their input order.
                return resultItem.OrderBy(q => q.nlOrder).ToObservableCollection();
            }
            catch (Exception ex)
            {
                // Any exception gives null for the binding, including a bad cast or a null
                // WebSalesMenuItems collection hit by the foreach.
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
