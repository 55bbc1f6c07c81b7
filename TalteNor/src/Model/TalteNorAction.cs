/*
 * Command kinds numbered from 1, so default(TalteNorAction) is 0 and matches no named member.
 */
namespace TalteNor.Model
{
    public enum TalteNorAction
    {
        AppCommand = 1,
        MenuItemCommand = 2,
        UrlCommand = 3,
        MenuCommand = 4,
        UrlExternalCommand= 5,

    }
}
