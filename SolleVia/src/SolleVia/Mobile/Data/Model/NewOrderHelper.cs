namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// What GetNewOrderPost needs to open an order: the store, the device's UTC offset in minutes,
    /// table and queue numbers, the user, and for a store with capacity management the pickup slot.
    /// </summary>
    public class NewOrderHelper
    {
        public int OutletCode { get; set; }
        public int UtcOffset { get; set; }
        public int TableNumber { get; set; }
        public int QueueNumber { get; set; }
        public string UserId { get; set; }
        public CapacityOrderHelper CapacityOrder { get; set; }
    }
}
