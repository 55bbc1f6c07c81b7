using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// An item of the home screen carousel.
    /// </summary>
    [TsClass]
    public class WebCarouselItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int nlItemCode { get; set; }
        public int nlItemType { get; set; }
        public string tData { get; set; }
    }
}
