/*
 * Plain holder pairing an hour and a minute with a display label and a full date-time.
 */
using System;

namespace TalteNor.Views
{
    public class HourHelper
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public string Label { get; set; }
        public DateTime SelectedDateTime { get; set; }
    }
}
