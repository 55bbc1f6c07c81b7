/*
 * Persists app settings and cached objects on the device through MAUI Preferences, exposing each
 * one as a static property that reads or writes storage on every access. Object-valued properties
 * such as the current order, menus, coupons, outlet and beacon are stored as JSON strings and
 * deserialized anew on each get. Flags, strings, numbers and dates go straight to Preferences,
 * each with its own default. The password alone lives in SecureStorage, and its getter moves any
 * copy still found in Preferences over to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Microsoft.Maui.Storage;

using Newtonsoft.Json;

using TalteNor.Helpers;
using TalteNor.Interfaces;
using TalteNor.Model;

using SolleVia.Mobile.Data.Model;


namespace TalteNor;

public static class Settings
{
    /// <summary>
    /// Storage keys for each value. Renaming a key string leaves data saved under the old key
    /// unreachable, so existing installs would fall back to defaults.
    /// </summary>
    private const string KountInfoKey = "kountInfo_key";
    private const string CarInfoKey         = "carinfo_key";
    private const string CurrentOrderKey    = "currentorder_key";
    private const string MenusKey           = "menus_key";
    private const string AppliedCouponsKey  = "appliedCoupons_key";
    private const string OutletKey          = "outlet_key";
    private const string LastProcessedBeaconKey = "LastProcessedBeacon_key";
    private const string UserNameKey              = "username_key";
    private const string PasswordKey              = "password_key";
    private const string DisableGraphicsKey       = "disablegraphics_key";
    private const string UpdatePhoneNumberKey     = "updatephonenumber_key";
    private const string SaveLoginInformationKey  = "savelogininformation_key";
    private const string AutoLoginKey             = "autologin_key";
    private const string NotificationFirstTimeUseKey = "Notificationfirsttimeuse_key";
    private const string FirstTimeUseKey             = "firsttimeuse_key";
    private const string LocationFirstTimeUseKey     = "locationfirsttimeusekey_key";
    private const string NotificationTokenKey        = "notificationtokene_key";
    private const string DeviceIdKey                 = "deviceId_key";
    private const string ApplicationDeviceIdKey      = "";
    private const string UserAutoLoggedOnKey         = "userautologgedon_key";
    private const string SelectedLoyaltyMenuKey      = "selectedLoyaltyMenu_key";
    private const string TimerExpiresKey             = "TimerExpires_key";
    private const string ProxyServerKey              = "ProxyServer_key";

    /// <summary>
    /// Each get returns a freshly deserialized copy, so changes made to the returned object are not
    /// saved until it is assigned back through the setter.
    /// </summary>
    public static KountInformation KountInfo
    {
        get
        {
            var json = Preferences.Get(KountInfoKey, null);
            // Returns null when nothing was ever stored. Assigning null stores the JSON text
            // "null", which deserializes back to null, so clearing the value round-trips.
            return json == null ? null : JsonConvert.DeserializeObject<KountInformation>(json);
        }
        set
        {
            // The whole object is serialized on every assignment and replaces the previously
            // stored JSON.
            var json = JsonConvert.SerializeObject(value);
            Preferences.Set(KountInfoKey, json);
        }
    }


    public static CarInformation CarInfo                   
    {
        get
        {
            var json = Preferences.Get(CarInfoKey, null);
            return json == null ? null : JsonConvert.DeserializeObject<CarInformation>(json);
        }
        set
        {
            var json = JsonConvert.SerializeObject(value);
            Preferences.Set(CarInfoKey, json);
        }
    }


    /// <summary>
    ///     Current order details data
    /// </summary>
    public static OpenOrder CurrentOrder         
    {
        // Follows the same JSON pattern as KountInfo: a new OpenOrder instance on each read, null
        // when unset.
        get
        {
            var json = Preferences.Get(CurrentOrderKey, null);
            return json == null ? null : JsonConvert.DeserializeObject<OpenOrder>(json);
        }
        set
        {
            var json = JsonConvert.SerializeObject(value);
            Preferences.Set(CurrentOrderKey, json);
        }
    }

    /// <summary>
    ///     WebSalesMenu Items
    /// </summary>          
    public static ObservableCollection<WebSalesMenu> Menus
    {
        get
        {
            var json = Preferences.Get(MenusKey, null);
            // A new collection is built on every read, so handlers attached to a collection
            // returned earlier are not notified when the setter later stores different menus.
            return json == null
                       ? null
                       : JsonConvert.DeserializeObject<ObservableCollection<WebSalesMenu>>(json);
        }
        set
        {
            var json = JsonConvert.SerializeObject(value);
            Preferences.Set(MenusKey, json);
        }
    }

    /// <summary>
    ///     Loyalty Coupons Items
    /// </summary> 
    public static List<ValralioOffer> AppliedCoupons  
    {
        get
        {
            var json = Preferences.Get(AppliedCouponsKey, null);
            // Callers must handle two empty states: null when nothing was saved, and an empty list
            // when an empty list was assigned.
            return json == null
                       ? null
                       : JsonConvert.DeserializeObject<List<ValralioOffer>>(json);
        }
        set
        {
            string json = JsonConvert.SerializeObject(value);
            Preferences.Set(AppliedCouponsKey, json);
        }
    } 
    
    
    /// <summary>
    ///     Outlet selected 
    /// </summary>
    public static StoreLocation Outlet            
    {
        get
        {
            // The outlet is read from its stored JSON on each access, so it reflects the last
            // assignment made anywhere in the app.
            var json = Preferences.Get(OutletKey, null);
            return json == null
                       ? null
                       : JsonConvert.DeserializeObject<StoreLocation>(json);

        }
        set
        {
            var json = JsonConvert.SerializeObject(value);
            Preferences.Set(OutletKey, json);
        }
    }


    public static BeaconInformation LastProcessedBeacon 
    {
        get
        {
            // Same JSON round trip as the other object properties; null when no beacon has been
            // recorded.
            var json = Preferences.Get(LastProcessedBeaconKey, null);
            return json == null 
                       ? null 
                       : JsonConvert.DeserializeObject<BeaconInformation>(json);
        }
        set
        {
            var json = JsonConvert.SerializeObject(value);
            Preferences.Set(LastProcessedBeaconKey, json);
        }
    }
     


    /// <summary>
    /// Default returned by the getter when no user name has been stored.
    /// </summary>
    private static readonly string  _userName                = "";
    public static           string UserName
    {
        get => Preferences.Get(UserNameKey, _userName);
        set => Preferences.Set(UserNameKey, value);
    }


    private static readonly string _password = "";
    public static           string  Password
    {
        get
        {
            // Blocks the calling thread until the SecureStorage read completes; a non-null result
            // is returned directly.
            var stored = SecureStorage.Default.GetAsync(PasswordKey).GetAwaiter().GetResult();
            if (stored != null)
                return stored;

            // When SecureStorage has no value but Preferences does, the value is copied into
            // SecureStorage and removed from Preferences, so this branch runs at most once per
            // stored value and later reads take the first path.
            if (Preferences.ContainsKey(PasswordKey))
            {
                var legacy = Preferences.Get(PasswordKey, _password);
                if (legacy != null)
                    SecureStorage.Default.SetAsync(PasswordKey, legacy).GetAwaiter().GetResult();
                Preferences.Remove(PasswordKey);
                return legacy;
            }

            // Neither store holds a password.
            return _password;
        }
        set
        {
            // Null clears the SecureStorage entry instead of storing a value.
            if (value == null)
                SecureStorage.Default.Remove(PasswordKey);
            else
                SecureStorage.Default.SetAsync(PasswordKey, value).GetAwaiter().GetResult();
            // Removing any Preferences copy on every set keeps the getter's migration branch from
            // bringing back an old password after the value has been cleared with null.
            Preferences.Remove(PasswordKey);
        }
    }

    /// <summary>
    /// Default used by the getter until a value has been stored.
    /// </summary>
    private static readonly bool _disableGraphics = false;
    public static bool DisableGraphics
    {
        get => Preferences.Get(DisableGraphicsKey, _disableGraphics);
        set => Preferences.Set(DisableGraphicsKey, value);
    }
    
    
    private static readonly bool _updatePhoneNumber = false;
    public static bool UpdatePhoneNumber
    {
        get => Preferences.Get(UpdatePhoneNumberKey, _updatePhoneNumber);
        set => Preferences.Set(UpdatePhoneNumberKey, value);
    }


    private static readonly bool _saveLoginInformation = false;
    public static bool SaveLoginInformation
    {
        get => Preferences.Get(SaveLoginInformationKey, _saveLoginInformation);
        set => Preferences.Set(SaveLoginInformationKey, value);
    }


    private static readonly bool _autoLogin = false;
    public static bool AutoLogin
    {
        get => Preferences.Get(AutoLoginKey, _autoLogin);
        set => Preferences.Set(AutoLoginKey, value);
    }
    

    /// <summary>
    /// The first-time-use flags default to true, so they read as true until something explicitly
    /// stores false.
    /// </summary>
    private static readonly bool _notificationFirstTimeUseKey = true;
    public static bool NotificationFirstTimeUse
    {
        get => Preferences.Get(NotificationFirstTimeUseKey, _notificationFirstTimeUseKey);
        set => Preferences.Set(NotificationFirstTimeUseKey, value);
    }


    private static readonly bool _firstTimeUse = true;
    public static bool FirstTimeUse
    {
        get => Preferences.Get(FirstTimeUseKey, _firstTimeUse);
        set => Preferences.Set(FirstTimeUseKey, value);
    }
    
    
    private static readonly bool _locationFirstTimeUse = true;
    public static bool LocationFirstTimeUse
    {
        get => Preferences.Get(LocationFirstTimeUseKey, _locationFirstTimeUse);
        set => Preferences.Set(LocationFirstTimeUseKey, value);
    }


    /// <summary>
    /// Default returned when no notification token has been stored.
    /// </summary>
    private static readonly string  _notificationToken       = "";
    public static           string NotificationToken
    {
        get => Preferences.Get(NotificationTokenKey, _notificationToken);
        set => Preferences.Set(NotificationTokenKey, value);
    }


    /// <summary>
    /// Default returned when no device id has been stored.
    /// </summary>
    private static readonly string _deviceId = "";
    public static           string  DeviceId
    {
        get => Preferences.Get(DeviceIdKey, _deviceId);
        set => Preferences.Set(DeviceIdKey, value);
    }

    private static readonly string _applicationDeviceId = "";
    public static           string  ApplicationDeviceId
    {
        get => Preferences.Get("", _applicationDeviceId);
        set => Preferences.Set("", value);
    }

    /// <summary>
    /// Defaults to false until a value has been stored.
    /// </summary>
    private static readonly bool _userAutoLoggedOn = false;
    public static           bool UserAutoLoggedOn
    {
        get => Preferences.Get(UserAutoLoggedOnKey, _userAutoLoggedOn);
        set => Preferences.Set(UserAutoLoggedOnKey, value);
    }
    
    
    /// <summary>
    /// Default selection index when none has been stored.
    /// </summary>
    private static readonly int _selectedLoyaltyMenu = 0;
    public static int SelectedLoyaltyMenu
    {
        get => Preferences.Get(SelectedLoyaltyMenuKey, _selectedLoyaltyMenu);
        set => Preferences.Set(SelectedLoyaltyMenuKey, value);
    }
    

    /// <summary>
    /// Evaluated once, when the class is first initialized, so with nothing stored the getter
    /// returns that fixed moment rather than the current time. For example, if the class loads at
    /// 10:00 and is read at 10:30, the result is 10:00.
    /// </summary>
    private static readonly DateTime _timerExpires = DateTime.Now;
    public static DateTime TimerExpires
    {
        get => Preferences.Get(TimerExpiresKey, _timerExpires);
        set => Preferences.Set(TimerExpiresKey, value);
    }


    /// <summary>
    /// Default returned when no proxy server has been stored.
    /// </summary>
    private static readonly string _proxyServer = "";
    public static string ProxyServer
    {
        get => Preferences.Get(ProxyServerKey, _proxyServer);
        set => Preferences.Set(ProxyServerKey, value);
    }
}
