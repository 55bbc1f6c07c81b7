using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// One modifier a customer can add to or take off an item. ModifyingCode 2 marks a modifier
    /// whose quantity is shown as words.
    /// </summary>
    [TsClass]
    public class CustomizeItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int ModifyingCode { get; set; }
        public string SalesDescription { get; set; }
        public int? Quantity { get; set; }
        [IgnoreProperty]
        public int? OriginalQuantity { get; set; }
        [IgnoreProperty]
        public bool IsSelected { get; set; }
        public virtual CustomizeGroup CustomizeGroup { get; set; }
    }
}
