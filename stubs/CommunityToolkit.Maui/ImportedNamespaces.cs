// Stand-in for namespaces of the CommunityToolkit.Maui package (not served here) that the app
// imports but takes nothing from: CommunityToolkit.Maui.Views, .Extensions and .Layouts. A
// namespace exists only through a type in it, so each holds one internal, unused type.
namespace CommunityToolkit.Maui.Views
{
    internal static class ImportedOnly { }
}

namespace CommunityToolkit.Maui.Extensions
{
    internal static class ImportedOnly { }
}

namespace CommunityToolkit.Maui.Layouts
{
    internal static class ImportedOnly { }
}
