using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// When a menu is shown.
    /// </summary>
    [TsClass]
    public class OnlineWebSalesMenuTime : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

    }
}
