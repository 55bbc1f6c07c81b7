/*
 * Contract for waiting on the payment of an OpenOrder, reporting the outcome through the
 * OnPaymentCompleted or OnPaymentError event.
 */
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.ViewModel.Interfaces
{
    public interface IPaypalTimer
    {
        event EventHandler<PaypalCompleteEventArgs> OnPaymentCompleted;
        event EventHandler<PaypalErrorExceptionArgs> OnPaymentError;
        bool IsRunning { get; }
        void Dispose();
        void Stop();
        void WaitForPayment(OpenOrder order, IDataSource dataService);
    }
}
