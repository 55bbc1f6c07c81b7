using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A store as the store finder lists it, with its distance from the user in Miles.
    /// </summary>
    [TsClass]
    public class StoreLocation : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public StoreLocation()
        {
            this.OpeningHours = new HashSet<OnlineOpeningHour>();
        }

        public int OutletCode { get; set; }
        public string OutletName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string Address5 { get; set; }
        public string Zipcode { get; set; }
        public string PhoneNumber { get; set; }
        public double Miles { get; set; }
        public bool lEnabled { get; set; }
        public bool lTemporarilyDisabled { get; set; }
        public bool lCapacityManagement { get; set; }
        public int nlCapacityManagementOrdersQty { get; set; }
        public int nlDaysInAdvanceLimit { get; set; }
        public int nlDeliveryCutOffMinutes { get; set; }
        public string tRestaurantStatusMessage { get; set; }
        public string tTimeZone { get; set; }
        public bool lEnableDelivery { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTime? LastOrderDateTime { get; set; }
        public virtual ICollection<OnlineOpeningHour> OpeningHours { get; }
        /// <summary>
        /// Position in the list on screen; set by the app.
        /// </summary>
        [IgnoreProperty]
        public int Index { get; set; }
        /// <summary>
        /// The non-empty address parts and the zip code on one line, separated by ", ".
        /// </summary>
        [IgnoreProperty]
        public string FullAddress => string.Join(", ", new[] { Address1, Address2, Address3, Address4, Address5, Zipcode }.Where(q => !string.IsNullOrEmpty(q)));
    }
}
