/*
 * Holds one pickup area's codes, descriptions, extra-value limits and ordering, plus selection
 * state, and is marked so TypeLite emits a TypeScript definition for it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    [TsClass]
    public class PickupArea : INotifyPropertyChanged
    {
        /// <summary>
        /// IgnoreProperty keeps this and SelectedValue out of the generated TypeScript.
        /// </summary>
        [IgnoreProperty]
        public bool IsSelected { get; set; }

        [IgnoreProperty]
        public int SelectedValue { get; set; }

        public PickupArea()
        {
            // The collection property has no setter, so this is its only assignment and it starts
            // empty, not null.
            this.OutletPickupAreas = new HashSet<OutletPickupArea>();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public int nlPickupAreaCode { get; set; }
        public string tPickupAreaDescriptionPrivate { get; set; }
        public string tPickupAreaDescriptionPublic { get; set; }
        public bool lPickupAreaExtraValuePrompt { get; set; }
        public int nlExtraValueMin { get; set; }
        public int nlExtraValueMax { get; set; }
        public int nlOrder { get; set; }
        public bool lFlyBuyArea { get; set; }

        public virtual ICollection<OutletPickupArea> OutletPickupAreas { get; }
    }
}
