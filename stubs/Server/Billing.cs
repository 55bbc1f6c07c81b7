// Stands in for the billing service (card and wallet payments) behind the ordering server. It takes no money:
// every payment answers unpaid, unless a test's own call sets TakePayments on the running server's instance
// (reached through the server's Services). Nothing the app can call sets it.
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Server;

public class Billing
{
    /// <summary>Off unless a test sets it: then payments are approved.</summary>
    public bool TakePayments { get; set; }

    /// <summary>A client token for the payment sheet; it authorises nothing.</summary>
    public string NewClientToken() => "stand-in-client-token-" + Guid.NewGuid().ToString("N");

    /// <summary>Status 0 is paid; 4 is the app's "failed authorisation".</summary>
    public BraintreePaymentResponse Pay(decimal amount, string paymentMethod)
    {
        if (string.IsNullOrWhiteSpace(paymentMethod))
            return new BraintreePaymentResponse { Status = 4, Message = "No payment method was given." };
        if (!TakePayments)
            return new BraintreePaymentResponse { Status = 4, Message = "The payment was not taken: the billing service is a stand-in that takes no payments." };
        return new BraintreePaymentResponse { Status = 0, Message = $"Approved {amount:0.00}" };
    }
}
