/*
 * Holds a vehicle's plate, type and colour as plain text.
 */
namespace TalteNor.Model
{
    public class CarInformation
    {
        public string LicencePlate { get; set; }
        public string VehicleType { get; set; }
        public string VehicleColor { get; set; }
    }
}
