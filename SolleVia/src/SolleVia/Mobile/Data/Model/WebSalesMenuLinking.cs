using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// Links a menu to another.
    /// </summary>
    [TsClass]
    public class WebSalesMenuLinking : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlMenuLinkCode { get; set; }
    }
}
