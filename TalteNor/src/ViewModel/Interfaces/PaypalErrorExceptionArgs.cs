/*
 * Event arguments carrying the Exception for a PayPal error event.
 */
namespace TalteNor.ViewModel.Interfaces
{
    public class PaypalErrorExceptionArgs : EventArgs
    {
        public Exception Error { get; set; }
    }
}
