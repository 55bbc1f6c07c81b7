/*
 * Holds one week as seven named day slots. Each slot is a DateHelper with a day label, an optional
 * date and a flag saying whether that day may be chosen.
 */
using System;

namespace TalteNor.Views
{
    public class WeekObject
    {
        public DateHelper Sunday {get;set;}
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
        public DateTime? Date { get; set; }
        public bool IsAllowed { get; set; }
    }
}
