using System;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// The pickup slot (in UTC) a new order takes at a store with capacity management.
    /// </summary>
    public class CapacityOrderHelper
    {
        public int OutletCode { get; set; }
        public DateTime PickupDateTime { get; set; }
    }
}
