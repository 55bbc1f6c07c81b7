/*
 * Binds the Java Logger interface: five levels named d, e, i, v and w, each with two overloads.
 * One overload takes two strings and a Java Object array. The other takes a Throwable first, then
 * the same two strings and array. The params keyword lets managed callers pass the trailing
 * objects individually, and they arrive as the Object[] in each JNI signature. All methods return
 * void.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Altbeacon.Beacon.Logging
{
    /// <summary>
    /// The connector names ILoggerInvoker in the AltBeaconBinding assembly as the wrapper for Java
    /// objects that implement this interface.
    /// </summary>
    [Register("org/altbeacon/beacon/logging/Logger", "", "Org.Altbeacon.Beacon.Logging.ILoggerInvoker")]
    public interface ILogger : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Maps to d with (String, String, Object[]) and void return; callers may omit the trailing
        /// objects and pass an empty array.
        /// </summary>
        [Register("d", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetD_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void D(string p0, string p1, params Java.Lang.Object[] p2);

        /// <summary>
        /// Same Java name d, told apart by the leading java/lang/Throwable in the signature.
        /// </summary>
        [Register("d", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetD_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void D(Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3);

        /// <summary>
        /// The e pair follows the same two-overload pattern as d.
        /// </summary>
        [Register("e", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetE_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void E(string p0, string p1, params Java.Lang.Object[] p2);

        [Register("e", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetE_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void E(Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3);

        [Register("i", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetI_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void I(string p0, string p1, params Java.Lang.Object[] p2);

        /// <summary>
        /// The i overload that also carries a Throwable.
        /// </summary>
        [Register("i", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetI_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void I(Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3);

        /// <summary>
        /// The v pair repeats the same argument layout under the Java name v.
        /// </summary>
        [Register("v", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetV_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void V(string p0, string p1, params Java.Lang.Object[] p2);

        [Register("v", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetV_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void V(Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3);

        /// <summary>
        /// The w pair completes the set with the same two signatures.
        /// </summary>
        [Register("w", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetW_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void W(string p0, string p1, params Java.Lang.Object[] p2);

        [Register("w", "(Ljava/lang/Throwable;Ljava/lang/String;Ljava/lang/String;[Ljava/lang/Object;)V", "GetW_Ljava_lang_Throwable_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_Object_Handler:Org.Altbeacon.Beacon.Logging.ILoggerInvoker, AltBeaconBinding")]
        void W(Java.Lang.Throwable p0, string p1, string p2, params Java.Lang.Object[] p3);
    }
}
