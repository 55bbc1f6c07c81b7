/*
 * Menu item kinds with explicit values; none is 0, so default(MenuItemType) matches no member.
 */
#pragma warning disable CA1707
namespace TalteNor.Model
{
    public enum MenuItemType
    {

        UpSellItem = 100,
        SalesItem = 50,
        Product = 51,
        ProductGroup = 52,
        BaseItem = 53,
        Menu = 60
    }
}
