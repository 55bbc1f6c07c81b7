/*
 * Holds one item of a base sales item's build group, with its ordering, PLU, modifier code and
 * image name, plus selection and quantity fields, and links back to its owning group through a
 * navigation property.
 */
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    [TsClass]
    public class OnlineBaseSalesItemGroupItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [IgnoreProperty]
        public int OriginalQuantity { get; set; }
        public int nlBaseSalesItem { get; set; }
        public int nlBuildGroup { get; set; }
        public int nlBuildItem { get; set; }
        public int nlOrder { get; set; }
        public string tDescription { get; set; }
        public bool IsModifyingItem { get; set; }
        public int nlModifyingCode { get; set; }

        public int nlPLUCode { get; set; }
        
        /// <summary>
        /// Name of image for modifier
        /// </summary>
        public string tImageName { get; set; }

        /// <summary>
        /// Both are nullable, so null means selection or quantity was never set, which differs from
        /// false or zero.
        /// </summary>
        public bool? IsSelected { get; set; }
        public int? Quantity { get; set; }

        public virtual OnlineBaseSalesItemGroup OnlineBaseSalesItemGroup { get; set; }
    }
}
