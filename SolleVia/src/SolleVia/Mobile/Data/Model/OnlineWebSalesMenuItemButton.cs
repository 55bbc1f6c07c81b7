using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A button of a menu item that orders nlPLUCode; -1 opens the item instead.
    /// </summary>
    [TsClass]
    public class OnlineWebSalesMenuItemButton : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlPLUCode { get; set; }
        public int nlOrder { get; set; }
        public virtual WebSalesMenuItem WebSalesMenuItem { get; set; }
    }
}
