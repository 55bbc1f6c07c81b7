/*
 * Holds a single loyalty flag for a user, reached through TalteNorUser.Loyalty.
 */
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A user's loyalty membership.
    /// </summary>
    [TsClass]
    public class aspnetMembershipLoyalty : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A plain setting; nothing here reads or enforces it.
        /// </summary>
        public bool lAllowLoyalty { get; set; }
    }
}
