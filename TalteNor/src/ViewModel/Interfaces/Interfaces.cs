/*
 * Contract for a stoppable, disposable watcher that reports a payment result through events. The
 * two argument types carry either the closed payment it found or the exception that ended the
 * wait.
 */
using SolleVia.Mobile.Data.Model;
using System;

namespace TalteNor.ViewModel.Interfaces
{
    public interface IPaypalTimer : IDisposable
    {
        bool IsRunning { get; }

        event EventHandler<PaypalCompleteEventArgs> OnPaymentCompleted;

        event EventHandler<PaypalErrorExceptionArgs> OnPaymentError;

        void Stop();
    }

    public class PaypalErrorExceptionArgs : EventArgs
    {
        public Exception Error { get; set; }
    }

    public class PaypalCompleteEventArgs : EventArgs
    {
        public ClosedPayment Payment { get; set; }
    }
}
