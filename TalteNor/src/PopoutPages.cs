namespace TalteNor
{
    /// <summary>
    /// The panels the flyout of the root page can show (PopoutMenuMessage, PopoutFunctions).
    /// </summary>
    public enum PopoutPages
    {
        OrderPage,
        UserMenu,
        Settings,
        Help,
        Legal,
        Loyalty
    }
}
