using System;

namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Outcome of adding an item to an order: the order as it stands afterwards and the line added.
    /// </summary>
    public class LoadOrderItemResult
    {
        public bool HasError { get; set; }

        public Exception Error { get; set; }

        /// <summary>
        /// The line that was added, when the call added one.
        /// </summary>
        public Model.OpenOrderItem ItemAdded { get; set; }

        public Model.OpenOrder Order { get; set; }
    }
}
