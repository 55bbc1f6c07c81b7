namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// What kind of line NewOrderItemInfo adds.
    /// </summary>
    public enum OrderItemType
    {
        MenuItem,
        OpenItem,
        Tip,
        DeliveryCharge,
        DeliveryItem,
    }
}
