using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// How long a delivery order takes to prepare.
    /// </summary>
    [TsClass]
    public class WebDeliveryPrepTimes : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlMinutes { get; set; }
    }
}
