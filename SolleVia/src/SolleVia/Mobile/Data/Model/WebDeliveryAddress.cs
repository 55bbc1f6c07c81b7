using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// One of a user's delivery addresses. niDeliverableAction 1 leaves the order at the door, 2
    /// meets the driver.
    /// </summary>
    [TsClass]
    public class WebDeliveryAddress : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlAddressNumber { get; set; }
        public Guid nlOnlineID { get; set; }
        public string tAddress { get; set; }
        public string tBusinessName { get; set; }
        public short niDeliverableAction { get; set; }
        public bool lDefaultAddress { get; set; }
        /// <summary>
        /// A copy that later edits of this address do not change, with no listeners of its own.
        /// </summary>
        public WebDeliveryAddress Clone() => new WebDeliveryAddress { nlAddressNumber = nlAddressNumber, nlOnlineID = nlOnlineID, tAddress = tAddress, tBusinessName = tBusinessName, niDeliverableAction = niDeliverableAction, lDefaultAddress = lDefaultAddress };
    }
}
