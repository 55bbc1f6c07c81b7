using TalteNor.ViewModel;

namespace TalteNor.Tests.App;

/// <summary>Steps a user takes through the app, shared by the job tests.</summary>
public static class AppSteps
{
    public const string Evanston = "1630 Sherman Ave";
    public const string StateStreet = "120 N State St";

    /// <summary>From home: the location page, then SELECT CASTLE under the store's address; ends on its menu.</summary>
    public static string ChooseStore(this AppFixture app, string address)
    {
        app.Home();
        app.Tap("Location Finder");
        app.WaitFor(s => s.Contains(address) && s.Contains("SELECT CASTLE"));
        app.Tap("SELECT CASTLE", after: address);
        // Another store than the order's: the sack is cleared once the user agrees.
        if (app.WaitFor(s => s.Contains("=== MenuPage ===") || s.Contains("Changing Restaurant")).Contains("Changing Restaurant"))
            app.Tap("OK");
        return app.WaitFor(s => s.Contains("=== MenuPage ==="));
    }

    /// <summary>Signs the demo user in through the login page (Faves asks for it), then goes home.</summary>
    public static void SignIn(this AppFixture app)
    {
        app.Home();
        if (app.Service<AuthenticationViewModel>().IsAuthenticated)
            return;
        app.Tap("Faves");
        app.WaitFor(s => s.Contains("=== LoginPage ==="));
        app.Type("entry", "demo@taltenor.example", after: "EMAIL ADDRESS");
        app.Type("entry", "demo1234", after: "PASSWORD");
        app.Tap("LOGIN");
        app.WaitFor(s => s.Contains("=== FavPage ==="));
        app.Home();
    }

    /// <summary>Opens the order flyout from the toolbar's sack.</summary>
    public static string OpenOrder(this AppFixture app)
    {
        app.Tap("tap ▸ Grid", after: "Goto Sack");
        return app.WaitFor(s => s.Contains("YOUR ORDER"));
    }
}
