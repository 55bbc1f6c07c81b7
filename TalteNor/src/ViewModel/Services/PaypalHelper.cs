/*
 * Polls for a closed payment on an open order every 10 seconds. Polling ends when a payment is
 * found, an error occurs, the check limit is reached or the flag is cleared. WaitForPayment stores
 * the order and data source, then loops on CheckForPayment, whose return value decides whether
 * polling continues. Results leave this class only through the two events.
 */
using GalaSoft.MvvmLight.Ioc;
using TalteNor.ViewModel.Interfaces;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TalteNor.ViewModel.Services
{
    class PayPalHelper : IPaypalTimer
    {
        private bool _timerRunning;

        /// <summary>
        /// Counts checks. It starts at 1 and rises after each empty check, so the 22nd check
        /// reports a timeout, about 210 seconds of 10-second waits after the first check.
        /// </summary>
        private int _retryCounter = 1;

        private OpenOrder _order;
        private IDataSource _dataService;

        public event EventHandler<PaypalCompleteEventArgs> OnPaymentCompleted;
        public event EventHandler<PaypalErrorExceptionArgs> OnPaymentError;

        public bool IsRunning => _timerRunning;

        public void Dispose()
        {
            _timerRunning = false;
        }

        /// <summary>
        /// Only clears the flag that the polling loop tests.
        /// </summary>
        public void Stop()
        {
            _timerRunning = false;
        }
        public async void WaitForPayment(OpenOrder order, IDataSource dataService)
        {
            _order = order;
            _dataService = dataService;
            _timerRunning = true;
            while (_timerRunning)
            {
                _timerRunning =await CheckForPayment();
                await Task.Delay(new TimeSpan(0,0,0,10));
            }
        }

        async Task<bool> CheckForPayment()
        {
           var result = await _dataService.LoadClosedPayment(_order.nlOutletCode, _order.nlOrderNumber, _order.dTradingDate);
            if (result.HasError)
            {
                OnPaymentError?.Invoke(this,new PaypalErrorExceptionArgs { Error = result.Error });
                return false;
            }

            var cp = result.Results.FirstOrDefault();

            if (cp != null && OnPaymentCompleted != null)
            {
                OnPaymentCompleted(this, new PaypalCompleteEventArgs { Payment = cp });
                return false;
            }
            if (_retryCounter == 22 && OnPaymentError != null)
            {
                OnPaymentError(this,new PaypalErrorExceptionArgs { Error = new Exception("The payment has timed out") });

                return false;
            }
            _retryCounter++;
            return true;
        }

    }
}
