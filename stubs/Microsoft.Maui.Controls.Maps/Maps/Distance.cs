// Stand-in for Microsoft.Maui.Maps.Distance (Microsoft.Maui.Maps package, not served here): a
// length on the map, held in meters.
namespace Microsoft.Maui.Maps;

public readonly struct Distance
{
    const double MetersPerMile = 1609.344;
    const double MetersPerKilometer = 1000;

    public Distance(double meters) => Meters = meters;

    public double Meters { get; }

    public double Kilometers => Meters / MetersPerKilometer;

    public static Distance FromMiles(double miles) => new(miles * MetersPerMile);
}
