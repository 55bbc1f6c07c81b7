using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// One choice of a package (combo): how many items to pick, from which items, and which is
    /// picked when the customer picks none.
    /// </summary>
    [TsClass]
    public class OnlinePackageGroup : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public OnlinePackageGroup()
        {
            this.OnlinePackageItems = new HashSet<OnlinePackageItem>();
            this.PackageObjects = new ObservableCollection<object>();
        }

        public short niSequence { get; set; }
        public int nlAssociatedGroupCode { get; set; }
        public string tAssociatedGroupDescription { get; set; }
        public short niMinimumSelections { get; set; }
        public short niMaximumSelections { get; set; }
        public int nlDefaultPLUcode { get; set; }
        public int nlDefaultSalesItem { get; set; }
        public bool lContributePrice { get; set; }
        public bool lSuppressProductGrouping { get; set; }
        public virtual ICollection<OnlinePackageItem> OnlinePackageItems { get; }
        [IgnoreProperty]
        public bool IsAutoItem { get; set; }
        [IgnoreProperty]
        public bool IsOverride { get; set; }
        /// <summary>
        /// The items and item groups shown for this choice; built by the app.
        /// </summary>
        [IgnoreProperty]
        public ObservableCollection<object> PackageObjects { get; set; }
    }
}
