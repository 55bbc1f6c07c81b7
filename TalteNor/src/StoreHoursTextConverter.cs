/*
 * Formats one weekday's opening hours for a StoreLocation, with the day number given as the
 * converter parameter. It returns "N/A" when the store, its hours or that day's row is missing.
 */
using System.Globalization;

namespace TalteNor;

public class StoreHoursTextConverter : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        try
        {
            // Parsing comes before the value checks, so a null or non-numeric parameter gives
            // "N/A" through the catch even for a valid store.
            var day = int.Parse(parameter.ToString());
            if (value == null)
                return "N/A";
            var store = value as SolleVia.Mobile.Data.Model.StoreLocation;
            if (store == null || store.OpeningHours == null)
                return "N/A";
            if (store.OpeningHours.Count == 0)
                return "N/A";
            var targetRow =
                store.OpeningHours.FirstOrDefault(q => q.nlDay == day);
            if (targetRow == null)
                return "N/A";
            if (targetRow.Is24Hour)
                return "24 hr";
            // A midnight start is checked first, so a 00:00 to 00:00 row that is not 24-hour reads
            // "Until 12:00 AM". A row from 09:00 to 17:30 reads "09:00 AM - 05:30 PM".
            if (targetRow.StartDateTime.Value.Hour == 0)
            {
                if (targetRow.StartDateTime.Value.Minute == 0)
                    return $"Until {targetRow.EndDateTime.Value.ToString("hh:mm tt")}";
            }

            if (targetRow.EndDateTime.Value.Hour == 0)
            {
                if (targetRow.EndDateTime.Value.Minute == 0)
                    return $"{targetRow.StartDateTime.Value.ToString("hh:mm tt")} - {"MIDNIGHT"}";
            }

            return $"{targetRow.StartDateTime.Value.ToString("hh:mm tt")} - {targetRow.EndDateTime.Value.ToString("hh:mm tt")}";
        }
        catch (Exception ex)
        {
            return "N/A";
        }

    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotImplementedException();
    }
}
