/*
 * Actions on a package: add, delete an item, or cancel; Add is the default.
 */
namespace TalteNor.Model
{
    public enum PackageActionType
    {
        Add,
        DeleteItem,
        Cancel
    }
}
