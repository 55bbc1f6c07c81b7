/*
 * Describes one menu entry as plain values, linked to its timing record, its buttons and its
 * parent WebSalesMenu.
 */
using System.Collections.Generic;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// An item of a menu. nlItemType and nlItemCode say what it orders; lPackage marks a combo.
    /// </summary>
    [TsClass]
    public class WebSalesMenuItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public WebSalesMenuItem()
        {
            // OnlineWebSalesMenuItemButtons has only a getter, so it cannot be replaced later; it
            // is created here once so that callers can add to it rather than find it null.
            this.OnlineWebSalesMenuItemButtons = new HashSet<OnlineWebSalesMenuItemButton>();
        }

        public int nlRecordCode { get; set; }
        public int nlMenuCode { get; set; }
        public int nlOutletCode { get; set; }
        public int nlItemCode { get; set; }
        public int nlItemType { get; set; }
        public int nlPosition { get; set; }
        public string tSalesDescription { get; set; }
        public string tSalesInformation { get; set; }
        public string tImageName { get; set; }
        public bool lPackage { get; set; }
        /// <summary>
        /// PackageSalesItem and WebMenuCode2 are plain numbers; this class reads neither.
        /// </summary>
        public int PackageSalesItem { get; set; }
        public int WebMenuCode2 { get; set; }
        /// <summary>
        /// The timing record and the parent menu can be set or left null.
        /// </summary>
        public virtual OnlineWebSalesMenuItemTime OnlineWebSalesMenuItemTime { get; set; }
        public virtual ICollection<OnlineWebSalesMenuItemButton> OnlineWebSalesMenuItemButtons { get; }
        public virtual WebSalesMenu WebSalesMenu { get; set; }
    }
}
