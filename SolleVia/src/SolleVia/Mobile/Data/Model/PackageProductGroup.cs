using System.Collections.ObjectModel;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// Items of a package group shown together under one heading, in Order.
    /// </summary>
    public class PackageProductGroup
    {
        public PackageProductGroup()
        {
            Items = new ObservableCollection<OnlinePackageItem>();
        }

        public string GroupDescription { get; set; }
        public int Order { get; set; }
        public ObservableCollection<OnlinePackageItem> Items { get; set; }
    }
}
