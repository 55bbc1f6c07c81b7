namespace TalteNor
{
    /// <summary>
    /// Order kinds as the numbers OrderViewModel.MobileOrderType holds, which are those of
    /// MobileOrderTypes: a pickup is a standard order, the two mobile express kinds are drive-thru
    /// and contactless dine-in, and a scheduled delivery is a delivery. A scheduled pickup and the
    /// red mobile express kind are numbers no order type of the server takes.
    /// </summary>
    public enum OrderType
    {
        PICKUP = 0,
        Mobileway = 2,
        mobileawayexpress = 3,
        DELIVERYSCHEDULED = 4,
        SCHEDULEDPICKUP = 6,
        MobileExpress = 7
    }
}
