/*
 * Merges .NET AppDomain and Android runtime unhandled exceptions into one static
 * UnhandledException event, hooked once by the static constructor on first use of the class.
 */
using System;

namespace TalteNor.Droid.Services;

public static class MauiExceptions
{
    public static event UnhandledExceptionEventHandler UnhandledException;

    static MauiExceptions()
    {
        AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
        {         
            UnhandledException?.Invoke(sender, args);           
        };

        global::Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) =>
        {
            // Android exceptions are wrapped with IsTerminating set to true.
            UnhandledException?.Invoke(sender, new UnhandledExceptionEventArgs(args.Exception, true));
        };
    }
}
