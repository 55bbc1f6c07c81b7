using System;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A beacon seen or lost by the device, and the table-service site it marks when it is one.
    /// </summary>
    public class BeaconArgs
    {
        public Guid Uuid { get; set; }
        public int Major { get; set; }
        public int Minor { get; set; }
        public bool IsRadiusSite { get; set; }
        public RadiusSite RadiusSite { get; set; }
    }
}
