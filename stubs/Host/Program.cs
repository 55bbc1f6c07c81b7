// Stands in for Android starting the app, as the launcher does when its icon is tapped: the host
// installs what the platform provides (the UI thread and MAUI Essentials), creates the application
// (MainApplication builds the MauiApp through the real MauiProgram.CreateMauiApp()), creates and
// starts the launcher activity (MainActivity), makes the MAUI window, and then shows it as text and
// takes commands until quit. The ordering server must be running: MainActivity.OnCreate waits for
// a payment token from it.
using System;
using Android.Runtime;
using TalteNor.Host;
using TalteNor.Host.Essentials;

HostDispatcher dispatcher;
try {
	dispatcher = HostEssentials.Install();
} catch (FormatException e) {
	Console.Error.WriteLine(e.Message);
	return 2;
}
using var host = new AppHost(dispatcher);

var application = new TalteNor.Droid.MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
application.OnCreate();

var activity = new TalteNor.Droid.MainActivity();
activity.Attach(application);
activity.PerformCreate(null!);

// MAUI's activity makes the window as it is created; the activity is then resumed.
host.CreateWindow(application);
host.Resume(activity);

Console.Out.WriteLine(AppHost.Help);
return host.Run(Console.In);
