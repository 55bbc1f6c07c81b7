// Stand-in for Microsoft.Maui.Maps.MapSpan (Microsoft.Maui.Maps package, not served here): a
// region of the map, a center and how many degrees of latitude and longitude it spans.
using System;
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Maps;

public class MapSpan
{
    const double EarthRadiusKm = 6371;
    const double EarthCircumferenceKm = EarthRadiusKm * 2 * Math.PI;

    public MapSpan(Location center, double latitudeDegrees, double longitudeDegrees)
    {
        Center = center;
        LatitudeDegrees = Math.Min(Math.Max(latitudeDegrees, 0), 90);
        LongitudeDegrees = Math.Min(Math.Max(longitudeDegrees, 0), 180);
    }

    public Location Center { get; }

    public double LatitudeDegrees { get; }

    public double LongitudeDegrees { get; }

    public static MapSpan FromCenterAndRadius(Location center, Distance radius)
    {
        var latitudeCircumferenceKm = EarthCircumferenceKm * Math.Cos(center.Latitude * Math.PI / 180.0);
        return new MapSpan(center,
            2 * radius.Kilometers / EarthCircumferenceKm * 360,
            2 * radius.Kilometers / latitudeCircumferenceKm * 360);
    }
}
