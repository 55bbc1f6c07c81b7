namespace SolleVia.Mobile.Data.Model
{
    /// <summary>
    /// The server's answer to a card payment: Status 0 is paid, anything else failed and Message
    /// says why.
    /// </summary>
    public class BraintreePaymentResponse
    {
        public int Status { get; set; }
        public string Message { get; set; }
    }
}
