/*
 * Holds a package item together with its quantity before and after a change.
 */
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Controls
{
    public class PackageQtyChangedEvent
    {
        public OnlinePackageItem Item { get; set; }
        public int OldValue { get; set; }
        public int NewValue { get; set; }
    }
}
