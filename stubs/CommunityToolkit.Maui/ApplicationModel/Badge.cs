// Stand-in for CommunityToolkit.Maui.ApplicationModel.Badge (CommunityToolkit.Maui package, not
// served here). The launcher badge belongs to the device, which is not here: Default keeps the
// count that was last set, for whatever plays the device's part to read.
namespace CommunityToolkit.Maui.ApplicationModel;

public class Badge : IBadge
{
    public static IBadge Default { get; } = new Badge();

    public uint Count { get; private set; }

    public void SetCount(uint count) => Count = count;
}
