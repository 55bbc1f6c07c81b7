// Stand-in for Microsoft.Maui.Controls.Maps.PinType (Microsoft.Maui.Controls.Maps package, not
// served here): what a pin marks.
namespace Microsoft.Maui.Controls.Maps;

public enum PinType
{
    Generic,
    Place,
    SavedPin,
    SearchResult,
}
