/*
 * Shows the debug and crash logs held by the shared OrderViewModel, and lets the user switch
 * between them, clear them, email them, and set or clear a stored proxy server address. The page
 * registers with the weak-reference messenger for DebugMessage, and each message it receives
 * scrolls the view to its end. Dispose undoes that registration and detaches the page's content.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Microsoft.Maui.Storage;
using TalteNor.Interfaces;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using static TalteNor.Interfaces.ILogging;

namespace TalteNor.Views;

public partial class DebugPage : MyBasePage, IDisposable, IRecipient<DebugMessage>
{

    public DebugPage()
    {
        try
        {
            InitializeComponent();

            On<iOS>().SetUseSafeArea(true);
            On<iOS>().SetLargeTitleDisplay(LargeTitleDisplayMode.Always);
            Microsoft.Maui.Controls.NavigationPage.SetHasNavigationBar(this, false);

            NowToolbar.ShowBackOption = true;
            NowToolbar.ShowLocationOption = false;
            NowToolbar.ShowMenuOption = true;
            NowToolbar.ShowOrderOption = false;
            NowToolbar.ShowRewardOption = false;

            // The buttons below read and clear the same OrderViewModel, so their changes show up
            // through this binding.
            scrollView.BindingContext = ServiceProvider.GetService<OrderViewModel>();

            // This registers for DebugMessage through the IRecipient interface, so Receive runs
            // for each message sent. Dispose removes the registration.
            WeakReferenceMessenger.Default.Register(this);

            ToolbarItems.Clear();

            // The text box starts out filled with the proxy address saved earlier.
            txtProxy.Text = Settings.ProxyServer;

            Focus();
        }
        catch (Exception ex)
        {
        }
    }


    protected override async void OnAppearing()
    {
        // Because the method is async void, it returns to its caller at this await, and
        // base.OnAppearing runs about half a second later.
        await Task.Delay(500);
        base.OnAppearing();
    }

    public void Dispose()
    {
        try
        {
            // Unregistering before clearing Content means no later message can queue a scroll on a
            // page that has no content.
            WeakReferenceMessenger.Default.UnregisterAll(this);
            BindingContext = null;
            Content = null;
        }
        catch (Exception ex)
        {
        }
    }


    protected override bool OnBackButtonPressed()
    {
        try
        {
            // Returning true marks the back press as handled, so only IMobileNavigation navigates.
            // It returns true even when GoBack throws.
            ServiceProvider.GetService<IMobileNavigation>().GoBack();
            return true;
        }
        catch (Exception ex)
        {
            return true;
        }
    }


    private async void Button_Clicked(object sender, EventArgs e)
    {
        try
        {
            var dialog = ServiceProvider.GetService<IDialog>();
            // If the user cancels, neither log is cleared.
            if (!await dialog.ShowDialog("Clear Log", "Are you sure you wish to delete the log ?", true))
                return;

            // The button's text records which log is on screen: "VIEW DEBUG LOG" means the crash
            // log is shown, so the visible log is the one cleared. The stored crash report is
            // deleted only when an ILogging service is registered.
            if (btnCrash.Text == "VIEW DEBUG LOG")
            {
                if (ServiceProvider.IsServiceRegistered<ILogging>())
                    ServiceProvider.GetService<ILogging>().DeleteCrashReport();
                ServiceProvider.GetService<OrderViewModel>().CrashLog = "";
            }
            else
                ServiceProvider.GetService<OrderViewModel>().DebugErrors = "";
        }
        catch
        {
        }
    }

    private void Button_Clicked_1(object sender, EventArgs e)
    {
        // Each switch to the crash view reloads the report from ILogging, so it shows the latest
        // saved contents.
        if (btnCrash.Text == "VIEW CRASH LOG")
        {
            btnCrash.Text = "VIEW DEBUG LOG";
            if (ServiceProvider.IsServiceRegistered<ILogging>())
            {
                var logger = ServiceProvider.GetService<ILogging>();
                ServiceProvider.GetService<OrderViewModel>().CrashLog = logger.LoadCrashReport();
            }
            lblCrash.IsVisible = true;
            lblDebug.IsVisible = false;
        }
        else
        {
            btnCrash.Text = "VIEW CRASH LOG";
            lblCrash.IsVisible = false;
            lblDebug.IsVisible = true;
        }
    }

    private async void Button_Clicked_2(object sender, EventArgs e)
    {
        try
        {
            var service = ServiceProvider.GetService<OrderViewModel>();
            var message = new Microsoft.Maui.ApplicationModel.Communication.EmailMessage
            {
                Subject = "Contoso Application Debug",
                Body = $"Attached are the current debug and crash logs."
            };

            // A log is attached only when it is non-empty; otherwise a note is added to the body.
            // If both logs are empty, the email has no attachments and two extra body lines.
            if (!string.IsNullOrEmpty(service.DebugErrors))
            {
                var file1 = Path.Combine(FileSystem.CacheDirectory, "Debug.log");
                // WriteAllText replaces any file left by an earlier send.
                File.WriteAllText(file1, service.DebugErrors);
                message.Attachments.Add(new Microsoft.Maui.ApplicationModel.Communication.EmailAttachment(file1));
            }
            else
                message.Body += Environment.NewLine + "No Debug Log Available";

            if (!string.IsNullOrEmpty(service.CrashLog))
            {
                var file2 = Path.Combine(FileSystem.CacheDirectory, "Crash.log");
                File.WriteAllText(file2, service.CrashLog);
                message.Attachments.Add(new Microsoft.Maui.ApplicationModel.Communication.EmailAttachment(file2));
            }
            else
                message.Body += Environment.NewLine + "No Crash Log Available";

            await Microsoft.Maui.ApplicationModel.Communication.Email.ComposeAsync(message);

        }
        catch (Exception ex)
        {
            // Any failure, including the mail composer failing to open, is shown in an error
            // dialog.
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
        }

    }

    private void btnClearProxy_Clicked(object sender, EventArgs e)
    {
        // The empty string is stored as the cleared setting. The DebugMessage sent next also
        // reaches this page's Receive.
        Settings.ProxyServer = "";
        txtProxy.Text = "";
        var webService = ServiceProvider.GetService<SolleVia.Mobile.Data.INetworkConnection>();
        WeakReferenceMessenger.Default.Send(new DebugMessage("Proxy Server Cleared"));
    }

    private async void btnSetProxy_Clicked(object sender, EventArgs e)
    {
        try
        {
            // An empty address raises an exception that the catch shows as a dialog, and the
            // stored setting is left unchanged.
            if (string.IsNullOrEmpty(txtProxy.Text))
                throw new Exception("You must provide a proxy server address");

            // The address is saved before it is parsed, so a value the Uri constructor rejects is
            // already stored when the error dialog appears.
            Settings.ProxyServer = txtProxy.Text;
            var proxy = new WebProxy();
            proxy.Address = new Uri(Settings.ProxyServer);
            proxy.BypassProxyOnLocal = false;
            proxy.UseDefaultCredentials = false;

            var webService = ServiceProvider.GetService<SolleVia.Mobile.Data.INetworkConnection>();
            WeakReferenceMessenger.Default.Send(new DebugMessage("Proxy Server Set to " + Settings.ProxyServer));
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
        }
    }

    public void Receive(DebugMessage message)
    {
        // Messenger delivers each message on the sender's thread, so the scroll is dispatched to
        // the page's UI thread, where it moves to the txtEnd element.
        Dispatcher.Dispatch(async () => { await this.scrollView.ScrollToAsync(this.txtEnd, ScrollToPosition.End, true); });
    }

}
