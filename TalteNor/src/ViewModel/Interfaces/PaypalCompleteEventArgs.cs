/*
 * Event arguments carrying the ClosedPayment for a PayPal completion event.
 */
namespace TalteNor.ViewModel.Interfaces
{
    public class PaypalCompleteEventArgs : EventArgs
    {
        public SolleVia.Mobile.Data.Model.ClosedPayment Payment { get; set; }
    }
}
