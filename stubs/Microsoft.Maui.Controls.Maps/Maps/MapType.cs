// Stand-in for Microsoft.Maui.Maps.MapType (Microsoft.Maui.Maps package, not served here): how the
// map is drawn.
namespace Microsoft.Maui.Maps;

public enum MapType
{
    Street,
    Satellite,
    Hybrid,
}
