using System.Collections.Generic;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A store's delivery settings: the items that carry the delivery fee and the tip, the items
    /// left out of delivery totals and the support phone number.
    /// </summary>
    [TsClass]
    public class DeliveryConfig : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public DeliveryConfig()
        {
            this.ExcludedItems = new List<int>();
        }

        public int DeliveryFeePlu { get; set; }
        public int DeliveryFeeSalesItem { get; set; }
        public decimal DeliveryFeeValue { get; set; }
        public int DeliveryTipPlu { get; set; }
        public int DeliveryTipSalesItem { get; set; }
        public List<int> ExcludedItems { get; set; }
        public string SupportNumber { get; set; }
    }
}
