using PropertyChanged;
using System;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// C# representation to save sales area code
    /// </summary>
    [TypeLite.TsClass]
    [AddINotifyPropertyChangedInterface]
    public class SalesArea
    {
        /// <summary>
        /// Property to select multiple sales areas
        /// </summary>
        [IgnoreProperty]
        public bool IsSelected
        {
            get;
            // Selection is UI state; the woven change notification lets a bound list refresh when
            // this toggles.
            set;
        }

        public int nlSalesAreaCode
        {
            get;
            set;
        }

        public string tSalesAreaDescription
        {
            get;
            set;
        }

        public DateTime dTimeStamp
        {
            // Stays DateTime.MinValue until assigned, because DateTime is a value type.
            get;
            set;
        }

        public bool lDeleted
        {
            get;
            set;
        }

        public byte lDTType
        {
            get;
            set;
        }
    }
}
