/*
 * Defines plain data holders for pickup scheduling and loyalty lists. A dialog result carries an
 * optional pickup time and an expiry flag, an hour option carries its label and chosen DateTime,
 * and a week groups one DateHelper per day. LoyaltyItem wraps an untyped Item with a LoyaltyType
 * and a processed flag.
 */
using System;
using static TalteNor.Helpers.Enums;

namespace TalteNor.Model
{
    public class PickupDialogResult
    {
        public bool Result { get; set; }
        public DateTime? PickupDateTime { get; set; }
        public bool IsExpired { get; set; }
    }

    public class HourHelper
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public string Label { get; set; }
        public DateTime SelectedDateTime { get; set; }
    }

    public class WeekObject
    {
        public DateHelper Sunday { get; set; }
        public DateHelper Monday { get; set; }
        public DateHelper Tuesday { get; set; }
        public DateHelper Wednesday { get; set; }
        public DateHelper Thursday { get; set; }
        public DateHelper Friday { get; set; }
        public DateHelper Saturday { get; set; }
    }
    public class DateHelper
    {
        public string Day { get; set; }
        /// <summary>
        /// Null when the day has no date.
        /// </summary>
        public DateTime? Date { get; set; }
        public bool IsAllowed { get; set; }
    }

    public class LoyaltyItem
    {
        public int Id { get; set; }
        public object Item { get; set; }
        public LoyaltyType Type { get; set; }
        public bool IsProcessed { get; set; }
    }
}
