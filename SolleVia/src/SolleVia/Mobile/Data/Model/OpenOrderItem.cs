using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// One line of an open order. Lines of a package or with modifiers point at their parent line
    /// through nlParentOrderItemNumber.
    /// </summary>
    [TsClass]
    public class OpenOrderItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlOutletCode { get; set; }
        public int nlOrderNumber { get; set; }
        public DateTime dTradingDate { get; set; }
        public int nlOrderItemNumber { get; set; }
        public int? nlParentOrderItemNumber { get; set; }
        public int? nlSalesItem { get; set; }
        public double? nsSalesQuantity { get; set; }
        public int? nlAdverbNumber { get; set; }
        public string tAdverbDescription { get; set; }
        public string tCellDescription { get; set; }
        public decimal? ncNetTotal { get; set; }
        public decimal? ncGrossTotal { get; set; }
        public decimal? ncSalesTotal { get; set; }
        public bool? lPackageHeader { get; set; }
        public int? nlPackageGroup { get; set; }
        public string tModifierMask { get; set; }
        public string tBaseItemMask { get; set; }
        public int nlWebModifierCode { get; set; }
        public int? nlWebMenuCode2 { get; set; }
        public int nlRewardId { get; set; }
        public string tExtraData { get; set; }
        public string tOnlineInstructions { get; set; }
        public DateTime? dAddedSystemDate { get; set; }
        public virtual OnlineSalesItemTime OnlineSalesItemTime { get; set; }
        /// <summary>
        /// False when the line cannot be sold at the chosen pickup time; set by the app.
        /// </summary>
        [IgnoreProperty]
        public bool IsAvailable { get; set; } = true;
        /// <summary>
        /// The lines whose parent is this one, from the order's own lines.
        /// </summary>
        [JsonIgnore]
        [IgnoreProperty]
        public ObservableCollection<OpenOrderItem> ChildItems => OpenOrder?.OpenOrderItems?.Where(q => q.nlParentOrderItemNumber == nlOrderItemNumber).ToObservableCollection();
        /// <summary>
        /// The order the line belongs to. Not sent either way: the data source sets it on every
        /// line it loads.
        /// </summary>
        [JsonIgnore]
        public virtual OpenOrder OpenOrder { get; set; }
    }
}
