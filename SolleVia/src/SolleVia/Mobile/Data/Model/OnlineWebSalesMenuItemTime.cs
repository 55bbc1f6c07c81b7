using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// When a menu item is shown: between dStartTime and dEndTime (time of day) on the days of
    /// nlDays, or between the two dates when lSpecficDates is set.
    /// </summary>
    [TsClass]
    public class OnlineWebSalesMenuItemTime : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool lSpecficDates { get; set; }
        public DateTime? dStartDate { get; set; }
        public DateTime? dEndDate { get; set; }
        public DateTime dStartTime { get; set; }
        public DateTime dEndTime { get; set; }
        public int nlDays { get; set; }
    }
}
