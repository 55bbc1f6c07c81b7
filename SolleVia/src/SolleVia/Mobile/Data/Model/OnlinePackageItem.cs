/*
 * Describes one item that can be picked for a package group, as settable properties plus its set
 * of variants. GetPluCode reads those variants to choose the PLU to order, using the flagged
 * default variant when one exists.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// An item that can be picked for a package group.
    /// </summary>
    [TsClass]
    public class OnlinePackageItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public OnlinePackageItem()
        {
            // The variant set is get-only and assigned only here, so GetPluCode can enumerate it
            // without a null check.
            this.OnlineWebPackageProductModifiers = new HashSet<OnlineWebPackageProductModifier>();
        }

        public int nlOutletCode { get; set; }
        public int nlAssociatedGroupCode { get; set; }
        public int nlSalesItemCode { get; set; }
        public int nlPLUCode { get; set; }
        public int nlWebProductCode { get; set; }
        public int nlWebProductGroupCode { get; set; }
        public int PackageGroupSalesItem { get; set; }
        public int nlOrder { get; set; }
        public int? nlGroupSequence { get; set; }
        public string tGroupDescription { get; set; }
        public string tSalesDescription { get; set; }
        public string tImageName { get; set; }
        public bool lAutoOrder { get; set; }
        /// <summary>
        /// GetPluCode example: with variants of PLU 11 (not default) and 12 (default) it returns
        /// 12; with none flagged, or an empty set, it returns nlPLUCode; if several are flagged,
        /// whichever the set enumerates first wins.
        /// </summary>
        public virtual ICollection<OnlineWebPackageProductModifier> OnlineWebPackageProductModifiers { get; }
        /// <summary>
        /// TypeLite's IgnoreProperty leaves this and the next three properties out of the
        /// TypeScript definitions it generates for the class.
        /// </summary>
        [IgnoreProperty]
        public int Quantity { get; set; }
        [IgnoreProperty]
        public string ModifierMask { get; set; }
        [IgnoreProperty]
        public string Instructions { get; set; }
        [IgnoreProperty]
        public bool IsDefaultExpanded { get; set; }
        /// <summary>
        /// The PLU the customer orders: that of the flagged default variant, else the item's own.
        /// </summary>
        public int GetPluCode() => OnlineWebPackageProductModifiers.FirstOrDefault(q => q.lDefaultProduct)?.nlPLUCode ?? nlPLUCode;
    }
}
