namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// A store's sales mode, as compared with the order-type numbers of MobileOrderTypes.
    /// </summary>
    public enum eMobileSalesModeTypes
    {
        A_LA_CARTE = 0,
        SET_YOUR_PICKUP_LOCATION = 1,
        TAKE_AWAY_TALTENOR = 2,
        TAKE_AWAY_THREE_TABS = 3,
        DELIVERY_TALTENOR = 4,
        DELIVERY_THREE_TABS = 5,
        DINE_IN = 6,
        AFTER_271 = 7,
    }
}
