/*
 * Carries one order-line request as settable properties with no logic. A property left unset keeps
 * its default: 0 for the numbers, false for ContributePrice, and null for the texts and the two
 * item references.
 */
using System;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// One line to add to an order. OrderNumber, OutletCode and TradingDate are filled from the
    /// order by NewOrderItem.
    /// </summary>
    public class NewOrderItemInfo
    {
        public int OrderNumber { get; set; }
        public int OutletCode { get; set; }
        /// <summary>
        /// TradingDate is a non-nullable DateTime, so an unset one is DateTime.MinValue, not null.
        /// </summary>
        public DateTime TradingDate { get; set; }
        public string UserId { get; set; }
        public int ItemCode { get; set; }
        public int ItemType { get; set; }
        public int Quantity { get; set; }
        /// <summary>
        /// ParentItemCode and OrderItemNumber are plain ints, so an unset one sends 0; unlike
        /// OpenOrderItem.nlParentOrderItemNumber, this type has no null for "no parent".
        /// </summary>
        public int ParentItemCode { get; set; }
        public int ProductModifierCode { get; set; }
        public int AdverbCode { get; set; }
        public int AssociatedGroupCode { get; set; }
        public bool ContributePrice { get; set; }
        public string Instructions { get; set; }
        public int OrderItemNumber { get; set; }
        public string Mask { get; set; }
        public string ModifierMask { get; set; }
        public int WebProductCode { get; set; }
        public int WebMenuCode { get; set; }
        public int WebMenuCode2 { get; set; }
        public int OriginalItemToDeleteCode { get; set; }
        public int RewardId { get; set; }
        public string ExtraData { get; set; }
        public decimal OpenPrice { get; set; }
        public OrderItemType OrderItemType { get; set; }
        public virtual OnlineUpSellItem UpSellItem { get; set; }
        public virtual OpenOrderItem ItemGettingUpSold { get; set; }
    }
}
