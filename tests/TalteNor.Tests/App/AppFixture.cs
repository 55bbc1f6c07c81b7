using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using TalteNor.Host;
using TalteNor.Host.Essentials;
using TalteNor.Interfaces;
using TalteNor.Server;
using Xunit;

// The program's device settings (its time zone and locale) are the process's: no test runs beside the app.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalteNor.Tests.App;

/// <summary>
/// The program, started once for the test run as stubs/Host/Program.cs starts it, against the ordering
/// server stand-in started in this process on a free loopback port. One thread is the app's UI thread
/// for the whole run; Do runs work on it and then lets the app settle. MAUI's Application.Current and
/// the Essentials are process-wide, so there is one app per run, shared by the "app" collection.
/// </summary>
public sealed class AppFixture : IAsyncLifetime
{
    readonly ConcurrentQueue<Action> requests = new();
    readonly StringBuilder log = new();
    Thread uiThread;
    HostDispatcher dispatcher;
    volatile bool stopping;

    public WebApplication Server { get; private set; }
    public string Url { get; private set; }
    public AppHost Host { get; private set; }
    public string DeviceFolder { get; private set; }

    /// <summary>The server's billing stand-in: only a test sets it to take payments.</summary>
    public Billing Billing => Server.Services.GetRequiredService<Billing>();

    public async Task InitializeAsync()
    {
        Server = OrderingServer.Build(Array.Empty<string>(), port: 0);
        await Server.StartAsync();
        Url = Server.Urls.Single().TrimEnd('/') + "/";
        // App.DataServiceUrl reads it once, while the app is built.
        Environment.SetEnvironmentVariable("TALTENOR_DATA_URL", Url);
        // The device starts new: its preferences and files in a folder of this run's own.
        DeviceFolder = Directory.CreateTempSubdirectory("taltenor-device-").FullName;
        Environment.SetEnvironmentVariable(HostStorage.Setting, DeviceFolder);

        // What the host and the app print (screens, the host's reports) is kept for the tests.
        var writer = TextWriter.Synchronized(new StringWriter(log));
        Console.SetOut(writer);
        Console.SetError(writer);

        var started = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        uiThread = new Thread(() => {
            try {
                dispatcher = HostEssentials.Install();
                Host = new AppHost(dispatcher);
                var application = new TalteNor.Droid.MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                application.OnCreate();
                var activity = new TalteNor.Droid.MainActivity();
                activity.Attach(application);
                activity.PerformCreate(null!);
                Host.CreateWindow(application);
                Host.Resume(activity);
                Host.Settle();
                started.SetResult();
            } catch (Exception e) {
                started.SetException(e);
                return;
            }
            Loop();
        }) { IsBackground = true, Name = "UI thread" };
        uiThread.Start();
        await started.Task;
        // The splash screen hands over to the home page.
        WaitFor(s => s.Contains("=== HomePage ==="));
    }

    // The UI thread between tests keeps running the app's work (timers, dispatched calls), as Android's looper does.
    void Loop()
    {
        while (!stopping) {
            if (requests.TryDequeue(out var request)) {
                request();
                continue;
            }
            dispatcher.WaitForWork(TimeSpan.FromMilliseconds(250));
            dispatcher.RunPending();
        }
    }

    /// <summary>Runs <paramref name="work"/> on the UI thread, then the app's work until it is idle.</summary>
    public T Do<T>(Func<AppHost, T> work)
    {
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        requests.Enqueue(() => {
            try {
                var result = work(Host);
                Host.Settle();
                done.SetResult(result);
            } catch (Exception e) {
                done.SetException(e);
            }
        });
        dispatcher.Wake();
        if (!done.Task.Wait(TimeSpan.FromSeconds(90)))
            throw new TimeoutException("the UI thread did not finish the work");
        return done.Task.GetAwaiter().GetResult();
    }

    public void Do(Action<AppHost> work) => Do(h => { work(h); return 0; });

    /// <summary>The screen as text, with the numbers commands use.</summary>
    public string Screen() => Do(h => h.Show());

    /// <summary>Runs a host command (tap 3, type 2 TEXT, back); what the host reports for it fails the test.</summary>
    public string Command(string command) => Do(h => {
        var before = Logged().Length;
        h.Execute(command);
        var report = Logged()[before..];
        if (report.Length > 0)
            throw new InvalidOperationException($"\"{command}\": {report}");
        return command;
    });

