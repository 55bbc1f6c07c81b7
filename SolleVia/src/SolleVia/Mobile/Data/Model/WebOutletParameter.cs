/*
 * Holds one store payment setting, a nullable minimum cash value, with no logic.
 */
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A store's payment settings.
    /// </summary>
    [TsClass]
    public class WebOutletParameter : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public decimal? ndMinCashValue { get; set; }
    }
}
