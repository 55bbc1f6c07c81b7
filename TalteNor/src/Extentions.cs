/*
 * General extension helpers for text cleanup, date and time arithmetic, store-local time
 * formatting, day-name lookup, range clamping, beacon comparison, URL checks and price formatting.
 * Each method is stateless, and none calls another in this file.
 */
using System;
using System.Text.RegularExpressions;
using System.Web;
using System.Globalization;
using NodaTime.TimeZones;
using SolleVia.Mobile.Data.Model;
using NodaTime;
using CommunityToolkit.Maui.Core.Extensions;
using TalteNor.CheetahLoyalty.Model;
using static TalteNor.CheetahLoyalty.Model.ChallengeCategory;

namespace TalteNor
{
    public static class Extentions
    {
        public static string StripHTML(this string input)
        {
            if (input == null) { return "" ; }
            // Tags are removed before entities are decoded, so an encoded "&lt;b&gt;" survives as
            // literal text.
            return HttpUtility.HtmlDecode(Regex.Replace(input, "<.*?>", string.Empty));
        }

        /// <summary>
        /// Rounds up to the next multiple of d counted from tick zero and keeps the Kind; a value
        /// already on a multiple is unchanged. Example: 10:07 with d of 15 minutes gives (ticks +
        /// 15 min - 1 tick) / 15 min * 15 min = 10:15. A zero d throws DivideByZeroException.
        /// </summary>
        public static DateTime RoundUp(this DateTime dt, TimeSpan d)
        {
            return new DateTime((dt.Ticks + d.Ticks - 1) / d.Ticks * d.Ticks, dt.Kind);
        }

        public static string ConvertToFormattedLocalTimeWithTimezone(this DateTime dateTimeUtc, StoreLocation store)
        {
            try
            {
                // The store's tTimeZone id must be known to the system. An unknown id, a null
                // store or any other failure falls to the catch and returns an empty string.
                var timeZone = BclDateTimeZone.FromTimeZoneInfo(TimeZoneInfo.FindSystemTimeZoneById(store.tTimeZone));
                var localtime = new ZonedDateTime(Instant.FromDateTimeUtc(dateTimeUtc), timeZone);
                // The result starts with a space and reads month name, two-digit day, year,
                // 12-hour time, AM/PM and UTC offset, all in invariant culture.
                var returnTime = " " + (localtime.ToString("MMMM' 'dd', 'yyyy' at 'hh':'mm' 'tt' 'x", CultureInfo.InvariantCulture)); ;

                return returnTime;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string PlexureDayOfTheWeek(this int value)
        {
            var returnDay = "UNKNOWN";

            // Sunday is 0 and Monday to Saturday are 1 to 6, as in DayOfWeek; any other value
            // stays "UNKNOWN".
            switch (value)
            {
                case 1:
                    returnDay = "Mon";
                    break;
                case 2:
                    returnDay = "Tue";
                    break;
                case 3:
                    returnDay = "Wed";
                    break;
                case 4:
                    returnDay = "Thu";
                    break;
                case 5:
                    returnDay = "Fri";
                    break;
                case 6:
                    returnDay = "Sat";
                    break;
                case 0:
                    returnDay = "Sun";
                    break;

            }

            return returnDay;
        }

        public static T Clamp<T>(this T val, T min, T max) where T : System.IComparable<T>
        {
            // min is tested first, so if min exceeds max, a value below min still returns min.
            if (val.CompareTo(min) < 0) return min;
            else if (val.CompareTo(max) > 0) return max;
            else return val;
        }

        public static bool AreTheSame(this BeaconArgs currentArgs, BeaconArgs compareTo)
        {

            if (currentArgs == null && compareTo == null)
            {
                // both are null
                return true;
            }

            if (currentArgs == null && compareTo != null)
            {
                // one is null and the other is not
                return false;
            }

            if (compareTo == null && currentArgs != null)
            {
                // one is null and the other is not
                return false;
            }

            // both are not null

            // check the base items
            if (currentArgs.Uuid != compareTo.Uuid)
            {
                return false;
            }

            if (currentArgs.Major != compareTo.Major)
            {
                return false;
            }

            if (currentArgs.Minor != compareTo.Minor)
            {
                return false;
            }

            if (currentArgs.IsRadiusSite != compareTo.IsRadiusSite)
            {
                return false;
            }

            // if it's marked as radius site we need to check a few more items
            if (currentArgs.RadiusSite != null)
            {
                if (compareTo.RadiusSite == null)
                {
                    return false;
                }

                if (currentArgs.RadiusSite.Name != compareTo.RadiusSite.Name)
                {
                    return false;
                }

                if (currentArgs.RadiusSite.SiteId != compareTo.RadiusSite.SiteId)
                {
                    return false;
                }

                if (currentArgs.RadiusSite.StoreNumber != compareTo.RadiusSite.StoreNumber)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool CheckUrlValid(this string source) => Uri.TryCreate(source, UriKind.RelativeOrAbsolute, out _) && Uri.IsWellFormedUriString(source, UriKind.RelativeOrAbsolute);


        public static bool TimeBetween(this DateTime datetime, DateTime start, DateTime end)
        {
            TimeSpan now = datetime.TimeOfDay;
            TimeSpan studyStart = start.TimeOfDay;
            TimeSpan studyEnd = end.TimeOfDay;

            // The branch is chosen by comparing the full start and end values, dates included.
            // When start is not earlier, the window is read as wrapping past midnight. Example:
            // start 22:00 and end 06:00 on the same day, time 23:00: studyEnd < now is true and
            // now < studyStart is false, so the second clause gives true.
            if (start < end)
                return studyStart <= now && now <= studyEnd;
            return !(studyEnd < now) || !(now < studyStart);
        }

         public static string FromatPrice(this decimal value, bool blankIfZero = false,  bool includeSymbol = false)
        {
            var useFormatString = "0.00";


            if (includeSymbol)
            {
                // The symbol comes from the device's current region.
                useFormatString = RegionInfo.CurrentRegion.CurrencySymbol + useFormatString;
            }


            // Zero is handled before formatting. With blankIfZero the result is empty; otherwise
            // the format string itself is returned, which reads as a zero amount, with the symbol
            // prefix when requested.
            if (value == 0)
            {
                if (blankIfZero)
                {
                    return "";
                }
                return useFormatString;
            }

            return value.ToString(useFormatString);

        }

        public static string FromatPrice(this decimal? value, bool blankIfZero = false, bool includeSymbol = false)
        {
            var useFormatString = "0.00";


            if (includeSymbol)
            {
                useFormatString = RegionInfo.CurrentRegion.CurrencySymbol + useFormatString;
            }

            // Null takes the place of the non-nullable overload's zero case, while a non-null zero
            // below returns empty whatever blankIfZero says.
            if (value == null)
            {
                if (blankIfZero)
                {
                    return "";
                }

                return useFormatString;
            }

            if (value.Value == 0)
            {
                return "";
            }

            return value.Value.ToString(useFormatString);

        }
    }

}
