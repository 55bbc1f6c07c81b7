using SolleVia.Mobile.Data.Model;

namespace TalteNor
{
    /// <summary>
    /// Holds the delivery configuration of the current store; DeliveryViewModel replaces it when it
    /// loads a store's configuration.
    /// </summary>
    public class DeliveryHelper
    {
        public DeliveryConfig DeliveryConfig { get; set; }
    }
}
