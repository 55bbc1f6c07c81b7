/*
 * Connects shared payment code to the SplashScreen activity, which performs device data collection
 * and the payment itself. GetDeviceData or SetDeviceData fetches a data-source token and keeps it
 * in a field. MakePayment passes that stored token on, so one of them must run first. Results
 * reach OnBrainTreePayEvent subscribers through SendMessage.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using AndroidX.AppCompat.App;
using System;
using System.Threading.Tasks;
using static SolleVia.Mobile.Data.DataSourceBase;
using GalaSoft.MvvmLight.Ioc;
using TalteNor.ViewModel;
using Xamarin;
using Device = Xamarin.Forms.Device;
using Xamarin.Forms;
using Android.Runtime;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Droid
{
    public class BrainTreePayAndroid : IBrainTreePay
    {
        private readonly SplashScreen _activity;
        string token = "";
        string sessionId = "";
        public BrainTreePayAndroid(SplashScreen activity)
        {
            _activity = activity;
        }

        public OpenOrder CurrentOrder { get; set; }
        public async Task<string> GetDeviceData()
        {
            try
            {
                token = await SimpleIoc.Default.GetInstance<IDataSource>().GetToken();
                var result = await _activity.GetDeviceData(token);
                // An error carried in the result is rethrown here so the catch below logs it
                // before it reaches the caller.
                if (result.HasError) { throw result.Error; }
                return result.Result;
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex, true);
                throw;
            }
        }
        public void GenerateSessionId()
        {
            // Removing the hyphens leaves the 32 hexadecimal digits of the GUID.
            sessionId = Guid.NewGuid().ToString().Replace("-", "");
        }
        public async Task SetDeviceData()
        {
            try
            {
                token = await SimpleIoc.Default.GetInstance<IDataSource>().GetToken();

                var collector = new KountCollection();
                // Uses the id from GenerateSessionId, which must be called beforehand. Failures
                // here are logged and not rethrown.
                bool collect = await collector.Collect(_activity, sessionId, false);

                DorverenHelper.DorverenDebug("Set Kount Device Data", true);
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug(ex, true);
            }
        }
        public string SessionId => sessionId;

        public event EventHandler<BraintreePayEventArgs> OnBrainTreePayEvent;

        public void MakePayment(OpenOrder order)
        {
            CurrentOrder = order;
            _activity.MakeBraintreePayment(order, token);
        }

        public void SendMessage(BraintreePayEventArgs args)
        {
            OnBrainTreePayEvent?.Invoke(this, args);
        }
    }
}
