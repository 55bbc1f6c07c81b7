namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// Which kind of menu GetMenus loads; sent as its number.
    /// </summary>
    public enum SolleViaMenuTypes
    {
        Order,
    }
}
