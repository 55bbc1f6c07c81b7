using System.Collections.ObjectModel;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// The items chosen so far for one group of a package.
    /// </summary>
    public class SelectedPackageInfo
    {
        public short Sequence { get; set; }
        public virtual OnlinePackageGroup Group { get; set; }
        public ObservableCollection<OnlinePackageItem> SelectedItems { get; set; }
    }
}
