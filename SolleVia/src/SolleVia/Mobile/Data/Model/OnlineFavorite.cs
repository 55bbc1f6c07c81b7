/*
 * A user's saved order at one store, held as plain properties with a favorite-item set that is
 * created once and never replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A saved order of a user at one store.
    /// </summary>
    [TsClass]
    public class OnlineFavorite : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public OnlineFavorite()
        {
            this.OnlineFavoriteItems = new HashSet<OnlineFavoriteItem>();
        }

        public int nlFavoriteCode { get; set; }
        public int nlOutletCode { get; set; }
        /// <summary>
        /// UserID is a Guid, so an unset one is Guid.Empty rather than null.
        /// </summary>
        public Guid UserID { get; set; }
        public virtual ICollection<OnlineFavoriteItem> OnlineFavoriteItems { get; }
    }
}
