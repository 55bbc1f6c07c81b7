using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A choice offered for a drive-thru car: nbType 1 is a colour, 2 a vehicle type.
    /// </summary>
    [TsClass]
    public class DriveThruAutoDescription : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public short nbType { get; set; }
        public string tDescription { get; set; }
        public bool lDeleted { get; set; }
    }
}
