using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A pickup area offered at a store, and the sales area it belongs to.
    /// </summary>
    [TsClass]
    public class OutletPickupArea : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlOutletCode { get; set; }
        public int nlPickupAreaCode { get; set; }
        public int nlSalesAreaCode { get; set; }
        public virtual PickupArea PickupArea { get; set; }
    }
}
