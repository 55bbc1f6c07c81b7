using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A store's opening hours on one day of the week; only the time of day of the two times
    /// counts.
    /// </summary>
    [TsClass]
    public class OnlineOpeningHour : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlDay { get; set; }
        public string DayName { get; set; }
        public DateTime? StartDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }
        public bool Is24Hour { get; set; }
    }
}
