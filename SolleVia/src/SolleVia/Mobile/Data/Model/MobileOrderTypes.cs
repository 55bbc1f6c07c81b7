namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// How an order reaches the customer; stored in OpenOrder.nlMobileOrderType. Drive-thru and
    /// contactless dine-in are the express kinds; 4 and 5 are delivered.
    /// </summary>
    public enum MobileOrderTypes
    {
        Standard = 0,
        CurbSidePickup = 1,
        DriveThru = 2,
        ContactlessDineIn = 3,
        Delivery = 4,
        WayfareDelivery = 5,
    }
}
