using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// How long orders take to prepare now.
    /// </summary>
    [TsClass]
    public class WebPrepTime : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlMinutes { get; set; }
    }
}
