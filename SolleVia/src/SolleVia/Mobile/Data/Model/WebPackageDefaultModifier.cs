using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A modifier a package item has unless the customer changes it.
    /// </summary>
    [TsClass]
    public class WebPackageDefaultModifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

    }
}
