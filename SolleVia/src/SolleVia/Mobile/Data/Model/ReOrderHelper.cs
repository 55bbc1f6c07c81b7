using System;

namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// What GetReOrderClosedOrderPost needs to copy a closed order into a new one at currentOutlet.
    /// Names are lower case as the server reads them.
    /// </summary>
    public class ReOrderHelper
    {
        public int orderNumber { get; set; }
        public int outletCode { get; set; }
        public DateTime tradingDate { get; set; }
        public int currentOutlet { get; set; }
        public int utcOffSet { get; set; }
        public CapacityOrderHelper CapacityOrder { get; set; }
    }
}
