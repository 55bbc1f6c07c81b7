using CommunityToolkit.Mvvm.Messaging;
using TalteNor.Interfaces;
using TalteNor.Model;
using TalteNor.ViewModel;

namespace TalteNor.Views;

/// <summary>
/// The user's panel of the flyout (the toolbar's menu icon), bound to the shared
/// AuthenticationViewModel: login or logout, and the settings and legal panels (the settings
/// panel's back arrow returns here). The root page makes it once and keeps it.
/// </summary>
public partial class UserMenuPage : ContentView, IDisposable
{
    public UserMenuPage()
    {
        InitializeComponent();
        BindingContext = ServiceProvider.GetService<AuthenticationViewModel>();
    }

    private async void Login_Clicked(object sender, EventArgs e)
    {
        // Signed in from the menu, the login page goes back where the user was.
        App.AfterLoginGoToPage = MobilePage.NONE;
        await ServiceProvider.GetService<IMobileNavigation>().NavigateTo(MobilePage.LoginPage);
    }

    private void Settings_Clicked(object sender, EventArgs e)
    {
        WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.Settings, false, true)));
    }

    private void Legal_Clicked(object sender, EventArgs e)
    {
        WeakReferenceMessenger.Default.Send(new PopoutMenuMessage(new PopoutMenuOption(PopoutPages.Legal, false, true)));
    }

    public void Dispose()
    {
        BindingContext = null;
    }
}
