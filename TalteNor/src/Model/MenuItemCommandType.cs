/*
 * Modes of a menu item command; Normal is 0 and so the default.
 */
namespace TalteNor.Model
{
    public enum MenuItemCommandType
    {
        Normal,
        Favorite,
        Edit
    }
}
