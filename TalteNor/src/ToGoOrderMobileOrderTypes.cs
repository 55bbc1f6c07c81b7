namespace TalteNor
{
    /// <summary>
    /// Order kinds of the checkout date picker, as OrderViewModel.MobileOrderType numbers: Delivery
    /// is MobileOrderTypes.Delivery; the two future current-day kinds are orders placed for a later
    /// day.
    /// </summary>
    public enum ToGoOrderMobileOrderTypes
    {
        Delivery = 4,
        FutureCurrentDayPickup = 6,
        FutureCurrentDayDelivery = 7
    }
}
