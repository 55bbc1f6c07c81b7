/*
 * MainActivity is the app's single Android activity and the meeting point for several platform
 * services. On creation it subscribes to notification messages and routes three
 * unhandled-exception sources to the help log file. It also hands the WAF service to the
 * registered data services, configures the WAF wrapper, fetches a Braintree token and sets up the
 * Braintree wrapper. Payment and device-data requests later go through that wrapper via Java
 * listener classes that raise .NET events, which are turned into LoadSingleResult values or
 * BraintreePayEventArgs messages. Incoming NotificationMessage data becomes a local notification;
 * tapping it brings the extras back through OnNewIntent, which logs in if needed and processes the
 * offer.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using CommunityToolkit.Mvvm.Messaging;
using Com.Example.Inforwafwrapper.Inforwafwrapperbinding;
using Com.Inforrsd.Braintree443library;
using TalteNor.ViewModel;
using ServiceProvider = TalteNor.ServiceProvider;
using IBrainTreePay = SolleVia.Mobile.Data.IBrainTreePay;
using Newtonsoft.Json;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Interfaces;
using TalteNor.Helpers;
using TalteNor.Droid.Services;

namespace TalteNor.Droid
{
    /// <summary>
    /// SingleInstance makes a relaunch, such as a notification tap, reach the running instance
    /// through OnNewIntent. The listed configuration changes keep rotation and resizing from
    /// recreating the activity, so the setup in OnCreate is not repeated for them.
    /// </summary>
    [Activity(Theme = "@style/BrasaTixTheme", LaunchMode = LaunchMode.SingleInstance, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden, MainLauncher = true)]
    [MetaData("com.google.android.gms.wallet.api.enabled", Value = "true")]
    public class MainActivity : MauiAppCompatActivity, IOnTokenChangedCallback, CommunityToolkit.Mvvm.Messaging.IRecipient<NotificationMessage>
    {
        NotificationManager? notificationManager;
        private const int RequestCode = 1000;
        /// <summary>
        /// Filled once in OnCreate from the data source and copied to the Braintree service's Token
        /// before the wrapper is set up.
        /// </summary>
        private string braintreeToken = "";

        /// <summary>
        /// Holds the CurrentOrder that payments read and the SendMessage channel that every payment
        /// outcome is reported on. It stays null when IBrainTreePay is not registered.
        /// </summary>
        BraintreeService? _brainTreePayAndroid;
        BraintreeWrapper? _braintree;
        /// <summary>
        /// The last device-data string collected by GetDeviceData, sent with the nonce in
        /// MakeBraintreePayment. It is empty until a collection completes.
        /// </summary>
        string _deviceData = "";
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Matches the Register call in OnCreate so the messenger stops delivering
            // NotificationMessage to a destroyed activity.
            WeakReferenceMessenger.Default.UnregisterAll(this);
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Registers this activity for NotificationMessage, which the messenger delivers to
            // Receive.
            WeakReferenceMessenger.Default.Register(this);
            base.OnCreate(savedInstanceState);

            // Crashes go to the error log that HELP offers.
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
            MauiExceptions.UnhandledException += MauiExceptions_UnhandledException;

            // Registered on the Application, so these callbacks see lifecycle events of every
            // activity, not just this one.
            Application.RegisterActivityLifecycleCallbacks(new DropInLifecycleCallbacks());
            // Enabled from the start, so every back press goes through CustomOnBackPressed first.
            OnBackPressedDispatcher.AddCallback(new CustomOnBackPressed(true));
            // Each of the three services gets the same IWafService, but only when that service is
            // registered.
            if (ServiceProvider.IsServiceRegistered<SolleVia.Mobile.Data.IAuthenticationServiceAsync>())
                ServiceProvider.GetService<SolleVia.Mobile.Data.IAuthenticationServiceAsync>().SetWafService(ServiceProvider.GetService<SolleVia.Mobile.Data.IWafService>());

            if (ServiceProvider.IsServiceRegistered<SolleVia.Mobile.Data.IMembershipServiceAsync>())
                ServiceProvider.GetService<SolleVia.Mobile.Data.IMembershipServiceAsync>().SetWafService(ServiceProvider.GetService<SolleVia.Mobile.Data.IWafService>());

            if (ServiceProvider.IsServiceRegistered<SolleVia.Mobile.Data.IDataSource>())
                ServiceProvider.GetService<SolleVia.Mobile.Data.IDataSource>().SetWafService(ServiceProvider.GetService<SolleVia.Mobile.Data.IWafService>());

            ConfigureWAF();
            // Blocks OnCreate until the token arrives. GetToken runs on a pool thread so its
            // continuations do not need the UI thread that is waiting here.
            braintreeToken = Task.Run(() => ServiceProvider.GetService<SolleVia.Mobile.Data.IDataSource>().GetToken()).Result;

            try
            {
                if (ServiceProvider.IsServiceRegistered<IBrainTreePay>())
                {
                    // The cast requires the concrete BraintreeService; any other IBrainTreePay
                    // implementation throws here and lands in the catch below.
                    _brainTreePayAndroid = (BraintreeService)ServiceProvider.GetService<IBrainTreePay>();
                    if (_brainTreePayAndroid != null)
                    {
                        _brainTreePayAndroid.Token = braintreeToken;
                        _braintree = new BraintreeWrapper();
                        // The wrapper is set up with this activity and the token just stored on
                        // the service.
                        _braintree.Setup(this, _brainTreePayAndroid.Token);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DorverenHelper.DorverenDebug("Error configuring braintree. " + ex.Message, true);
            }
        }

        /// <summary>
        /// All three exception hooks follow one pattern. They write the full message to the help
        /// log only when IHelpInfo is registered, and catch any error from the logging itself so it
        /// cannot escape the handler.
        /// </summary>
        private void TaskScheduler_UnobservedTaskException(object? sender, UnobservedTaskExceptionEventArgs e)
        {
            try
            {
                if (ServiceProvider.IsServiceRegistered<IHelpInfo>())
                {
                    var helpInfo = ServiceProvider.GetService<IHelpInfo>();
                    helpInfo?.WriteToLogFile(e.Exception.FullMessage());
                }
            }
            catch (System.Exception ex)
            {
                DorverenHelper.DorverenDebug(ex, true);
            }
        }
        private void AndroidEnvironment_UnhandledExceptionRaiser(object? sender, RaiseThrowableEventArgs e)
        {
            try
            {
                if (ServiceProvider.IsServiceRegistered<IHelpInfo>())
                {
                    var helpInfo = ServiceProvider.GetService<IHelpInfo>();
                    helpInfo?.WriteToLogFile(e.Exception.FullMessage());
                }
            }
            catch (System.Exception ex)
            {
                DorverenHelper.DorverenDebug(ex, true);
            }
        }
        private void MauiExceptions_UnhandledException(object? sender, System.UnhandledExceptionEventArgs e)
        {
            try
            {
                if (ServiceProvider.IsServiceRegistered<IHelpInfo>())
                {
                    var helpInfo = ServiceProvider.GetService<IHelpInfo>();
                    // ExceptionObject is typed as object; a non-Exception value makes this cast
                    // throw, which the catch below logs.
                    var exception = (System.Exception)e.ExceptionObject;
                    helpInfo?.WriteToLogFile(exception.FullMessage());
                }
            }
            catch (System.Exception ex)
            {
                DorverenHelper.DorverenDebug(ex, true);
            }
        }
        /// <summary>
        /// Runs when a notification built by SendNotification is tapped, because the intent's
        /// extras include extra_json.
        /// </summary>
        protected override async void OnNewIntent(Intent? intent)
        {
            base.OnNewIntent(intent);

            if (intent?.Extras != null && intent.Extras.ContainsKey("extra_json"))
            {
                try
                {
                    var cd = JsonConvert.DeserializeObject<CheetahNotificationDataExtra>(intent.GetStringExtra("extra_json"));
                    var setting = ServiceProvider.GetService<SettingsViewModel>();
                    var authVm = ServiceProvider.GetService<AuthenticationViewModel>();
                    var authentiactionViewModel = ServiceProvider.GetService<AuthenticationViewModel>();
                    var cSrv = ServiceProvider.GetService<global::TalteNor.Services.TalteNor.Services.CheetahService>();
                    // Auto-login happens only for a signed-out user with AutoLogin on and a stored
                    // user name and password. The login call itself takes its credentials from the
                    // view model, not from the settings.
                    if (authVm != null && !authVm.IsAuthenticated && setting != null && setting.AutoLogin
                        && !string.IsNullOrEmpty(setting.UserName) && !string.IsNullOrEmpty(setting.Password))
                    {
                        await authentiactionViewModel.Login(authentiactionViewModel.UserName, authentiactionViewModel.Password);
                    }

                    // Logs into the loyalty service only when the user's loyalty allows it and no
                    // session exists yet. Without a current store the outlet code falls back to 0.
                    if (authVm.CurrentUser != null && authVm.CurrentUser.Loyalty != null &&
                        authVm.CurrentUser.Loyalty.lAllowLoyalty && !cSrv.IsLoggedIn)
                    {
                        var orderVm = ServiceProvider.GetService<OrderViewModel>();
                        var loginChick = await cSrv.LoginUser(authVm.CurrentUser,
                            orderVm.CurrentStore?.OutletCode ?? 0,
                            Microsoft.Maui.Devices.DeviceInfo.Current.Name ?? "",
                            Microsoft.Maui.ApplicationModel.AppInfo.Current.VersionString);

                        // Rethrowing sends a failed loyalty login to the catch below, so the offer
                        // is not processed.
                        if (loginChick.HasError) throw loginChick.Error;
                    }

                    var rVM = ServiceProvider.GetService<RewardsViewModel>();
                    // Hands the offer id from the notification's extra JSON to the rewards view
                    // model.
                    rVM.ProcessNotificationOffer(cd.OfferId, -1);

                }
                catch (System.Exception e)
                {
                    DorverenHelper.DorverenDebug("Notification Clicked Error: " + e.Message, true);
                }

            }
        }
        /// <summary>
        /// Passes this activity twice to the WAF wrapper. The class implements
        /// IOnTokenChangedCallback, so new tokens come back through OnTokenChanged. Failures are
        /// logged, never thrown.
        /// </summary>
        public void ConfigureWAF()
        {
            try
            {
                var domain = App.GetDomain();
                DorverenWafWrapper.ConfigureWaf("https://YOUR_WAF_ID.us-east-2.sdk.awswaf.com/YOUR_WAF_ID/YOUR_WAF_APP_ID/", domain, this, this);
            }
            catch (System.Exception e)
            {
                DorverenHelper.DorverenDebug(e, true);
            }
        }
        /// <summary>
        /// A non-empty refreshed token is broadcast as a WafTokenMessage. A null or empty one is
        /// dropped silently.
        /// </summary>
        public void RefreshWafToken()
        {
            try
            {
                var t = DorverenWafWrapper.RefreshToken();
                if (t != null && !string.IsNullOrEmpty(t))
                {
                    WeakReferenceMessenger.Default.Send(new WafTokenMessage(t));
                }
            }
            catch (System.Exception e)
            {
                DorverenHelper.DorverenDebug(e, true);
            }
        }
        /// <summary>
        /// Returns an empty string when the wrapper has no current token.
        /// </summary>
        public string GetWafToken()
        {
            return DorverenWafWrapper.CurrentToken() ?? "";
        }
        /// <summary>
        /// Same broadcast as RefreshWafToken, applied to tokens pushed by the WAF SDK; null and
        /// empty tokens are ignored.
        /// </summary>
        public void OnTokenChanged(string token)
        {
            if (token != null && !string.IsNullOrEmpty(token))
            {
                WeakReferenceMessenger.Default.Send(new WafTokenMessage(token));
            }
        }
        public void OnWafError(string error)
        {

        }
        /// <summary>
        /// Returns a task that completes with the device data, an error, or a timeout result,
        /// whichever comes first. TrySetResult ignores later attempts.
        /// RunContinuationsAsynchronously keeps awaiting code from running inline on the thread
        /// that completes the task.
        /// </summary>
        public Task<SolleVia.Mobile.Data.LoadSingleResult<string>> GetDeviceData(string token)
        {
            var result = new TaskCompletionSource<SolleVia.Mobile.Data.LoadSingleResult<string>>(
          TaskCreationOptions.RunContinuationsAsynchronously);

            // 120000 ms is a two-minute limit for the Braintree collector to answer.
            var ct = new CancellationTokenSource(120000);

            try
            {
                // If the listener never fires, for example when OnCompleted gets null, this
                // timeout callback is what completes the task.
                ct.Token.Register(() =>
                {
                    result.TrySetResult(new SolleVia.Mobile.Data.LoadSingleResult<string>
                    {
                        Error = new Exception("Braintree Device Collection Data Timeout"),
                        HasError = true
                    });
                    ct.Dispose();
                }, false);

                var dataListener = new DeviceDataListener();
                dataListener.OnDataCompleted += (sender, e) =>
                {
                    try
                    {
                        _deviceData = e;
                        var deviceid = Guid.NewGuid();
                        // Adds a random session id to JSON that lacks one. For example,
                        // {"correlation_id":"abc"} becomes
                        // {"correlation_id":"abc","device_session_id":"<guid>"} by inserting
                        // before the first closing brace.
                        if (_deviceData.Contains("\"}") && !_deviceData.Contains("device_session_id"))
                        {
                            _deviceData = _deviceData.Insert(_deviceData.IndexOf("}"), ",\"device_session_id\":\"" + deviceid + "\"");
                        }
                        result.TrySetResult(new SolleVia.Mobile.Data.LoadSingleResult<string>
                        {
                            Result = _deviceData,
                            HasError = false
                        });
                    }
                    catch (Exception ex)
                    {
                        result.TrySetResult(new SolleVia.Mobile.Data.LoadSingleResult<string>()
                        {
                            HasError = true,
                            Error = ex
                        });
                    }
                    finally
                    {
                        ct.Dispose();
                    }
                };

                // If setup in OnCreate failed and _braintree is null, this throws and the catch
                // below returns an error result instead.
                _braintree.GetDeviceData(dataListener);
                return result.Task;
            }
            catch (Exception ex)
            {
                result.TrySetResult(new SolleVia.Mobile.Data.LoadSingleResult<string>()
                {
                    HasError = true,
                    Error = ex
                });
                ct.Dispose();
                return result.Task;
            }
        }

        /// <summary>
        /// Shows the Drop-in UI for the service's CurrentOrder. The outcome is reported back
        /// through _brainTreePayAndroid.SendMessage rather than returned.
        /// </summary>
        public void MakeBraintreePayment(SolleVia.Mobile.Data.Model.OpenOrder order, string token)
        {
            try
            {
                var paymentListener = new PaymentListener();
                paymentListener.OnResult += async (sender, e) =>
                {
                    if (e.IsSuccess)
                    {
                        // On success the nonce is charged against the current order's outlet,
                        // order number and trading date, together with the device data collected
                        // earlier.
                        var paymentResult = await ServiceProvider.GetService<SolleVia.Mobile.Data.IDataSource>().MakeApplePayPayment(_brainTreePayAndroid.CurrentOrder.nlOutletCode,
                        _brainTreePayAndroid.CurrentOrder.nlOrderNumber, _brainTreePayAndroid.CurrentOrder.dTradingDate, e.Response, _deviceData);

                        // Status 0 counts as completed; any other status is reported as failed,
                        // with the server message as the error.
                        if (paymentResult.Status == 0)
                        {
                            _brainTreePayAndroid.SendMessage(new BraintreePayEventArgs()
                            {
                                Completed = true,
                                Status = paymentResult.Status,
                                Message = paymentResult.Message
                            });
                        }
                        else
                        {
                            _brainTreePayAndroid.SendMessage(new BraintreePayEventArgs()
                            {
                                Completed = false,
                                Error =  new System.Exception( paymentResult.Message),
                                Status = paymentResult.Status,
                                Message = paymentResult.Message
                            });
                        }
                    }
                    // These checks are independent ifs, not else-ifs, so each flag that is set on
                    // the result sends its own message.
                    if (e.IsCancelled)
                    {
                        _brainTreePayAndroid.SendMessage(new BraintreePayEventArgs()
                        {
                            Completed = false,
                            IsCancel = true,

                        });
                    }
                    if (e.HasError)
                    {
                        _brainTreePayAndroid.SendMessage(new BraintreePayEventArgs()
                        {
                            Completed = false,
                            Error = new System.Exception(e.Error)
                        });
                    }
                };

                // Amount as text with two decimals, for example 12.5 becomes "12.50".
                var amount = String.Format("{0:0.00}", _brainTreePayAndroid.CurrentOrder.ncGrossTotal);
                // With no wrapper nothing is shown and no message is sent.
                _braintree?.ShowDropInUI(paymentListener, amount);
            }
            catch (System.Exception e)
            {
                _brainTreePayAndroid?.SendMessage(new BraintreePayEventArgs()
                {
                    Completed = false,
                    Error = e
                });
            }
        }

        /// <summary>
        /// Turns the Java Drop-in callbacks into one OnResult event carrying a
        /// BraintreePaymentResult.
        /// </summary>
        public class PaymentListener : Java.Lang.Object, IPaymentListener
        {
            public event EventHandler<BraintreePaymentResult> OnResult;
            public void OnFailure(string? error)
            {
                if (error != null)
                {

                    // A case-insensitive match, so "User canceled" is marked as a cancellation.
                    // The error text is kept as well.
                    if (error.ToLower().Contains("canceled"))
                    {
                        OnResult?.Invoke(this, new BraintreePaymentResult()
                        {
                            IsCancelled = true,
                            Error = error
                        });
                    }
                    else
                    {
                        OnResult?.Invoke(this, new BraintreePaymentResult()
                        {
                            Error = error
                        });
                    }
                }
                else
                {
                    // A null error still gets text, so HasError is true and the failure is not
                    // lost.
                    OnResult?.Invoke(this, new BraintreePaymentResult()
                    {
                        Error = "Braintree payment failed. No error returned"
                    });
                }
            }

            /// <summary>
            /// Success is reported even without a nonce; in that case Response is null.
            /// </summary>
            public void OnSuccess(string? nonce)
            {
                if (nonce != null)
                {
                    OnResult?.Invoke(this, new BraintreePaymentResult()
                    {
                        IsSuccess = true,
                        Response = nonce
                    });
                }
                else
                {
                    OnResult?.Invoke(this, new BraintreePaymentResult()
                    {
                        IsSuccess = true
                    });
                }
            }
        }
        /// <summary>
        /// Null device data is not forwarded, so GetDeviceData then completes only through its
        /// timeout.
        /// </summary>
        public class DeviceDataListener : Java.Lang.Object, IDeviceDataListener
        {
            public event EventHandler<string>? OnDataCompleted;

            public void OnCompleted(string p0)
            {
                if (p0 != null)
                {
                    OnDataCompleted?.Invoke(this, p0);
                }
            }
        }
        /// <summary>
        /// Uses one event for both outcomes: OnError passes the error text and OnSuccess passes an
        /// empty string.
        /// </summary>
        public class KountListener : Java.Lang.Object, IKountListener
        {
            public event EventHandler<string>? OnDataCompleted;

            public void OnError(string p0)
            {
                if (p0 != null)
                {
                    OnDataCompleted?.Invoke(this, p0);
                }
            }

            public void OnSuccess()
            {
                OnDataCompleted?.Invoke(this, "");
            }
        }
        /// <summary>
        /// HasError has no field of its own; it is true exactly when Error holds non-empty text.
        /// </summary>
        public class BraintreePaymentResult
        {
            public bool IsCancelled { get; set; }
            public bool IsSuccess { get; set; }

            public string? Error { get; set; }

            public bool HasError => !String.IsNullOrEmpty(Error);

            public string? Response { get; set; }
        }



        #region Notifications

        /// <summary>
        /// A null message yields null data, which SendNotification returns on at once.
        /// </summary>
        public void Receive(NotificationMessage message)
        {
            SendNotification(message?.Value);
        }

        /// <summary>
        /// async void, so every failure is caught and logged here; none reaches the caller.
        /// </summary>
        private async void SendNotification(IDictionary<string, object> data)
        {

            try
            {
                if (data == null)
                    return;

                string title = "";
                string message = "";
                Bitmap? imageBitmap = null;
                // The intent targets this activity with ClearTop. Together with SingleInstance, a
                // tap lands in OnNewIntent of the running activity.
                Intent intent = new Intent(Platform.CurrentActivity, typeof(MainActivity));
                intent.AddFlags(ActivityFlags.ClearTop);

                if (data.ContainsKey("message"))
                {
                    message = data.FirstOrDefault(q => q.Key == "message").Value?.ToString();
                }

                if (data.ContainsKey("image_url"))
                {
                    // Get the image URL from data
                    string? imageUrl = data.FirstOrDefault(q => q.Key == "image_url").Value?.ToString();

                    // Download the image and get a Bitmap object; a failed download, logged there,
                    // leaves the notification plain.
                    try
                    {
                        imageBitmap = await GetImageBitmapFromUrl(imageUrl);
                    }
                    catch (System.Exception)
                    {
                    }

                }

                // The title comes only from extra_json's Title. Without that entry the
                // notification has an empty title.
                if (data.ContainsKey("extra_json"))
                {
                    var notiObj = JsonConvert.DeserializeObject<CheetahNotificationDataExtra>(data["extra_json"].ToString());
                    if (notiObj != null) title = notiObj.Title;
                }
                // Every data entry is copied as a string extra, including extra_json, which
                // OnNewIntent looks for.
                foreach (var key in data.Keys)
                {
                    intent.PutExtra(key, data[key].ToString());
                }

                // One fixed id serves as both the pending-intent request code and the notification
                // id. Each new notification therefore replaces the previous one and reuses the
                // same pending intent.
                int pendingIntentId = 123321;

                // On Android 8 and later the notification is shown only if a channel with this id
                // exists.
                const string channelId = "brasatix_notification";
                // OneShot lets the pending intent fire only once; Immutable keeps its extras from
                // being changed by the launcher; UpdateCurrent gives a pending intent still left
                // from an earlier notification this one's extras.
                var pendingIntent = PendingIntent.GetActivity(Platform.CurrentActivity, pendingIntentId, intent, PendingIntentFlags.Immutable | PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);

                // SetAutoCancel removes the notification once it is tapped.
                var notificationBuilder = new AndroidX.Core.App.NotificationCompat.Builder(Platform.CurrentActivity, channelId)
                        .SetSmallIcon(2131165539)
                        .SetContentTitle(title)
                        .SetContentText(message)
                        .SetAutoCancel(true).SetContentIntent(pendingIntent);

                if (imageBitmap != null)
                {
                    notificationBuilder.SetLargeIcon(imageBitmap);
                }

                notificationManager = (NotificationManager)GetSystemService(NotificationService);
                notificationManager.Notify(pendingIntentId, notificationBuilder.Build());
            }
            catch (System.Exception e)
            {
                DorverenHelper.DorverenDebug($"{e.Message}{Environment.NewLine}{e.StackTrace}", true);
            }
        }

        /// <summary>
        /// Returns null when the download yields no bytes or the bytes do not decode as an image.
        /// Download errors, including an invalid URL rejected by the Uri constructor, are logged
        /// and rethrown to the caller.
        /// </summary>
        private async Task<Bitmap> GetImageBitmapFromUrl(string url)
        {
            try
            {
                Bitmap? imageBitmap = null;
                using (var webClient = new System.Net.WebClient())
                {
                    var imageBytes = await webClient.DownloadDataTaskAsync(new Uri(url));
                    if (imageBytes != null && imageBytes.Length > 0)
                    {
                        imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
                    }
                }
                return imageBitmap;
            }
            catch (System.Exception e)
            {
                DorverenHelper.DorverenDebug(e, true);
                throw;
            }

        }

        /// <summary>
        /// Handles the back button before the default behaviour, closing MAUI popups first.
        /// </summary>
        public class CustomOnBackPressed : AndroidX.Activity.OnBackPressedCallback
        {
            public CustomOnBackPressed(bool enabled) : base(enabled)
            {
            }

            public async override void HandleOnBackPressed()
            {
                try
                {
                    // Pops only the top popup, with animation, on the UI dispatcher. Execution
                    // then continues, so the activity's own back handling still runs after the
                    // pop.
                    if (Mopups.Services.MopupService.Instance.PopupStack.Count > 0)
                    {
                        await Microsoft.Maui.Controls.Application.Current!.Dispatcher.DispatchAsync(async () =>
                        {
                            await Mopups.Services.MopupService.Instance.PopAsync(true);
                        });
                    }

                    // Disabled for the call: the activity's back press goes to the enabled callback
                    // added last, which would be this one again.
                    Enabled = false;
                    try
                    {
                        (Platform.CurrentActivity as MainActivity)?.OnBackPressed();
                    }
                    finally
                    {
                        // The finally re-enables the callback even if OnBackPressed throws, so
                        // later back presses still reach this handler.
                        Enabled = true;
                    }
                }
                catch (System.Exception e)
                {
                    // async void, so errors are logged here instead of escaping to the platform.
                    DorverenHelper.DorverenDebug("HandleOnBackPressed Error: " + e.FullMessage(), true);
                }
            }
        }
        #endregion
    }
}
