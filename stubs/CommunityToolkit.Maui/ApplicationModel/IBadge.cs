// Stand-in for CommunityToolkit.Maui.ApplicationModel.IBadge (CommunityToolkit.Maui package, not
// served here): sets the count shown on the app's launcher icon.
namespace CommunityToolkit.Maui.ApplicationModel;

public interface IBadge
{
    void SetCount(uint count);
}
