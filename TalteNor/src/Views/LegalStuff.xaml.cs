/*
 * Shows a list of legal links as menu rows and opens the web page for whichever row is tapped,
 * matching the row by its Description text. The constructor fills Items and makes the view its own
 * binding context, so the XAML binds straight to Items. The two header buttons share one pattern:
 * disable, play a short press animation, act, then re-enable. The close button hides the root
 * flyout, and the back button broadcasts a message asking for the Settings popout.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Controls;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel;
using TalteNor.ViewModel.Interfaces;

namespace TalteNor.Views;

public partial class LegalStuff : ContentView, IDisposable
{
    /// <summary>
    /// Items reads and writes its collection through this property, so SetupOptions adds rows to
    /// this default value unless a collection was assigned first.
    /// </summary>
    public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
        propertyName: "Items",
        returnType: typeof(ObservableCollection<UserMenuOption>),
        declaringType: typeof(HelpPage),
        defaultValue: new ObservableCollection<UserMenuOption>(),
        defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Order matters: the XAML is built, the navigation bar is hidden, then rows are filled, and
    /// only then does the view become its own binding context. Any exception is shown in a dialog
    /// rather than thrown, which can leave the view partly built.
    /// </summary>
    public LegalStuff()
    {
        try
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            SetupOptions();

            BindingContext = this;
        }
        catch (Exception e)
        {
            ServiceProvider.GetService<IDialog>().ShowDialog("Error", e);
        }
    }

    public ObservableCollection<UserMenuOption> Items
    {
        get => (ObservableCollection<UserMenuOption>)GetValue(ItemsProperty);
        set => SetValue(ItemsProperty, value);
    }

    private void SetupOptions()
    {
        // Clearing first means a repeat call leaves exactly these seven rows rather than appending
        // duplicates.
        Items.Clear();

        // Each Description string also serves as the key in UserMenuControl_ItemClicked, so
        // renaming a row needs the matching case label changed too.
        Items.Add(new UserMenuOption
        {
            Description = "ACCESSIBILITY",
            ShowImage = true
        });

        Items.Add(new UserMenuOption
        {
            Description = "PRIVACY POLICY",
            ShowImage = true
        });

        Items.Add(new UserMenuOption
        {
            Description = "TERMS AND CONDITIONS",
            ShowImage = true
        });

        Items.Add(new UserMenuOption
        {
            Description = "MORE LEGAL STUFF",
            ShowImage = true
        });
        
        Items.Add(new UserMenuOption
        {
            Description = "REWARDS TERMS AND CONDITIONS",
            ShowImage = true
        });
        
        Items.Add(new UserMenuOption
        {
            Description = "REWARDS FAQ",
            ShowImage = true
        });

        Items.Add(new UserMenuOption
        {
            Description = "NYC HEALTH DEPARTMENT",
            ShowImage = true
        });
    }

    /// <summary>
    /// Disabling the control blocks repeated taps while it scales to half size and back, about 50
    /// ms each way. It is re-enabled on both the normal and the error path.
    /// </summary>
    private async void CloseWindowOnTapped(object sender, TappedEventArgs e)
    {
        try
        {
            closeWindow.IsEnabled = false;

            if (!closeWindow.AnimationIsRunning("ScaleTo"))
            {
                await closeWindow.ScaleTo(0.5, 50, Easing.CubicInOut);
                await closeWindow.ScaleTo(1, 50, Easing.Linear);

                // The flyout is closed only if it is currently open.
                if (App.RootPage.IsPresented)
                {
                    App.RootPage.IsPresented = false;
                }
            }

            closeWindow.IsEnabled = true;
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception);

            closeWindow.IsEnabled = true;
        }
    }

    /// <summary>
    /// This handler does not navigate itself. It only publishes a message, and whatever registered
    /// for PopoutMenuMessage responds to it.
    /// </summary>
    private async void BackButton_OnTapped(object sender, EventArgs e)
    {
        try
        {
            BackButton.IsEnabled = false;

            if (!BackButton.AnimationIsRunning("ScaleTo"))
            {
                await BackButton.ScaleTo(0.5, 50, Easing.CubicInOut);
                await BackButton.ScaleTo(1, 50, Easing.Linear);

                // The default WeakReferenceMessenger delivers the message without this view
                // holding a reference to the handler.
                WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.Settings, false, true)));
            }

            BackButton.IsEnabled = true;
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception);

            BackButton.IsEnabled = true;
        }
    }

    /// <summary>
    /// Clearing the binding context and content releases what the view references. Any failure is
    /// reported in a dialog instead of being thrown.
    /// </summary>
    public async void Dispose()
    {
        try
        {
            this.BindingContext = null;
            this.Content = null;
        }
        catch (Exception exception)
        {
            await ServiceProvider.GetService<IDialog>().ShowDialog("Error", exception);
        }
    }

    /// <summary>
    /// The match uses the sender's Description, not the string argument. A sender that is not a
    /// UserMenuControl, or a description with no case, does nothing.
    /// </summary>
    private async void UserMenuControl_ItemClicked(object sender, string e)
    {
        if (sender is UserMenuControl userMenuControl)
        {
            switch (userMenuControl.Description)
            {
                case "ACCESSIBILITY":
                    // Each case resolves the navigation service again and awaits opening its fixed
                    // address.
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(new Uri("https://www.burgerchain.example/about-us/legal-stuff/accessibility-statement"));
                    break;
                case "PRIVACY POLICY":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(new Uri("https://www.burgerchain.example/about-us/legal-stuff/privacy-policy"));
                    break;
                case "TERMS AND CONDITIONS":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(new Uri("https://www.burgerchain.example/about-us/legal-stuff/terms-and-conditions"));
                    break;
                case "MORE LEGAL STUFF":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(new Uri("https://www.burgerchain.example/about-us/legal-stuff"));
                    break;
                case "REWARDS TERMS AND CONDITIONS":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(new Uri("https://www.burgerchain.example/about-us/legal-stuff/rewards-terms-and-conditions"));
                    break;
                case "REWARDS FAQ":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(new Uri("https://www.burgerchain.example/rewards#faq"));
                    break;
                case "NYC HEALTH DEPARTMENT":
                    await ServiceProvider.GetService<IMobileNavigation>().OpenWebPage(new Uri("https://a816-health.nyc.gov/ABCEatsRestaurants/#!/Search"));
                    break;
            }
        }
    }
}
