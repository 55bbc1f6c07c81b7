using System.Collections.Generic;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A group of parts of a base item, from which the customer picks.
    /// </summary>
    [TsClass]
    public class OnlineBaseSalesItemGroup : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public OnlineBaseSalesItemGroup()
        {
            this.OnlineBaseSalesItemGroupItems = new HashSet<OnlineBaseSalesItemGroupItem>();
        }

        public int nlOrder { get; set; }
        public bool IsModifyingMenu { get; set; }
        public virtual ICollection<OnlineBaseSalesItemGroupItem> OnlineBaseSalesItemGroupItems { get; }
    }
}
