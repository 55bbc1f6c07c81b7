/*
 * Shows a settings panel whose menu list depends on whether the user is signed in, and whose
 * location button reflects whether location permission is granted. The constructor gets the
 * settings and authentication view models from the service provider and loads settings. It then
 * builds the menu, checks the location permission and registers for permission-change messages.
 * Later, authentication events rebuild the menu and those messages re-check the permission. Taps
 * animate a button before saving, closing the root page or routing a menu pick by its text, and
 * Dispose detaches the event, messenger registration and bindings.
 */
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using TalteNor.Controls;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace TalteNor.Views;

public partial class SettingsPage : ContentView, IDisposable, IRecipient<LocationPermissionsChanged>
{
    AuthenticationViewModel? _authvm;
    /// <summary>
    /// The default collection is created once for the property, so every SettingsPage that never
    /// assigns Items shares it; BuildMenu clears and refills that same instance in place.
    /// </summary>
    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
        propertyName: nameof(Items),
        returnType: typeof(ObservableCollection<string>),
        declaringType: typeof(SettingsPage),
        defaultValue: new ObservableCollection<string>(),
        defaultBindingMode: BindingMode.OneWay);

    public static readonly BindableProperty LocationServicesEnabledProperty = BindableProperty.Create(
        propertyName: nameof(LocationServicesEnabled),
        returnType: typeof(bool),
        declaringType: typeof(SettingsPage),
        defaultValue: false,
        defaultBindingMode: BindingMode.OneWay);

    private SettingsViewModel? _vm;
    /// <summary>
    /// CheckChanged saves nothing while this is true, and it is only cleared after the constructor
    /// has loaded settings and built the menu.
    /// </summary>
    private bool isLoading = true;
    /// <summary>
    /// Counts taps on the settings label; SettingsLabel_Tapped turns on live debugging when it
    /// reaches nine.
    /// </summary>
    private int debugCounter;
    public SettingsPage()
    {
        try
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            // These two controls bind to the page itself so they can read Items and
            // LocationServicesEnabled, while the rest of the page binds to the settings view
            // model.
            LstItems.BindingContext = this;
            BtnLocation.BindingContext = this;
            _vm = ServiceProvider.GetService<SettingsViewModel>();
            _vm.LoadSettingsCmd.Execute(null);
            _authvm = ServiceProvider.GetService<AuthenticationViewModel>();
            _authvm.AuthenticationChanged += _authvm_AuthenticationChanged;
            BindingContext = _vm;
            BusyContainer.BindingContext = _vm;
            BuildMenu();
            isLoading = false;
            GetLocation();
            // Registration comes last, so if any earlier step throws, the catch below shows a
            // dialog and the page never receives permission-change messages.
            WeakReferenceMessenger.Default.Register<LocationPermissionsChanged>(this);
        }
        catch (Exception e)
        {
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", e, false);
        }
    }

    public ObservableCollection<string> Items
    {
        get { return (ObservableCollection<string>)GetValue(ItemsProperty); }
        set { SetValue(ItemsProperty, value); }
    }

    public bool LocationServicesEnabled
    {
        get { return (bool)GetValue(LocationServicesEnabledProperty); }
        set { SetValue(LocationServicesEnabledProperty, value); }
    }
    private async void GetLocation()
    {
        // Because the method is async void, the property is set only when the permission check
        // finishes, which can be after the caller has moved on.
        LocationServicesEnabled = await new LocationFunctions().HasLocationPermission();
    }

    private async void _authvm_AuthenticationChanged(object sender, AuthenticatedEventArgs e)
    {
        try
        {
            BuildMenu();
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception, false);
        }
    }

    private void BuildMenu()
    {
        // Returns without changes when either view model is missing, for example after Dispose has
        // nulled them.
        if (_vm == null) return;
        if (_authvm == null) return;
        try
        {
            // Clearing first keeps repeated calls from duplicating entries: a signed-in user gets
            // two items, anyone else gets only HELP.
            Items.Clear();
            if (_authvm.IsAuthenticated)
            {
                Items.Add("EDIT ACCOUNT INFO");
            }
            Items.Add("HELP");
        }
        catch (Exception e)
        {
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", e.Message, false);
        }
    }

    private async void CloseWindowOnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            // Disabling the control blocks a second tap during the two 50 ms scale steps, and the
            // running-animation check skips the whole action if one is already in progress.
            closeWindow.IsEnabled = false;

            if (!closeWindow.AnimationIsRunning("ScaleTo"))
            {
                await closeWindow.ScaleTo(0.5, 50, Easing.CubicInOut);
                await closeWindow.ScaleTo(1, 50, Easing.Linear);
                if (App.RootPage.IsPresented)
                    App.RootPage.IsPresented = false;
            }

             closeWindow.IsEnabled = true;
        }
        catch (Exception exception)
        {
            closeWindow.IsEnabled = true;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception, false);
        }
    }

    private async void BackButton_OnTapped(object? sender, EventArgs e)
    {
        try
        {
            BackButton.IsEnabled = false;

            if (!BackButton.AnimationIsRunning("ScaleTo"))
            {
                await BackButton.ScaleTo(0.5, 50, Easing.CubicInOut);
                await BackButton.ScaleTo(1, 50, Easing.Linear);
                // Settings are saved before the message that brings back the user menu popout is
                // sent.
                _vm?.SaveSettings();
                WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.UserMenu, false, true)));
            }

            BackButton.IsEnabled = true;
        }
        catch (Exception exception)
        {
            BackButton.IsEnabled = true;
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception, false);
        }
    }


    public async void Dispose()
    {
        try
        {
            // Undoing the messenger registration and the AuthenticationChanged subscription stops
            // later events from calling into this page after disposal.
            WeakReferenceMessenger.Default.UnregisterAll(this);
            LstItems.BindingContext = null;
            BindingContext = null;
            BusyContainer.BindingContext = null;
            if (_authvm != null)
            {
                _authvm.AuthenticationChanged -= _authvm_AuthenticationChanged;
                _authvm = null;
            }
            _vm = null;
            // This clears the collection in place, which is the shared default instance unless
            // Items was assigned.
            Items.Clear();
            this.Content = null;
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception, false);
        }
    }

    private async void UserMenuControl_OnItemClicked(object? sender, string? e)
    {
        try
        {
            // Cases match the display text added in BuildMenu exactly, so any other text falls
            // through and does nothing.
            switch (e)
            {
                case "EDIT ACCOUNT INFO":
                    App.RootPage.IsPresented = false;
                    await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.AccountPage);
                    break;
                case "NOTIFICATIONS":
                    break;
                case "HELP":
                    WeakReferenceMessenger.Default.Send(
                        new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.Help, false, true)));
                    break;
            }
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception, false);
        }
    }

    private async void CheckChanged(object? sender, bool e)
    {
        try
        {
            // Saving is skipped while the constructor is still loading, so the initial state of
            // the boxes is not written back.
            if (_vm != null)
                if (!isLoading) _vm.SaveSettings();
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception, false);
        }
    }

    private void CheckedTapped_OnTapped(object? sender, TappedEventArgs e)
    {
        // A tap on the row flips the checkbox only when it is the row's first child; any other
        // layout is ignored.
        if (sender is StackLayout stackLayout)
        {
            var checkBox = stackLayout.Children.FirstOrDefault();
            if (checkBox != null)
                if (checkBox is CustomCheckBox)
                {
                    (checkBox as CustomCheckBox)!.IsChecked = !(checkBox as CustomCheckBox)!.IsChecked;
                }

        }
    }

    private async void EnableLocationServices_Clicked(object? sender, EventArgs e)
    {
        var loc = new LocationFunctions();
        await loc.RequestLocationServices(false);
    }

    private void SettingsLabel_Tapped(object? sender, TappedEventArgs e)
    {
        if (_authvm != null)
        {
            debugCounter++;
            // The test is for exactly nine, so the ninth tap enables debugging, later taps change
            // nothing, and the counter is never reset.
            if (debugCounter == 9) _authvm.LiveDebugEnabled = true;
        }
    }

    public void Receive(LocationPermissionsChanged message)
    {
        // Each permission-change message re-runs the permission check and updates
        // LocationServicesEnabled.
        GetLocation();
    }
}
