/*
 * Holds two display texts for the order-history screen as plain strings, with no logic.
 */
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// Texts of the order-history screen.
    /// </summary>
    [TsClass]
    public class WebHistoryScreen : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string tDescription { get; set; }
        /// <summary>
        /// Kept apart from tDescription.
        /// </summary>
        public string tDescription2 { get; set; }
    }
}
