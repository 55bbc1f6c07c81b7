using TalteNor.Views;

namespace TalteNor;

/// <summary>
/// The window and its root page: the flyout root page over App.NavPage, with the splash screen at
/// the bottom of the navigation page. The navigation service pushes the first real page (the
/// home page) over the splash screen.
/// </summary>
public partial class App
{
    public static RootPage RootPage { get; set; }

    protected override Window CreateWindow(IActivationState activationState)
    {
        // NavPage has no page yet, so this push completes at once.
        NavPage.PushAsync(new SplashScreen(), false);
        RootPage = new RootPage(NavPage);
        return new Window(RootPage);
    }
}
