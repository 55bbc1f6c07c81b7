/*
 * Builds a status line for a StoreLocation from today's OpeningHours row: open all day, open until
 * a time, or closed until the opening time. A missing store, row or hours, and any exception, fall
 * back to the generic "Store Opening Hours" text.
 */
using System.Globalization;

namespace TalteNor;

public class OpenClosedTextConverter : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        try
        {
            if (value == null)
                return "Store Opening Hours";
            var store = value as SolleVia.Mobile.Data.Model.StoreLocation;
            if (store == null)
                return "Store Opening Hours";
            if (store.OpeningHours == null || store.OpeningHours.Count == 0)
                return "Store Opening Hours";
            // Today's row is found by comparing the upper-cased DayName with the upper-cased
            // DayOfWeek name, such as "MONDAY". A DayName spelled "THURDAY" is matched as
            // Thursday.
            var todayRow = store.OpeningHours.FirstOrDefault(q =>
                (q.DayName.ToUpper() == "THURDAY" ? "THURSDAY" : q.DayName.ToUpper())
                == DateTime.Now.DayOfWeek.ToString().ToUpper());
            if (todayRow == null)
                return "Store Opening Hours";
            if (todayRow.Is24Hour)
                return "OPEN 24 hr";
            DateTime currentTime = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Unspecified);
            // A null StartDateTime or EndDateTime makes Value throw, and the catch turns that into
            // the generic text.
            DateTime availableSTartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                todayRow.StartDateTime.Value.Hour, todayRow.StartDateTime.Value.Minute, 0, DateTimeKind.Unspecified);
            DateTime availableEndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                todayRow.EndDateTime.Value.Hour, todayRow.EndDateTime.Value.Minute, 0);
            // An end earlier than the start is moved to the next day, so 22:00 to 02:00 runs until
            // 02:00 tomorrow and 10:00 to 00:00 ends at midnight. At 01:00 the current time is
            // before today's 22:00 start, so the result is "CLOSED Opens 10:00 PM".
            if (availableEndTime < availableSTartTime)
            {
                availableEndTime = availableEndTime.AddDays(1);
            }
            if (currentTime >= availableSTartTime && currentTime <= availableEndTime)
            {
                if (availableEndTime.Hour == 0 && availableEndTime.Minute == 0)
                    return "OPEN Until Midnight";
                else
                    return $"OPEN Until {availableEndTime.ToString("hh:mm tt")}";
            }
            return $"CLOSED Opens {availableSTartTime.ToString("hh:mm tt")}";
        }
        catch (Exception ex)
        {
            return "Store Opening Hours";
        }

    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotImplementedException();
    }
}
