using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// An image of the ordering tile, shown between its start and end times of day; lDefault marks
    /// the one shown otherwise.
    /// </summary>
    [TsClass]
    public class WebOrderTileItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string tImageName { get; set; }
        public DateTime dStartTime { get; set; }
        public DateTime dEndTime { get; set; }
        public bool lDefault { get; set; }
    }
}
