/*
 * A product variant held as plain settable properties; lDefaultProduct flags the variant taken by
 * default.
 */
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A variant (size, flavour) of a product.
    /// </summary>
    [TsClass]
    public class OnlineProductModifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlOutletCode { get; set; }
        public int nlWebModifierCode { get; set; }
        public int nlPLUCode { get; set; }
        public int nlOrder { get; set; }
        public string tWebModifierDescription { get; set; }
        /// <summary>
        /// This works like the flag of the same name on package variants that
        /// OnlinePackageItem.GetPluCode reads.
        /// </summary>
        public bool lDefaultProduct { get; set; }
    }
}
