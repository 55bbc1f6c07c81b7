namespace TalteNor.CheetahLoyalty.Model
{
    /// <summary>
    /// What the user did with a push notification, as reported to the loyalty server.
    /// </summary>
    public enum NotificationAction
    {
        Delivered,
        Clicked,
    }
}
