using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A signed-in user's account. Name is the user name they sign in with; OnlineID identifies
    /// them in every order, favourite and address call.
    /// </summary>
    [TsClass]
    public class TalteNorUser : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Guid OnlineID { get; set; }
        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string PhoneNumber { get; set; }
        public string MobileNumber { get; set; }
        public bool AllowPromotions { get; set; }
        public bool AllowTextMessages { get; set; }
        public bool ReceiveBrasaTixNews { get; set; }
        public bool AlwaysAllowPayAtStore { get; set; }
        public decimal? PayAtSiteMaxAmount { get; set; }
        public virtual aspnetMembershipLoyalty Loyalty { get; set; }
    }
}
