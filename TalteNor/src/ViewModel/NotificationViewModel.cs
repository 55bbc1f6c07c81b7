/*
 * Wires push notifications to the app's loyalty features: it asks for notification permission,
 * registers with Firebase once, and sends the device token to the CheetahService when it is new or
 * changed. The constructor subscribes to three Firebase events. A refreshed token goes to
 * UpdateDeviceNotification. A received notification is tracked as delivered and then broadcast. An
 * opened notification may log the user in, is tracked as clicked, and forwards an offer id to the
 * rewards view model.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Newtonsoft.Json;
using TalteNor.CheetahLoyalty.Model;
using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Services.TalteNor.Services;
using SolleVia.Mobile.Data;
using TalteNor.ViewModel.Interfaces;
using Plugin.FirebasePushNotifications;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace TalteNor.ViewModel
{
    public class NotificationViewModel : MobileViewModelBase
    {
        #region Const
        public string Token { get; set; }
        /// <summary>
        /// Set only after a successful registration, so RegisterForNotifications does its work at
        /// most once per instance.
        /// </summary>
        private bool _isRegisteredForNotification;

        IDialog _dialogService;
        IDataSource _dataService;
        IFirebasePushNotification _firebase;
        INotificationPermissions _notificationPermissions;
        IHelpInfo _helpInfo;
        private readonly CheetahService _cheetahService;
        #endregion

        #region Constructor
        public NotificationViewModel(IDialog dialog, IDataSource datasource, IFirebasePushNotification firebase, INotificationPermissions notificationPermissions, IHelpInfo helpinfo, CheetahService cheetahService)
        {
            _dialogService = dialog;
            _dataService = datasource;
            _firebase = firebase;
            _notificationPermissions = notificationPermissions;
            _cheetahService = cheetahService;

            // The handlers are attached at construction, so a token refresh can call
            // UpdateDeviceNotification before any permission check has run.
            _firebase.TokenRefreshed += _firebase_TokenRefreshed;
            _firebase.NotificationReceived += _firebase_NotificationReceived;
            _firebase.NotificationOpened += _firebase_NotificationOpened;

            _helpInfo = helpinfo;
        }
        #endregion

        /// <summary>
        /// Requests permission only when the status is not already Authorized.
        /// RegisterForNotifications reads the status again itself, so a denied request just leaves
        /// registration skipped. Any exception is shown to the user in an error dialog.
        /// </summary>
        public async Task CheckNotificationPermission(bool promptForPermissionIfNotAllowed = false)
        {
            try
            {
                await Task.CompletedTask;

                var status = await _notificationPermissions.GetAuthorizationStatusAsync();
                if (status != Plugin.FirebasePushNotifications.Model.AuthorizationStatus.Authorized)
                {
                    await _notificationPermissions.RequestPermissionAsync();
                    status = await _notificationPermissions.GetAuthorizationStatusAsync();
                }

                await RegisterForNotifications();
            }
            catch (Exception ex) { await _dialogService.ShowDialog("Error", ex.Message, false); }
        }

        public async Task RegisterForNotifications()
        {
            try
            {
                var status = await _notificationPermissions.GetAuthorizationStatusAsync();
                // Both conditions are needed: an instance that is already registered, or that
                // lacks authorization, returns without doing anything.
                if (!_isRegisteredForNotification && status == Plugin.FirebasePushNotifications.Model.AuthorizationStatus.Authorized)
                {
                    _firebase.SubscribeTopic("sampleburger_notification");

                    // Push registration is marshalled to the UI thread and awaited before the
                    // token is read on the next line.
                    await MainThread.InvokeOnMainThreadAsync(async () =>                     
                    {
                        await _firebase.RegisterForPushNotificationsAsync();
                    });
                    Token = _firebase.Token;
                    DorverenHelper.DorverenDebug("Firebase Token Received. " + (_firebase?.Token), true);
                    _isRegisteredForNotification = true;
                }
            }
            catch (Exception ex) { await _dialogService.ShowDialog("Error", ex.Message, false); }
        }

        /// <summary>
        /// The default "NONE" means the caller has no token, so the stored Token is used, or the
        /// APNS token on iOS when that is present. A caller that passes null does not get this
        /// fallback. Every exception is logged and swallowed, so callers never see a failure.
        /// </summary>
        public async Task UpdateDeviceNotification(string token = "NONE")
        {
            try
            {
                var helpInfo = _helpInfo;
                // Without these dependencies the method returns quietly with nothing logged.
                if (_cheetahService == null || helpInfo == null)
                    return;

                string device = helpInfo.GetDeviceId();

                if (token == "NONE")
                {
                    token = Token;
                    if (DeviceInfo.Platform == DevicePlatform.iOS && !string.IsNullOrEmpty(helpInfo.APNSToken))
                        token = helpInfo.APNSToken;
                }

                // Duplicate suppression is bypassed on the first launch of a new app version and
                // while a debugger is attached, so the token is re-sent in those cases.
                if (!VersionTracking.IsFirstLaunchForCurrentVersion && !Debugger.IsAttached)
                {
                    // For example, with Settings holding token "abc" for the same device id, a
                    // second call with "abc" returns here without calling the service.
                    if (string.IsNullOrEmpty(token) || (Settings.NotificationToken == token && Settings.DeviceId == device))
                        return;
                }

                // Registration happens only with a logged-in service and a non-empty token.
                // Otherwise the method ends without saving anything.
                if (_cheetahService.IsLoggedIn && !string.IsNullOrEmpty(token))
                {
                    var retval = await _cheetahService.RegisterDevice(device, token);
                    if (retval.HasError)
                    {
                        DorverenHelper.DorverenDebug("Error Registring Device With Cheetah. " + retval.Error?.FullMessage(), true);
                        // The rethrown error is caught and logged below. Settings stay unchanged,
                        // so the next call retries the registration.
                        throw retval.Error;
                    }

                    // The token and device id are persisted only after a successful registration,
                    // because they drive the duplicate check above.
                    Settings.NotificationToken = token;
                    Settings.DeviceId = device;
                    DorverenHelper.DorverenDebug("Device Id:" + device + ", Token " + token, true);
                }
            }
            catch (Exception ex)
            {
                DorverenHelper.DorverenDebug("Notification Device Update Error: " + ex.Message, true);
            }
        }

        private void _firebase_NotificationOpened(object sender, Plugin.FirebasePushNotifications.FirebasePushNotificationResponseEventArgs e)
        {
            // mainthread
            Microsoft.Maui.Controls.Application.Current.Dispatcher.Dispatch(async () =>
            {
                try
                {
                    // Services are resolved from the container on each open rather than held in
                    // fields. The local _cheetahService shadows the field of the same name.
                    var _settingsVm = ServiceProvider.GetService<SettingsViewModel>();
                    var _authService = ServiceProvider.GetService<AuthenticationViewModel>();
                    var _orderVm = ServiceProvider.GetService<OrderViewModel>();
                    var _cheetahService = ServiceProvider.GetService<CheetahService>();
                    // An automatic login is tried only when the user is not authenticated and
                    // settings hold auto-login together with a saved user name and password.
                    if (_authService != null && !_authService.IsAuthenticated && _settingsVm != null)
                    {                       
                        if (_settingsVm.AutoLogin && !string.IsNullOrEmpty(_settingsVm.UserName) && !string.IsNullOrEmpty(_settingsVm.Password))
                        {
                            //CRM Auth
                            await _authService.Login(_authService.UserName, _authService.Password);
                        }
                    }

                    //Cheetah Login
                    if (_authService.CurrentUser?.Loyalty != null && _authService.CurrentUser.Loyalty.lAllowLoyalty && !_cheetahService.IsLoggedIn)
                    {
                        // A failed loyalty login throws, which skips the click tracking and offer
                        // handling below.
                        var retval = await _cheetahService.LoginUser(_authService.CurrentUser, _orderVm.CurrentStore.OutletCode, Microsoft.Maui.Devices.DeviceInfo.Current.Name ?? "", Microsoft.Maui.ApplicationModel.AppInfo.Current.VersionString);
                        if (retval.HasError)
                            throw retval.Error; ;
                    }

                    // Cheetah Notification Tracking
                    try
                    {
                        // The payload dictionary is read directly. The click is tracked only for
                        // an authenticated user when a message_response_id key is present.
                        if (_authService.IsAuthenticated && _authService.CurrentUser != null && ((IDictionary<string, object>)e.Data).ContainsKey("message_response_id"))
                        {
                            string messageId = ((IDictionary<string, object>)e.Data)["message_response_id"].ToString();
                            if (!string.IsNullOrEmpty(messageId))
                                await _dataService.Cheetah_NotificationTracking(_authService.CurrentUser, messageId, NotificationAction.Clicked);
                        }
                    }
                    catch { }

                    // The offer data comes from the extra_json key as JSON. A missing key or an
                    // OfferId of 0 raises an exception that is logged, while a null
                    // deserialization result does nothing.
                    if (((IDictionary<string, object>)e.Data).ContainsKey("extra_json"))
                    {
                        CheetahNotificationDataExtra extraData = JsonConvert.DeserializeObject<CheetahNotificationDataExtra>(((IDictionary<string, object>)e.Data)["extra_json"].ToString());
                        if (extraData != null)
                        {
                            if (extraData.OfferId == 0)
                                throw new Exception("Notification Clicked but offer Id = 0");

                            ServiceProvider.GetService<RewardsViewModel>().ProcessNotificationOffer(extraData.OfferId, -1);                           
                        }
                    }
                    else
                        throw new Exception("Notification Clicked but no offer Id in message");
                }
                catch (Exception ex)
                {
                    DorverenHelper.DorverenDebug("Notification Clicked Error: " + ex.Message, true);
                }
            });
        }

        /// <summary>
        /// An async void event handler: tracking failures are ignored by the inner catch, so the
        /// broadcast below still happens.
        /// </summary>
        private async void _firebase_NotificationReceived(object sender, FirebasePushNotificationDataEventArgs e)
        {                        
            if (e != null)
            {
                // Cheetah Notification Tracking
                var _authService = ServiceProvider.GetService<AuthenticationViewModel>();
                try
                {
                    if (_authService.IsAuthenticated && _authService.CurrentUser != null && ((IDictionary<string, object>)e.Data).ContainsKey("message_response_id"))
                    {
                        string messageId = ((IDictionary<string, object>)e.Data)["message_response_id"].ToString();
                        if (!string.IsNullOrEmpty(messageId))
                            await _dataService.Cheetah_NotificationTracking(_authService.CurrentUser, messageId, NotificationAction.Delivered);
                    }
                }
                catch { }

                // Any recipient registered with the weak-reference messenger gets the raw payload,
                // whether or not the tracking call succeeded.
                WeakReferenceMessenger.Default.Send(new NotificationMessage(e.Data));
            }                            
        }

        private async void _firebase_TokenRefreshed(object sender, FirebasePushNotificationTokenEventArgs e)
        {           
            DorverenHelper.DorverenDebug("Firebase Token Received. " + e?.Token, true);

            // A null event argument passes a null token, which skips the "NONE" fallback. A null
            // token is then never registered with the service.
            await UpdateDeviceNotification(e?.Token);
        }
    }
}
