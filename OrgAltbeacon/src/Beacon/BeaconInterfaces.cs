/*
 * Declares managed interfaces that map onto Java interfaces for beacon data, data notifications,
 * service binding, region monitoring, ranging and data requests. Each Register attribute on a type
 * or member pairs it with a Java name and, for members, a JNI signature. It also names a
 * connector: a handler method on an invoker type in the AltBeaconBinding assembly. The types
 * connect only through their signatures. IBeaconDataFactory.RequestBeaconData and IBeaconData.Sync
 * both take an IBeaconDataNotifier. That notifier's BeaconDataUpdate receives a Beacon, an
 * IBeaconData and a DataProviderException together. No member has a body here, so all behavior
 * comes from whatever Java or managed object implements each interface.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon
{
    /// <summary>
    /// The third Register argument names the invoker class used to wrap a Java object that
    /// implements this interface as a managed IBeaconData.
    /// </summary>
    [Register("org/altbeacon/beacon/BeaconData", "", "Org.Altbeacon.Beacon.IBeaconDataInvoker")]
    public interface IBeaconData : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Read-only: only the getter is registered, against isDirty with signature ()Z, so the
        /// Java side returns a primitive boolean.
        /// </summary>
        bool IsDirty
        {
            [Register("isDirty", "()Z", "GetIsDirtyHandler:Org.Altbeacon.Beacon.IBeaconDataInvoker, AltBeaconBinding")]
            get;
        }

        /// <summary>
        /// Typed as the boxed Java.Lang.Double rather than double to match the java/lang/Double
        /// object in the signatures, so the value is a reference and can be null.
        /// </summary>
        Java.Lang.Double Latitude
        {
            [Register("getLatitude", "()Ljava/lang/Double;", "GetGetLatitudeHandler:Org.Altbeacon.Beacon.IBeaconDataInvoker, AltBeaconBinding")]
            get;
            [Register("setLatitude", "(Ljava/lang/Double;)V", "GetSetLatitude_Ljava_lang_Double_Handler:Org.Altbeacon.Beacon.IBeaconDataInvoker, AltBeaconBinding")]
            set;
        }

        Java.Lang.Double Longitude
        {
            [Register("getLongitude", "()Ljava/lang/Double;", "GetGetLongitudeHandler:Org.Altbeacon.Beacon.IBeaconDataInvoker, AltBeaconBinding")]
            get;
            [Register("setLongitude", "(Ljava/lang/Double;)V", "GetSetLongitude_Ljava_lang_Double_Handler:Org.Altbeacon.Beacon.IBeaconDataInvoker, AltBeaconBinding")]
            set;
        }

        /// <summary>
        /// The signature maps one java String argument to a java String result.
        /// </summary>
        [Register("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler:Org.Altbeacon.Beacon.IBeaconDataInvoker, AltBeaconBinding")]
        string Get(string p0);

        /// <summary>
        /// Takes two java Strings and returns void, per the (Ljava/lang/String;Ljava/lang/String;)V
        /// signature.
        /// </summary>
        [Register("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler:Org.Altbeacon.Beacon.IBeaconDataInvoker, AltBeaconBinding")]
        void Set(string p0, string p1);

        /// <summary>
        /// Takes the notifier as a BeaconDataNotifier reference and returns nothing, so any result
        /// must reach the caller through that notifier.
        /// </summary>
        [Register("sync", "(Lorg/altbeacon/beacon/BeaconDataNotifier;)V", "GetSync_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler:Org.Altbeacon.Beacon.IBeaconDataInvoker, AltBeaconBinding")]
        void Sync(IBeaconDataNotifier p0);
    }

    [Register("org/altbeacon/beacon/BeaconDataNotifier", "", "Org.Altbeacon.Beacon.IBeaconDataNotifierInvoker")]
    public interface IBeaconDataNotifier : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// One callback carries the beacon, its data and a DataProviderException in the same call,
        /// as the three-reference signature shows.
        /// </summary>
        [Register("beaconDataUpdate", "(Lorg/altbeacon/beacon/Beacon;Lorg/altbeacon/beacon/BeaconData;Lorg/altbeacon/beacon/client/DataProviderException;)V", "GetBeaconDataUpdate_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconData_Lorg_altbeacon_beacon_client_DataProviderException_Handler:Org.Altbeacon.Beacon.IBeaconDataNotifierInvoker, AltBeaconBinding")]
        void BeaconDataUpdate(Beacon p0, IBeaconData p1, Org.Altbeacon.Beacon.Client.DataProviderException p2);
    }

    [Register("org/altbeacon/beacon/InternalBeaconConsumer", "", "Org.Altbeacon.Beacon.IInternalBeaconConsumerInvoker")]
    public interface IInternalBeaconConsumer : IJavaObject, IDisposable, IJavaPeerable
    {
        Context ApplicationContext
        {
            [Register("getApplicationContext", "()Landroid/content/Context;", "GetGetApplicationContextHandler:Org.Altbeacon.Beacon.IInternalBeaconConsumerInvoker, AltBeaconBinding")]
            get;
        }

        /// <summary>
        /// The JNI signature (Intent, ServiceConnection, int) returning boolean matches the shape
        /// of Android's Context.bindService, with the int passed through as the flags value.
        /// </summary>
        [Register("bindService", "(Landroid/content/Intent;Landroid/content/ServiceConnection;I)Z", "GetBindService_Landroid_content_Intent_Landroid_content_ServiceConnection_IHandler:Org.Altbeacon.Beacon.IInternalBeaconConsumerInvoker, AltBeaconBinding")]
        bool BindService(Intent p0, IServiceConnection p1, int p2);

        /// <summary>
        /// Takes no arguments and returns void, so an implementer receives no data through this
        /// call.
        /// </summary>
        [Register("onBeaconServiceConnect", "()V", "GetOnBeaconServiceConnectHandler:Org.Altbeacon.Beacon.IInternalBeaconConsumerInvoker, AltBeaconBinding")]
        void OnBeaconServiceConnect();

        [Register("unbindService", "(Landroid/content/ServiceConnection;)V", "GetUnbindService_Landroid_content_ServiceConnection_Handler:Org.Altbeacon.Beacon.IInternalBeaconConsumerInvoker, AltBeaconBinding")]
        void UnbindService(IServiceConnection p0);
    }

    [Register("org/altbeacon/beacon/MonitorNotifier", "", "Org.Altbeacon.Beacon.IMonitorNotifierInvoker")]
    public interface IMonitorNotifier : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("didDetermineStateForRegion", "(ILorg/altbeacon/beacon/Region;)V", "GetDidDetermineStateForRegion_ILorg_altbeacon_beacon_Region_Handler:Org.Altbeacon.Beacon.IMonitorNotifierInvoker, AltBeaconBinding")]
        void DidDetermineStateForRegion(int p0, Region p1);

        [Register("didEnterRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetDidEnterRegion_Lorg_altbeacon_beacon_Region_Handler:Org.Altbeacon.Beacon.IMonitorNotifierInvoker, AltBeaconBinding")]
        void DidEnterRegion(Region p0);

        [Register("didExitRegion", "(Lorg/altbeacon/beacon/Region;)V", "GetDidExitRegion_Lorg_altbeacon_beacon_Region_Handler:Org.Altbeacon.Beacon.IMonitorNotifierInvoker, AltBeaconBinding")]
        void DidExitRegion(Region p0);
    }

    [Register("org/altbeacon/beacon/RangeNotifier", "", "Org.Altbeacon.Beacon.IRangeNotifierInvoker")]
    public interface IRangeNotifier : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The java.util.Collection parameter is surfaced as ICollection&lt;Beacon&gt;, so the
        /// implementer receives the beacons as a managed collection along with the Region.
        /// </summary>
        [Register("didRangeBeaconsInRegion", "(Ljava/util/Collection;Lorg/altbeacon/beacon/Region;)V", "GetDidRangeBeaconsInRegion_Ljava_util_Collection_Lorg_altbeacon_beacon_Region_Handler:Org.Altbeacon.Beacon.IRangeNotifierInvoker, AltBeaconBinding")]
        void DidRangeBeaconsInRegion(ICollection<Beacon> p0, Region p1);
    }
}

namespace Org.Altbeacon.Beacon.Client
{
    /// <summary>
    /// Lives in the Client namespace, but its signature uses the Beacon and BeaconDataNotifier
    /// types declared above.
    /// </summary>
    [Register("org/altbeacon/beacon/client/BeaconDataFactory", "", "Org.Altbeacon.Beacon.Client.IBeaconDataFactoryInvoker")]
    public interface IBeaconDataFactory : IJavaObject, IDisposable, IJavaPeerable
    {
        [Register("requestBeaconData", "(Lorg/altbeacon/beacon/Beacon;Lorg/altbeacon/beacon/BeaconDataNotifier;)V", "GetRequestBeaconData_Lorg_altbeacon_beacon_Beacon_Lorg_altbeacon_beacon_BeaconDataNotifier_Handler:Org.Altbeacon.Beacon.Client.IBeaconDataFactoryInvoker, AltBeaconBinding")]
        void RequestBeaconData(Beacon p0, IBeaconDataNotifier p1);
    }
}
