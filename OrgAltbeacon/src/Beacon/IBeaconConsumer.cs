/*
 * Declares the managed view of the Java interface org.altbeacon.beacon.BeaconConsumer: an
 * application context, service binding and unbinding, and a connect callback. Each Register
 * attribute pairs a member with its Java name and JNI signature, and names the handler getter in
 * IBeaconConsumerInvoker that serves Java calls.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon
{
    [Register("org/altbeacon/beacon/BeaconConsumer", "", "Org.Altbeacon.Beacon.IBeaconConsumerInvoker")]
    public interface IBeaconConsumer : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Read-only here: only a getter is registered, mapped to Java's getApplicationContext.
        /// </summary>
        Context? ApplicationContext
        {
            [Register("getApplicationContext", "()Landroid/content/Context;", "GetGetApplicationContextHandler:Org.Altbeacon.Beacon.IBeaconConsumerInvoker, AltBeaconBinding")]
            get;
        }

        [Register("bindService", "(Landroid/content/Intent;Landroid/content/ServiceConnection;I)Z", "GetBindService_Landroid_content_Intent_Landroid_content_ServiceConnection_IHandler:Org.Altbeacon.Beacon.IBeaconConsumerInvoker, AltBeaconBinding")]
        bool BindService(Intent? p0, IServiceConnection? p1, int p2);

        [Register("onBeaconServiceConnect", "()V", "GetOnBeaconServiceConnectHandler:Org.Altbeacon.Beacon.IBeaconConsumerInvoker, AltBeaconBinding")]
        void OnBeaconServiceConnect();

        [Register("unbindService", "(Landroid/content/ServiceConnection;)V", "GetUnbindService_Landroid_content_ServiceConnection_Handler:Org.Altbeacon.Beacon.IBeaconConsumerInvoker, AltBeaconBinding")]
        void UnbindService(IServiceConnection? p0);
    }
}
