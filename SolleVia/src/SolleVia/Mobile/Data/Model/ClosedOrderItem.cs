using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    
    /// <summary>
    /// Id: nlOrderNumber_nlOrderItemNumber
    /// </summary>
    [TsClass]
    public class ClosedOrderItem : INotifyPropertyChanged
    {
        /// <summary>
        /// PropertyChanged.Fody raises this from the woven setters of the properties below, so no
        /// setter raises it by hand.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// TypeLite leaves this out of the generated TypeScript model, so it exists only on the
        /// client.
        /// </summary>
        [IgnoreProperty]
        public long SortCode { get; set; }

        /// <summary>
        /// Also left out of the TypeScript model, because it is derived from the parent order
        /// rather than stored.
        /// </summary>
        [IgnoreProperty]
        public ObservableCollection<ClosedOrderItem> ChildItems
        {
            get
            {
                return ClosedOrder?.ClosedOrderItems?.Where(q => q.nlParentOrderItemNumber == nlOrderItemNumber)
                    .ToObservableCollection();
            }
        }
        
        public string tCreatedTerminalNumber { get; set; }
        
        /// <summary>
        /// Indicates the outlet number so each record is assigned to a particular outlet. 
        /// </summary>
        
        public int nlOutletCode { get; set; } = 0;
        
        /// <summary>
        /// The order number of the records from within each outlet.
        /// </summary>
        
        public int nlOrderNumber { get; set; } = 0;
        
        /// <summary>
        /// The order number item
        /// </summary>
        
        public int nlOrderItemNumber { get; set; } = 0;

        /// <summary>
        /// Sales item number of product for the PLU. 
        /// </summary>
        
        public int? nlSalesItem { get; set; }
        
        /// <summary>
        /// Quantity of item sold. 
        /// </summary>
        
        public double? nsSalesQuantity { get; set; }
        
        public decimal? ncNetTotal { get; set; }
        
        /// <summary>
        /// AdjustValue net for item. 
        /// </summary>
        
        public decimal? ncTotalAdjustValue { get; set; }

        /// <summary>
        /// Tax sum value for item.
        /// </summary>
        
        public decimal? ncTotalTaxValue { get; set; }
        
        /// <summary>
        /// Total price of all the items, including modifiers, options and adverbs.
        /// </summary>
        
        public decimal? ncGrossTotal { get; set; }

        /// <summary>
        /// The date that represents which business period (open till close) the order has been made
        /// </summary>
        
        public DateTime dTradingDate { get; set; }

        public decimal? ncSalesTotal { get; set; }

        /// <summary>
        /// Parent order item number of the item for building products. 
        /// </summary>
        
        public int? nlParentOrderItemNumber { get; set; }

        /// <summary>
        /// Adverb number assigned from the product list. 
        /// </summary>
        
        public int? nlAdverbNumber { get; set; }
        
        /// <summary>
        /// Package group of the item, if 0 means the product is not a package.
        /// </summary>
        
        public int? nlPackageGroup { get; set; }
        
        public DateTime dPayrolldate { get; set; }

        /// <summary>
        /// Sales name. 
        /// </summary>
        
        public string tSalesDescription { get; set; }

        /// <summary>
        /// Gets the name of the order item image (if exists).
        /// </summary>
        
        public string tImageDescription { get; set; }
        
        /// <summary>
        /// Holds any special instructions for item.
        /// </summary>
        
        public string tOnlineInstructions { get; set; }

        /// <summary>
        /// Adverb description.
        /// </summary>
        
        public string tAdverbDescription { get; set; }
        
        /// <summary>
        /// Sales PLU code the user selected.
        /// </summary>
        
        public int nlPLUCode { get; set; }
        
        /// <summary>
        /// If the item is a package hader, true else false.
        /// </summary>
        
        public bool lPackageHeader { get; set; }
        
        /// <summary>
        /// Package group the item is  located. 
        /// </summary>
        
        public int lPackage { get; set; }
        
        /// <summary>
        /// Number of packageGroups for the package. 
        /// </summary>
        
        public int nlNumberOfPackageGroups { get; set; }

        /// <summary>
        /// Mask that identifies the modifiers present.
        /// </summary>
        
        public string tModifierMask { get; set; }

        /// <summary>
        /// The modifier ID of the item selected.
        /// </summary>
        
        public int? nlWebModifierCode { get; set; }
        
        /// <summary>
        /// The corresponding nlProductCode of the modifier.
        /// </summary>
        
        public int? nlWebProductCode { get; set; }
        
        /// <summary>
        /// The menu code related to the modifier.
        /// </summary>
        
        public int? nlWebMenuCode { get; set; }
        
        /// <summary>
        /// Second menu code related to the modifier.
        /// </summary>
        
        public int? nlWebMenuCode2 { get; set; }
        
        /// <summary>
        /// Mask that identifies the products base items present.
        /// </summary>
        
        public string tBaseItemMask { get; set; }

        /// <summary>
        /// Loyalty rewardId nlRecordNmber 
        /// </summary>
        
        public int nlRewardId { get; set; }
        
        public string tExtraData { get; set; }

        /// <summary>
        /// ChildItems reads sibling lines through this reference, so it stays null until this is
        /// set.
        /// </summary>
        public virtual ClosedOrder ClosedOrder { get; set; }
        public virtual SalesItem SalesItem { get; set; }
    }
}
