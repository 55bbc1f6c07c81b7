using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A reward the user may add to an order, and the menu it is ordered from.
    /// </summary>
    [TsClass]
    public class OnlineWebReward : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int WebRewardId { get; set; }
        public int RewardMenuItemId { get; set; }
        public int Quantity { get; set; }
        public DateTime? RedemptionEndDate { get; set; }
        public virtual WebSalesMenu WebSalesMenu { get; set; }
    }
}
