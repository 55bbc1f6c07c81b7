using System;
using System.ComponentModel;
using TypeLite;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// How many orders are booked for one pickup slot (NoOfSlots) and how many more it takes
    /// (nlAvailableSlots).
    /// </summary>
    [TsClass]
    public class CapacityManagmentSlots : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime dPickupDateTime { get; set; }
        public int NoOfSlots { get; set; }
        public int nlAvailableSlots { get; set; }
    }
}
