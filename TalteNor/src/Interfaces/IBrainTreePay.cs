using System;
using System.Threading.Tasks;
using SolleVia.Mobile.Data.Model;
using TalteNor;

namespace SolleVia.Mobile.Data;

/// <summary>
/// Card payment through the platform's Braintree drop-in, and the device data that the fraud
/// check (Kount) needs. The platform head implements it. It is declared in the app rather than in
/// the data layer because its event carries the app's BraintreePayEventArgs.
/// </summary>
public interface IBrainTreePay
{
    /// <summary>
    /// Raised once the drop-in has finished: paid, failed or cancelled.
    /// </summary>
    event EventHandler<BraintreePayEventArgs> OnBrainTreePayEvent;

    /// <summary>
    /// Gives the implementation the platform object (the activity) it shows the drop-in on.
    /// </summary>
    void Init(object context);

    void MakePayment(OpenOrder order);

    string SessionId { get; }

    void GenerateSessionId();

    /// <summary>
    /// Sends the device data of SessionId to the fraud check.
    /// </summary>
    Task SetDeviceData();

    Task<string> GetDeviceData();
}
