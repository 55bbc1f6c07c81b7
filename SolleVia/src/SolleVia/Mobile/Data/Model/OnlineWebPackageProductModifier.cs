/*
 * A package item's variant, held as plain settable properties inside
 * OnlinePackageItem.OnlineWebPackageProductModifiers.
 */
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A variant (size, flavour) of a package item.
    /// </summary>
    [TsClass]
    public class OnlineWebPackageProductModifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlWebModifierCode { get; set; }
        public int nlOrder { get; set; }
        public int nlPLUCode { get; set; }
        public string tWebModifierDescription { get; set; }
        public string tSalesDescription { get; set; }
        public string tImageName { get; set; }
        /// <summary>
        /// When this flag is set, GetPluCode returns this variant's nlPLUCode; when no variant has
        /// it set, the package item's own PLU is used.
        /// </summary>
        public bool lDefaultProduct { get; set; }
    }
}