    /// <summary>
    /// The number of the first element on the screen whose line holds <paramref name="text"/> (after the
    /// first line that holds <paramref name="after"/>, when given).
    /// </summary>
    public int Number(string text, string after = null, string screen = null)
    {
        screen ??= Screen();
        var lines = screen.Split('\n').SkipWhile(l => after != null && !l.Contains(after, StringComparison.OrdinalIgnoreCase));
        foreach (var line in lines) {
            var m = Regex.Match(line, @"^\s*\[(\d+)\]");
            if (m.Success && line.Contains(text, StringComparison.OrdinalIgnoreCase))
                return int.Parse(m.Groups[1].Value);
        }
        throw new InvalidOperationException($"nothing to act on shows \"{text}\"{(after != null ? $" after \"{after}\"" : "")} on the screen:\n{screen}");
    }

    /// <summary>Taps the element whose line holds <paramref name="text"/> (see Number); returns the screen after.</summary>
    public string Tap(string text, string after = null)
    {
        Command($"tap {Number(text, after)}");
        return Screen();
    }

    /// <summary>Types into the text field whose line holds <paramref name="field"/> (see Number).</summary>
    public string Type(string field, string value, string after = null)
    {
        Command($"type {Number(field, after)} {value}");
        return Screen();
    }

    /// <summary>Lets the app work until the screen shows what <paramref name="until"/> looks for (at most 30 s).</summary>
    public string WaitFor(Func<string, bool> until)
    {
        var end = DateTime.UtcNow.AddSeconds(30);
        string screen;
        while (!until(screen = Screen())) {
            if (DateTime.UtcNow > end)
                throw new TimeoutException($"the screen did not come:\n{screen}\n{string.Join("\n", Reports())}");
            Thread.Sleep(200);
        }
        return screen;
    }

    /// <summary>
    /// Starts the program again, as start.sh starts the host, in a process of its own on this device (its
    /// folder) against the same server; answers what the app asks on the way (a reward offered, a loyalty
    /// alert), as Through does, opens the user menu from home and returns that screen.
    /// </summary>
    public string SecondStart()
    {
        // The host's own build, beside this one (the solution builds both).
        var host = AppContext.BaseDirectory.Replace(Path.Combine("tests", "TalteNor.Tests"), Path.Combine("stubs", "Host"));
        var start = new ProcessStartInfo("dotnet", Path.Combine(host, "TalteNor.Host.dll")) {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
        };
        var output = new StringBuilder();
        using var process = Process.Start(start)!;
        process.OutputDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
        process.ErrorDataReceived += (_, e) => { lock (output) output.AppendLine(e.Data); };
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        // The last screen it printed, once it has printed nothing more for a second.
        string Latest()
        {
            var (shown, quiet) = ("", Stopwatch.StartNew());
            while (quiet.Elapsed < TimeSpan.FromSeconds(1)) {
                Thread.Sleep(100);
                lock (output)
                    if (output.Length != shown.Length) {
                        shown = output.ToString();
                        quiet.Restart();
                    }
            }
            return shown[Math.Max(0, shown.LastIndexOf("=== "))..];
        }
        var answers = AppSteps.Answers.Append(KeyValuePair.Create("=== HomePage ===", "Slide out menu")).ToList();
        try {
            for (var end = DateTime.UtcNow.AddSeconds(60); DateTime.UtcNow < end;) {
                var screen = Latest();
                if (screen.Contains("=== PopoutPage") && screen.Contains("SETTINGS"))
                    return screen;
                if (answers.FirstOrDefault(a => screen.Contains(a.Key)).Value is { } answer)
                    process.StandardInput.WriteLine($"tap {Number(answer, screen: screen)}");
            }
            throw new TimeoutException($"the second start did not show the user menu:\n{output}");
        } finally {
            if (!process.HasExited)
                process.StandardInput.WriteLine("quit");
            if (!process.WaitForExit(30000))
                process.Kill(true);
        }
    }

    /// <summary>A service of the app (view models, navigation), from its container.</summary>
    public T Service<T>() => TalteNor.ServiceProvider.GetService<T>();

    /// <summary>Closes dialogs, popups, modals and the flyout and goes back to the home page: each test starts there.</summary>
    public string Home()
    {
        for (var i = 0; i < 8; i++) {
            var home = Do(h => {
                var navigation = TalteNor.App.NavPage.Navigation;
                if (h.Dialogs.Top is { } dialog)
                    (dialog.Cancel ?? dialog.Buttons[0].Tap)();
                else if (Mopups.Services.MopupService.Instance.PopupStack.Count > 0)
                    Mopups.Services.MopupService.Instance.PopAsync(false);
                else if (navigation.ModalStack.Count > 0)
                    navigation.PopModalAsync(false);
                else if (TalteNor.App.RootPage.IsPresented)
                    TalteNor.App.RootPage.IsPresented = false;
                else if (navigation.NavigationStack.LastOrDefault() is TalteNor.Views.HomePage)
                    return true;
                else
                    Service<IMobileNavigation>().GoToMenuOrHome();
                return false;
            });
            if (home)
                return Screen();
        }
        throw new InvalidOperationException($"could not go home:\n{Screen()}");
    }

    /// <summary>The host's reports (unhandled exceptions, failed commands) among what was printed.</summary>
    public IEnumerable<string> Reports() =>
        Regex.Split(Logged(), @"\n(?=\S)").Where(l => l.StartsWith("[host]") || l.StartsWith("[device]"));

    /// <summary>What the host and the app printed so far.</summary>
    public string Logged()
    {
        lock (log)
            return log.ToString();
    }

    public async Task DisposeAsync()
    {
        stopping = true;
        dispatcher?.Wake();
        uiThread?.Join(TimeSpan.FromSeconds(5));
        await Server.StopAsync();
        await Server.DisposeAsync();
        Directory.Delete(DeviceFolder, true);
    }
}

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<AppFixture>
{
}
