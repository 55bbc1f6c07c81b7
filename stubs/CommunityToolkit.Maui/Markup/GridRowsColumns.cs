// Stand-in for CommunityToolkit.Maui.Markup.GridRowsColumns (package not served here). The app
// only imports it (`using static`) and calls none of its members.
namespace CommunityToolkit.Maui.Markup;

public static class GridRowsColumns
{
}
