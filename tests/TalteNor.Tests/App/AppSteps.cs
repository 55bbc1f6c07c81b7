using Microsoft.Extensions.DependencyInjection;
using TalteNor.Server;
using TalteNor.ViewModel;
using Xunit;

namespace TalteNor.Tests.App;

/// <summary>Steps a user takes through the app, shared by the job tests.</summary>
public static class AppSteps
{
    public const string Evanston = "1630 Sherman Ave";
    public const string StateStreet = "120 N State St";
    public const string Milwaukee = "310 E Wells St";

    /// <summary>From home: the location page, then SELECT CASTLE under the store's address; ends on its menu.</summary>
    public static string ChooseStore(this AppFixture app, string address)
    {
        app.Home();
        app.Tap("Location Finder");
        app.WaitFor(s => s.Contains(address) && s.Contains("SELECT CASTLE"));
        app.Tap("SELECT CASTLE", after: address);
        return app.Through("=== MenuPage ===");
    }

    /// <summary>What the app asks on the way (shown on the screen) and what a user taps to answer it.</summary>
    public static readonly IReadOnlyDictionary<string, string> Answers = new Dictionary<string, string> {
        ["Changing Restaurant"] = "OK", ["Choose Your Crave Time"] = "Yes", ["=== RewardPage ==="] = "NO THANKS", ["=== AlertPage ==="] = "OK",
    };

    /// <summary>
    /// Waits for the page, answering what the app asks on the way: the sack of another store is
    /// cleared, a pickup slot is taken when offered, a reward offered to a signed-in user is declined, and
    /// a loyalty alert is answered. The pickup slot offered is named with the store's time zone after it.
    /// </summary>
    public static string Through(this AppFixture app, string page)
    {
        string screen;
        while (!(screen = app.WaitFor(s => s.Contains(page) && !s.Contains("modal page") || Answers.Keys.Any(s.Contains))).Contains(page) || screen.Contains("modal page")) {
            if (screen.Contains("The next open pick-up time is"))
                Assert.Matches(@"The next open pick-up time is +\w+ \d\d, \d{4} at \d\d:\d\d [AP]M Central (Standard|Daylight) Time\. Want this slot\?", screen);
            app.Tap(Answers.First(a => screen.Contains(a.Key)).Value);
        }
        return screen;
    }

    /// <summary>Signs the demo user in through the login page (Faves asks for it), then goes home.</summary>
    public static void SignIn(this AppFixture app)
    {
        var auth = app.Service<AuthenticationViewModel>();
        app.Home();
        if (auth.IsAuthenticated && auth.CurrentUser.EmailAddress == "demo@taltenor.example")
            return;
        app.SignOut();
        app.Tap("Your favourite orders");
        app.LogIn();
        app.Through("=== FavPage ===");
        app.AnswerAlert();
        app.Home();
    }

    /// <summary>On the way to the login page: the demo user's address and password, then LOGIN.</summary>
    public static void LogIn(this AppFixture app)
    {
        app.WaitFor(s => s.Contains("=== LoginPage ==="));
        app.Type("entry", "demo@taltenor.example", after: "EMAIL ADDRESS");
        app.Type("entry", "demo1234", after: "PASSWORD");
        app.Tap("LOGIN");
    }

    /// <summary>
    /// A loyalty member's unanswered alert pops up a moment after their rewards load (at sign-in, or when
    /// the rewards are first opened): it is answered when it comes within a few seconds. Returns the screen after.
    /// </summary>
    public static string AnswerAlert(this AppFixture app)
    {
        for (var end = DateTime.UtcNow.AddSeconds(3); DateTime.UtcNow < end; Thread.Sleep(200))
            if (app.Screen().Contains("=== AlertPage ==="))
                return app.Tap("OK");
        return app.Screen();
    }

    /// <summary>From the store's menu: a plain item added as it comes. Returns the item's page.</summary>
    public static string AddItem(this AppFixture app, string menu, string item)
    {
        app.Tap(menu);
        app.Tap(item);
        var screen = app.WaitFor(s => s.Contains("ADD TO ORDER"));
        app.Tap("ADD TO ORDER");
        app.Through("=== MenuItemPage ===");
        return screen;
    }

    /// <summary>From the sack: checkout, continue with the pickup time given or else offered; ends on the payment page.</summary>
    public static void ToPayment(this AppFixture app, DateTime? pickup = null)
    {
        app.OpenOrder();
        app.Tap("CHECKOUT");
        app.ContinueToPayment(pickup);
    }

    /// <summary>
    /// On the way to the checkout page: ends there once its view model has set itself up, answering
    /// what the app asks meanwhile (a pickup time whose reservation ran out is taken again).
    /// </summary>
    public static string ToCheckout(this AppFixture app)
    {
        for (var end = DateTime.UtcNow.AddSeconds(30); ; Thread.Sleep(200)) {
            var screen = app.Through("=== CheckoutPage ===");
            if (screen.Contains("CONTINUE") && !app.Service<CheckoutViewModel>().IsBusy || DateTime.UtcNow > end)
                return screen;
        }
    }

