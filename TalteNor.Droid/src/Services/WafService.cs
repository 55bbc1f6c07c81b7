/*
 * Keeps the current AWS WAF token on Android: it asks MainActivity to refresh or read the token
 * and listens on the weak-reference messenger for token messages. Each received token is stored
 * and used to reconfigure FFImageLoading with a new HttpClient carrying it in the x-aws-waf-token
 * header. Dispose unregisters from the messenger.
 */
using CommunityToolkit.Mvvm.Messaging;
using FFImageLoading;
using FFImageLoading.Config;
using TalteNor.Helpers;
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using System;
using System.Threading.Tasks;

namespace TalteNor.Droid.Services;

public class WafService : IWafService, IRecipient<WafTokenMessage>, IDisposable
{
    /// <summary>
    /// Taken from the current activity on first use and then kept; stays null until an activity
    /// exists.
    /// </summary>
    private MainActivity _activity;
    public string Token { get; set; } = "";
    public WafService()
    {
        WeakReferenceMessenger.Default.Register<WafTokenMessage>(this);
    }

    public async Task RefreshWafToken(bool isStartUp = false)
    {
        try
        {
            await Task.CompletedTask;
            if (_activity == null)
            {
                _activity = (MainActivity)Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
            }
            if (_activity != null)
            {
                _activity.RefreshWafToken();
            }
        }
        catch (Exception)
        {
            throw;
        }
    }

    public string GetToken()
    {
        var waftoken = "";
        if (_activity == null)
        {
            _activity = (MainActivity)Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
       }
        if (_activity != null)
        {
            waftoken = _activity.GetWafToken();
        }
        // Token changes only for a non-empty, different value, so an empty read keeps the last
        // token, yet the activity's value is returned even when empty.
        if (waftoken != Token && !string.IsNullOrEmpty(waftoken))
        {
            Token = waftoken;
            DorverenHelper.DorverenDebug("WAF Token Changed");
        }
        return waftoken;
    }

    public void Receive(WafTokenMessage message)
    {
        if (!string.IsNullOrEmpty(message?.Value))
        {
            Token = message.Value;
            DorverenHelper.DorverenDebug("WAF Token received");        
            // A new client per received token, with a 120-second overall timeout and the token as
            // a default header on every request.
            var sharedHttpClient = new System.Net.Http.HttpClient();
            sharedHttpClient.Timeout = TimeSpan.FromSeconds(120);
            sharedHttpClient.DefaultRequestHeaders.Add("x-aws-waf-token", message.Value);
            var configuration = new Configuration()
            {
                HttpClient = sharedHttpClient,            
                HttpHeadersTimeout = 300                      
            };
            FFImageLoading.Helpers.ServiceHelper.GetService<IImageService>();                       
            // Initializing the image service with this configuration makes its downloads use the
            // client that carries the token.
            ImageService.Instance.Initialize(configuration);
        }
    }

    public void Dispose()
    {
        // Removes every message registration of this instance from the default messenger.
        WeakReferenceMessenger.Default.UnregisterAll(this);
    }
}
