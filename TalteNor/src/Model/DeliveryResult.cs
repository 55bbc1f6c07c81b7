/*
 * Answer from IDialog.ShowDeliveryDialog: delivery, pickup, or Cancel.
 */
namespace TalteNor.Model
{
    public enum DeliveryResult
    {
        Delivery,
        Pickup,
        Cancel
    }
}
