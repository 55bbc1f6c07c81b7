/*
 * Describes a group of customization modifiers with a code, a description, an optional type and
 * order, and its set of CustomizeItem entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PropertyChanged;
using System.ComponentModel.DataAnnotations.Schema;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    [TsClass]
    public class CustomizeGroup : INotifyPropertyChanged
    {
        [IgnoreProperty]
        public bool IsExpanded { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public CustomizeGroup()
        {
            // Modifiers has no setter, so this set, empty at first, is the one callers add to, and
            // it is never null.
            this.Modifiers = new HashSet<CustomizeItem>();
        }

        public int GroupCode { get; set; }
        public string Description { get; set; }
        public Nullable<int> GroupType { get; set; }
        public Nullable<int> Order { get; set; }

        public virtual ICollection<CustomizeItem> Modifiers { get; }
    }
}
