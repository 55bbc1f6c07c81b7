namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// The receipt of a closed order as printable text.
    /// </summary>
    public class ReceiptInfo
    {
        public string ReceiptText { get; set; }
        public string PaymentText { get; set; }
    }
}
