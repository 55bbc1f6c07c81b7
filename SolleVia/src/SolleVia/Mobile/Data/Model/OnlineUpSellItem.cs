using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// An item offered in addition to the one ordered.
    /// </summary>
    [TsClass]
    public class OnlineUpSellItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

    }
}
