// Stand-in for Microsoft.Maui.Controls.Maps.Pin (Microsoft.Maui.Controls.Maps package, not served
// here): a marked place on a map.
using Microsoft.Maui.Devices.Sensors;

namespace Microsoft.Maui.Controls.Maps;

public class Pin : Element
{
    public PinType Type { get; set; }

    public Location Location { get; set; } = new Location();

    public string? Label { get; set; }

    public string? Address { get; set; }
}
