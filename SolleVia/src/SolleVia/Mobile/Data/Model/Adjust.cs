using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A kind of discount or charge.
    /// </summary>
    [TsClass]
    public class Adjust : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string tAdjustmentDescription { get; set; }
    }
}
