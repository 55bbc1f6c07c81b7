using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A span in which a store takes no orders for a sales area; lOverride marks a span set by
    /// hand.
    /// </summary>
    [TsClass]
    public class StoreClosedTime : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime dClosedStart { get; set; }
        public DateTime dClosedEnd { get; set; }
        public bool lOverride { get; set; }
    }
}
