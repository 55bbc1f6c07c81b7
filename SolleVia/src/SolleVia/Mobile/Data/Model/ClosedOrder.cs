/*
 * A finished order held as plain data, whose item collection the constructor creates empty; after
 * that it can be filled but never replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A finished order, as order history shows it.
    /// </summary>
    [TsClass]
    public class ClosedOrder : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ClosedOrder()
        {
            // The property is get-only, so this is its sole assignment; the HashSet keeps an item
            // object that is added twice only once.
            this.ClosedOrderItems = new HashSet<ClosedOrderItem>();
        }

        public int nlOutletCode { get; set; }
        public int nlOrderNumber { get; set; }
        public DateTime dTradingDate { get; set; }
        public DateTime? dPickupDateTime { get; set; }
        public int nlMobileOrderType { get; set; }
        public virtual ICollection<ClosedOrderItem> ClosedOrderItems { get; }
        public virtual Outlet Outlet { get; set; }
    }
}
