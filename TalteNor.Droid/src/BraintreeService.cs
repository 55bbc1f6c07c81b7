/*
 * Bridges payment calls to MainActivity. Init must run first to store the activity, because
 * MakePayment and GetDeviceData call into it; MakePayment also remembers the order in
 * CurrentOrder. SendMessage raises OnBrainTreePayEvent for listeners. GenerateSessionId creates
 * the identifier that SetDeviceData passes to KountCollection.
 */
using Microsoft.Maui.ApplicationModel;
using TalteNor.Helpers;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;

namespace TalteNor.Droid;

public class BraintreeService : IBrainTreePay
{
    public string Token { get; set; }
    MainActivity? _currentActivity { get; set; }
    public event EventHandler<BraintreePayEventArgs> OnBrainTreePayEvent;
    public void MakePayment(OpenOrder order)
    {
        CurrentOrder = order;
        _currentActivity.MakeBraintreePayment(order, Token);
    }
    public void Init(object context)
	{
		_currentActivity =(MainActivity?)context;
	}
    public void SendMessage(BraintreePayEventArgs args)
    {
        OnBrainTreePayEvent?.Invoke(this, args);
    }
    public async Task<string> GetDeviceData()
    {   
        try
        {
            var token = await _currentActivity.GetDeviceData(Token);
            // A failed result is rethrown, so the catch below logs it and the caller still
            // receives the exception.
            if (token.HasError)
                throw token.Error;
            return token.Result;
        }
        catch (System.Exception e)
        {

           DorverenHelper.DorverenDebug(e);
           throw;
        }
    }
    public void GenerateSessionId()
    {
        // A GUID with its hyphens removed is 32 hex characters; until this runs, SessionId is the
        // empty initial value.
        sessionId = Guid.NewGuid().ToString().Replace("-", "");
    }
    public async Task SetDeviceData()
    {
        try
        {
            var collect = new KountCollection();
            var t = await collect.Collect(_currentActivity, sessionId, false); 
            DorverenHelper.DorverenDebug("Set Kount Device Data");
        }
        catch (System.Exception e)
        {
            // Collection failures are only logged, and the true/false result of Collect is not
            // used.
            DorverenHelper.DorverenDebug(e);
        }
    }
    public OpenOrder CurrentOrder { get; set; }
    private string sessionId ="";
    public string SessionId { get { return sessionId; } }

}
