using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// Texts and header image of the favourites screen.
    /// </summary>
    [TsClass]
    public class WebFavoriteScreen : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string tDescription { get; set; }
        public string tText { get; set; }
        public string tHeaderImage { get; set; }
    }
}
