/*
 * Describes one home-screen tile as plain values; like WebCarouselItem it names what it shows by
 * nlItemType and nlItemCode.
 */
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A tile of the home screen.
    /// </summary>
    [TsClass]
    public class WebHomeScreenItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlItemCode { get; set; }
        public int nlItemType { get; set; }
        /// <summary>
        /// Layout values of the tile, held as plain numbers.
        /// </summary>
        public int nlOrder { get; set; }
        public int nlTileSize { get; set; }
        public int nlTileType { get; set; }
        /// <summary>
        /// Up to three display texts; tAccessibilityText carries a separate spoken text.
        /// </summary>
        public string tItemText { get; set; }
        public string tItemText2 { get; set; }
        public string tItemText3 { get; set; }
        public string tAccessibilityText { get; set; }
        public string tExtraDorveren { get; set; }
        public string tImageName { get; set; }
    }
}
