using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// The newest version of the app for one platform.
    /// </summary>
    [TsClass]
    public class WebVersion : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public decimal Version { get; set; }
    }
}
