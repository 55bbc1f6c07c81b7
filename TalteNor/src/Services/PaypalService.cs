/*
 * Polls the data source every 10 seconds for a closed payment on one order. OnPaymentCompleted is
 * raised when a payment appears, and OnPaymentError is raised on a load error or a timeout.
 * CheckForPayment returns false to end the loop in WaitForPayment. Stop and Dispose only clear the
 * flag, so the loop ends after its current delay.
 */
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TalteNor.Services
{
    public class PaypalService : IPaypalTimer
    {
        public event EventHandler<PaypalCompleteEventArgs> OnPaymentCompleted;
        public event EventHandler<PaypalErrorExceptionArgs> OnPaymentError;

        private bool _timerRunning = false;

        private OpenOrder _order;
        private IDataSource _dataService;
        /// <summary>
        /// Counts the checks made so far. The 22nd check, about 210 seconds after the first, raises
        /// the timeout.
        /// </summary>
        private int _retryCounter = 1;

        public bool IsRunning
        {
            get { return _timerRunning; }
        }

        public void Dispose()
        {
            _timerRunning = false;
        }

        public void Stop()
        {
            _timerRunning = false;
        }

        /// <summary>
        /// Polling starts with a check right away and then waits 10 seconds between checks.
        /// </summary>
        public async void WaitForPayment(OpenOrder order, IDataSource dataService)
        {
            _order = order;
            _dataService = dataService;
            _timerRunning = true;
            _retryCounter = 1;

            while (_timerRunning)
            {
                if (!await CheckForPayment())
                    _timerRunning = false;
                await Task.Delay(new TimeSpan(0, 0, 0, 10));
            }
        }

        private async Task<bool> CheckForPayment()
        {
            var result = await _dataService.LoadClosedPayment(_order.nlOutletCode, _order.nlOrderNumber, _order.dTradingDate);

            if (result.HasError)
            {
                if (OnPaymentError != null)
                    OnPaymentError(this, new PaypalErrorExceptionArgs() { Error = result.Error });

                return false;
            }

            var newPayment = result.Results.FirstOrDefault();

            // Completion requires an attached handler; without one, a found payment is ignored and
            // polling continues.
            if (newPayment != null && OnPaymentCompleted != null)
            {
                OnPaymentCompleted(this, new PaypalCompleteEventArgs() { Payment = newPayment });
                return false;

            }
            else if (_retryCounter == 22 && OnPaymentError != null)
            {
                OnPaymentError(this, new PaypalErrorExceptionArgs() { Error = new Exception("The payment has timed out") });

                return false;

            }

            // The counter is reset by each WaitForPayment call on the same instance.
            _retryCounter++;

            return true;
        }
    }
}
