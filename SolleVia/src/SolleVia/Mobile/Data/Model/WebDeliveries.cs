using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// The delivery of an order: its quote, its timing and where to follow it.
    /// </summary>
    [TsClass]
    public class WebDeliveries : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool lScheduled { get; set; }
        public int nlPickupDurationMinutes { get; set; }
        public int nlDeliveryDurationMinutes { get; set; }
        public DateTime? dQuoteExpires { get; set; }
        public string tDeliveryTrackingURL { get; set; }
    }
}
