/*
 * Holds one line of a saved online favorite: its quantity, descriptions, instructions, image name,
 * masks, extra data and a set of integer codes, along with a reference to the OnlineFavorite it
 * belongs to.
 */
using System.ComponentModel;
using ES = System.ComponentModel.DataAnnotations.Schema;
using PropertyChanged;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    [TsClass]
    public class OnlineFavoriteItem : INotifyPropertyChanged
    {
        [IgnoreProperty]
        public long SortCode { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public int nlFavoriteCode { get; set; }
        public int nlOrderItemNumber { get; set; }
        public int nlParentOrderItemNumber { get; set; }
        /// <summary>
        /// The quantity is a 16-bit short, so it can hold at most 32767.
        /// </summary>
        public short nsSalesQuantity { get; set; }
        public int nlAdverbNumber { get; set; }
        public bool lPackageHeader { get; set; }
        public string tSalesDescription { get; set; }
        public string tModifierDescription { get; set; }
        public int nlPackageGroup { get; set; }
        public int nlPLUCode { get; set; }
        public string tInstructions { get; set; }
        public string tImageName { get; set; }
        public int nlWebMenuCode { get; set; }
        public string tModifierMask { get; set; }
        public int nlWebModifierCode { get; set; }
        public int nlWebProductCode { get; set; }
        public int nlWebMenuCode2 { get; set; }
        public string tBaseItemMask { get; set; }
        public int nlRewardId { get; set; }
        public string tExtraData { get; set; }

        /// <summary>
        /// Virtual reference to the owning favorite; unlike CustomizeGroup.Modifiers it has a
        /// setter, and it starts out null.
        /// </summary>
        public virtual OnlineFavorite OnlineFavorite { get; set; }
    }
}