    /// <summary>
    /// The first quarter hour at least half an hour ahead at which the seed's hours have the store open for
    /// half an hour more, on the store's clock (as the checkout's date and time fields show it).
    /// </summary>
    public static DateTime OpenPickupTime(this AppFixture app, string address)
    {
        var store = app.Server.Services.GetRequiredService<ServerState>().Seed.Stores.Single(s => s.Store.Address1 == address);
        var time = StoreEndpoints.RoundUp(ServerState.LocalNow(store).AddMinutes(30));
        while (!StoreEndpoints.IsOpen(store, time) || !StoreEndpoints.IsOpen(store, time.AddMinutes(30)))
            time = time.AddMinutes(15);
        return time;
    }

    /// <summary>On the checkout page: types the pickup time into its date and time fields.</summary>
    public static void PickUpAt(this AppFixture app, DateTime time)
    {
        app.Type("date:", time.ToString("M/d/yyyy"));
        app.Type("time:", time.ToString("HH:mm"));
    }

    /// <summary>On the way to the checkout page: continue with the pickup time given or else offered; ends on the payment page.</summary>
    public static void ContinueToPayment(this AppFixture app, DateTime? pickup = null)
    {
        app.ToCheckout();
        if (pickup is { } time)
            app.PickUpAt(time);
        app.Tap("CONTINUE");
        app.Tap("OK", after: "Pickup Time");
        app.WaitFor(s => s.Contains("PAY NOW"));
    }

    /// <summary>Opens the order flyout from the toolbar's sack.</summary>
    public static string OpenOrder(this AppFixture app)
    {
        app.Tap("tap ▸ Grid", after: "Goto Sack");
        return app.WaitFor(s => s.Contains("YOUR ORDER"));
    }

    /// <summary>From home: the user menu of the flyout.</summary>
    public static string OpenUserMenu(this AppFixture app)
    {
        app.Home();
        app.Tap("Slide out menu");
        return app.WaitFor(s => s.Contains("SETTINGS"));
    }

    /// <summary>Signs out through the user menu when signed in; ends at home.</summary>
    public static void SignOut(this AppFixture app)
    {
        if (!app.Service<AuthenticationViewModel>().IsAuthenticated)
            return;
        app.OpenUserMenu();
        app.Tap("LOGOUT");
        app.Tap("YES", after: "dialog");
        app.WaitFor(s => !app.Service<AuthenticationViewModel>().IsAuthenticated);
        app.Home();
    }

    /// <summary>Signed out: the login page from the user menu.</summary>
    public static string OpenLogin(this AppFixture app)
    {
        app.OpenUserMenu();
        app.Tap("LOGIN");
        return app.WaitFor(s => s.Contains("=== LoginPage ==="));
    }

    /// <summary>Signs out, registers a new user through the login page's REGISTER (refused first while I AM OVER 13 is unticked, when over13 is false) and ends signed in as them, at home.</summary>
    public static void Register(this AppFixture app, string email, string password, string first = "Robin", string last = "Roe", string phone = null, bool over13 = true)
    {
        app.SignOut();
        app.OpenLogin();
        app.Tap("REGISTER");
        app.WaitFor(s => s.Contains("=== LoyaltySignUpPage ==="));
        app.Type("entry", email, after: "EMAIL ADDRESS");
        app.Type("entry", email, after: "CONFIRM EMAIL ADDRESS");
        app.Type("entry", password, after: "PASSWORD");
        app.Type("entry", password, after: "CONFIRM PASSWORD");
        app.Tap("picker", after: "SECURITY QUESTION");
        app.Tap("first pet");
        app.Type("entry", "Rex", after: "SECURITY ANSWER");
        app.Type("entry", first, after: "FIRST NAME");
        app.Type("entry", last, after: "LAST NAME");
        if (phone != null)
            app.Type("entry", phone, after: "PHONE NUMBER");
        if (!over13) {
            // Not over 13, the user is refused and nothing is registered until the box is ticked again.
            app.Tap("check box", after: "PHONE CONSENT");
            app.Tap("REGISTER", after: "REMEMBER LOGIN");
            Assert.Contains("13 years of age or older", app.WaitFor(s => s.Contains("dialog")));
            app.Tap("OK", after: "dialog");
            Assert.Null(app.Server.Services.GetRequiredService<ServerState>().FindUser(email));
            app.Tap("check box", after: "PHONE CONSENT");
        }
        app.Tap("REGISTER", after: "REMEMBER LOGIN");
        app.WaitFor(s => app.Service<AuthenticationViewModel>().IsAuthenticated && !s.Contains("LoyaltySignUpPage"));
        app.Home();
    }
}
