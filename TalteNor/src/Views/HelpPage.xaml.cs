/*
 * Shows a help view with support contacts, legal links and an optional error-log entry. The
 * constructor looks up a delivery config and a help-info service only when each is registered. It
 * binds the in-app support label to the config and builds the menu from the help service. Tap
 * handlers animate their buttons, close the root flyout or ask for the settings page, and open the
 * email composer, phone dialer, web pages or a log popup. Errors are reported through the dialog
 * service rather than thrown.
 */
using System;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.ApplicationModel.Communication;
using Mopups.Services;
using SolleVia.Mobile.Data.Model;
using TalteNor.Controls;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Views;

public partial class HelpPage : ContentView, IDisposable
{
    /// <summary>
    /// SetupOptions clears and refills this collection in place rather than replacing it, so
    /// anything bound to it sees the changes.
    /// </summary>
    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameof(Items),
        typeof(ObservableCollection<UserMenuOption>), typeof(HelpPage), new ObservableCollection<UserMenuOption>());

    /// <summary>
    /// Stays null when no DeliveryHelper is registered, and then the in-app support tap does
    /// nothing.
    /// </summary>
    private DeliveryConfig? _config;
    /// <summary>
    /// Stays null when no IHelpInfo is registered, and then the menu is left empty and the log
    /// popup shows an empty string.
    /// </summary>
    private IHelpInfo? _help;

    public HelpPage()
    {
        try
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            // Checking registration first means a missing service leaves the field null instead of
            // failing the lookup.
            if (ServiceProvider.IsServiceRegistered<DeliveryHelper>())
            {
                var config = ServiceProvider.GetService<DeliveryHelper>().DeliveryConfig;
                lblInAppNumber.BindingContext = config;
                _config = config;
            }

            if (ServiceProvider.IsServiceRegistered<IHelpInfo>())
            {
                _help = ServiceProvider.GetService<IHelpInfo>();
            }

            // Must run after _help is assigned, because it decides from _help whether the log
            // entry appears.
            SetupOptions();

            // The label keeps the config as its context because a BindingContext set explicitly on
            // a child is not replaced by the inherited one.
            BindingContext = this;
        }
        catch (Exception ex)
        {
            // The view is still created if a step fails, but later steps, such as building the
            // menu, may not have run.
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
        }
    }
    
    public ObservableCollection<UserMenuOption> Items
    {
        get => (ObservableCollection<UserMenuOption>)GetValue(ItemsProperty);
        set => SetValue(ItemsProperty, value);
    }

    private void SetupOptions()
    {
        Items.Clear();
        
        // This is the only entry added here, and only when a log file already exists.
        if (_help != null && _help.LogFileExists())
        {
            Items.Add(new UserMenuOption
            {
                Description = "APPLICATION ERROR LOG",
                ShowImage = true
            });
        }
    }

    private async void CloseWindowOnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            // Disabling the button blocks repeat taps during the animation, and both the normal
            // and error paths enable it again.
            closeWindow.IsEnabled = false;
            // If a scale animation is already running, the tap is ignored, with no animation and
            // no closing.
            if (!closeWindow.AnimationIsRunning("ScaleTo"))
            {
                // The button shrinks to half size over 50 ms, then grows back over 50 ms, before
                // the action runs.
                await closeWindow.ScaleTo(.5, 50, Easing.CubicInOut);
                await closeWindow.ScaleTo(1, 50, Easing.Linear);

                if (App.RootPage.IsPresented)
                {
                    App.RootPage.IsPresented = false;
                }
            }

            closeWindow.IsEnabled = true;
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
            closeWindow.IsEnabled = true;
        }
    }

    private async void BackButton_OnTapped(object sender, EventArgs e)
    {
        try
        {
            BackButton.IsEnabled = false;
            if (!BackButton.AnimationIsRunning("ScaleTo"))
            {
                await BackButton.ScaleTo(.5, 50, Easing.CubicInOut);
                await BackButton.ScaleTo(1, 50, Easing.Linear);

                // Asks any registered PopoutMenuMessage recipients to show the Settings popout.
                WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.Settings)));
            }

            BackButton.IsEnabled = true;
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
            BackButton.IsEnabled = true;
        }
    }

    public async void Dispose()
    {
        try
        {
            // Clearing the context and content releases what the bindings and child views
            // reference.
            BindingContext = null;
            Content = null;
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
        }
    }

    private async void OnEmail_OnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            await Email.ComposeAsync(new EmailMessage
            {
                Subject = "Sample Diner Mobile App Support",
                Body = "",
                To = new List<string>
                {
                    "SUPPORT@SAMPLEDINER.EXAMPLE"
                }
            });
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex);
        }
    }

    private async void PhoneSupport_OnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            // Throwing here routes the problem to the catch block, so the user sees the message in
            // the dialog.
            if (!PhoneDialer.IsSupported)
            {
                throw new Exception("Sorry, your device does not appear to be a support making phone calls");
            }

            PhoneDialer.Open("1-800-555-0100");
        }
        catch (Exception ex)
        {
            // This handler and InAppSupportTapped pass only the message text, while the other
            // handlers pass the whole exception.
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex.Message);
        }
    }

    private async void InAppSupportTapped(object sender, TappedEventArgs e)
    {
        try
        {
            if (_config != null)
            {
                if (!PhoneDialer.IsSupported)
                {
                    throw new Exception("Sorry, your device does not appear to be a support making phone calls");
                }

                // Dials the same config object's SupportNumber that lblInAppNumber displays.
                PhoneDialer.Open(_config.SupportNumber);
            }
        }
        catch (Exception ex)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", ex.Message);
        }
    }

    /// <summary>
    /// The action depends on the tapped control's Description, not on the string argument, and a
    /// description with no matching case does nothing.
    /// </summary>
    private async void UserMenuControl_ItemClicked(object? sender, string e)
    {
        if (sender is UserMenuControl control)
        {
            switch (control.Description)
            {
                case "ACCESSIBILITY":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(
                        new Uri("https://www.samplediner.example/about-us/legal-stuff/accessibility-statement"));
                    break;
                case "PRIVACY POLICY":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(
                        new Uri("https://www.samplediner.example/about-us/legal-stuff/privacy-policy"));
                    break;
                case "TERMS AND CONDITIONS":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(
                        new Uri("https://www.samplediner.example/about-us/legal-stuff/terms-and-conditions"));
                    break;
                case "MORE LEGAL STUFF":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(
                        new Uri("https://www.samplediner.example/about-us/legal-stuff"));
                    break;
                case "APPLICATION ERROR LOG":
                    var popup = new PopupWindow
                    {
                        Header = "Application Error Log",
                        Information = _help?.ErrorLogText() ?? ""
                    };

                    // The popup is pushed with animation through the dispatcher, so it runs on the
                    // UI thread.
                    await Dispatcher.DispatchAsync(async () =>
                    {
                        await MopupService.Instance.PushAsync(popup, true);
                    });
                    break;
            }
        }
    }
}
