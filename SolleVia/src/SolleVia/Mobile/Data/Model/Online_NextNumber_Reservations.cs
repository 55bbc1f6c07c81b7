/*
 * Holds one reservation of an order number at an outlet for a trading date, with its pickup and
 * expiry times, an expired flag and a link to the open order it belongs to.
 */
namespace SolleVia.Mobile.Data.Model
{
    using System;
    using TypeLite;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// TypeLite's TsClass attribute marks the class for generation of a matching TypeScript
    /// definition.
    /// </summary>
    [TsClass]
    public class Online_NextNumber_Reservations : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Online_NextNumber_Reservations()
        {
        }

        public  int nlOutletCode { get; set; }
        public  System.DateTime dTradingDate { get; set; }
        public  int nlOrderNumber { get; set; }
        public  System.DateTime dPickupDateTime { get; set; }
        public  System.DateTime dExpirationDateTime { get; set; }
        public  bool lExpired { get; set; }

        public virtual OpenOrder OpenOrder { get; set; }
     }

}
