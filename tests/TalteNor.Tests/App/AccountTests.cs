/*
 * Tests of the account flows, driven through the one app and ordering server that the "app"
 * collection shares. The flows are registering, a wrong password followed by a remembered sign-in,
 * editing details, changing the password, deleting the account and the forgotten-password email.
 * Each test notes whether someone was signed in, finds screen elements by their text to tap and
 * type, and checks the result on the screen and in the server's own state. Each test then puts
 * sign-in back as it found it.
 */
using Microsoft.Extensions.DependencyInjection;
using TalteNor.Server;
using TalteNor.ViewModel;
using Xunit;

namespace TalteNor.Tests.App;

/// <summary>
/// Joins the collection that holds the single AppFixture, so every test here works on the same
/// running app.
/// </summary>
[Collection("app")]
public class AccountTests
{
    readonly AppFixture app;
    readonly ServerState server;

    public AccountTests(AppFixture app)
    {
        this.app = app;
        // The ordering server's state, read directly to check what the app really saved.
        server = app.Server.Services.GetRequiredService<ServerState>();
    }

    bool SignedIn => app.Service<AuthenticationViewModel>().IsAuthenticated;

    // Sign-in is shared by the app's tests: each test leaves it as it found it (the demo user or no one).
    void Restore(bool signedIn)
    {
        app.SignOut();
        if (signedIn)
            app.SignIn();
    }

    static string NewEmail() => $"u{Guid.NewGuid():N}"[..12] + "@example.com";

    [Fact]
    public void ANewUserRegistersAndIsSignedIn()
    {
        var signedIn = SignedIn;
        var email = NewEmail();
        // With over13 false, Register first checks that the unticked box is refused, then
        // registers.
        app.Register(email, "secret123", "Robin", "Roe", over13: false);

        Assert.Equal("Robin", server.FindUser(email).User.FirstName);
        Assert.True(server.FindUser(email).CheckPassword("secret123"));
        Assert.Contains("Robin Roe", app.OpenUserMenu());
        Restore(signedIn);
    }

    [Fact]
    public void AWrongPasswordIsRefusedAndSigningOutAndInAgainWorks()
    {
        var signedIn = SignedIn;
        app.SignIn();
        app.SignOut();
        // Once signed out, the user menu offers LOGIN.
        Assert.Contains("LOGIN", app.OpenUserMenu());

        app.OpenLogin();
        app.Type("entry", "demo@taltenor.example", after: "EMAIL ADDRESS");
        app.Type("entry", "wrong-password", after: "PASSWORD");
        // The LOGIN button is the first element with that text after the REMEMBER LOGIN line.
        app.Tap("LOGIN", after: "REMEMBER LOGIN");
        Assert.Contains("not correct", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("OK", after: "dialog");
        Assert.False(app.Service<AuthenticationViewModel>().IsAuthenticated);
        Assert.Contains("=== LoginPage ===", app.Screen());

        // The email typed earlier stays in its field, so only the password is typed again; the
        // next line ticks the first check box after it.
        app.Type("entry", "demo1234", after: "PASSWORD");
        app.Tap("check box", after: "PASSWORD");
        app.Tap("LOGIN", after: "REMEMBER LOGIN");
        // Waits on the view model, not on the screen text, until the sign-in completes.
        app.WaitFor(s => app.Service<AuthenticationViewModel>().IsAuthenticated);
        Assert.Contains("Dana Demo", app.OpenUserMenu());
        // REMEMBER LOGIN kept: the device's next start signs the user in.
        Assert.Contains("Dana Demo", app.SecondStart());
        // The demo user is signed in now, which matches a test that started signed in.
        if (!signedIn)
            app.SignOut();
    }

    /// <summary>
    /// Goes through the user menu's SETTINGS, then EDIT ACCOUNT INFO, and returns the account
    /// page's screen.
    /// </summary>
    string OpenAccount()
    {
        app.OpenUserMenu();
        app.Tap("SETTINGS");
        app.Tap("EDIT ACCOUNT INFO");
        return app.WaitFor(s => s.Contains("=== AccountPage ==="));
    }

    [Fact]
    public void TheAccountPageSavesTheUsersDetailsAndChangesThePassword()
    {
        var signedIn = SignedIn;
        var email = NewEmail();
        // The phone is set only here and never edited, so the check after saving shows that the
        // save kept it.
        app.Register(email, "secret123", phone: "(312) 555-0199");
        OpenAccount();
        app.Type("entry", "Robyn", after: "FIRST NAME");
        app.Type("entry", "Roe Foods", after: "COMPANY");
        app.Type("entry", "Evanston", after: "CITY");
        app.Tap("SAVE");
        Assert.Contains("Account Information Saved", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("OK", after: "dialog");
        var user = server.FindUser(email).User;
        Assert.Equal(("Robyn", "Roe Foods", "Evanston", "(312) 555-0199"), (user.FirstName, user.Company, user.City, user.PhoneNumber));
        Assert.Contains("Robyn Roe", app.OpenUserMenu());
        // The password change is on the account page, so the test opens it again.
        OpenAccount();

        app.Type("entry", "secret123", after: "OLD PASSWORD");
        app.Type("entry", "newsecret9", after: "NEW PASSWORD");
        app.Tap("CHANGE PASSWORD", after: "NEW PASSWORD");
        Assert.Contains("Password changed successfully", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("OK", after: "dialog");

        // Signing in with the new password proves the change was stored on the server.
        app.SignOut();
        app.OpenLogin();
        app.Type("entry", email, after: "EMAIL ADDRESS");
        app.Type("entry", "newsecret9", after: "PASSWORD");
        app.Tap("LOGIN", after: "REMEMBER LOGIN");
        app.WaitFor(s => app.Service<AuthenticationViewModel>().IsAuthenticated);
        Assert.Equal(email, app.Service<AuthenticationViewModel>().CurrentUser.Name);
        Restore(signedIn);
    }

    [Fact]
    public void DeletingTheAccountRemovesTheUserAndSignsOut()
    {
        var signedIn = SignedIn;
        var email = NewEmail();
        app.Register(email, "secret123");
        OpenAccount();
        // Deleting asks for the password, then for confirmation; that second OK is the first one
        // after "Delete Account".
        app.Tap("DELETE ACCOUNT");
        app.Type("entry", "secret123", after: "password");
        app.Tap("OK");
        app.WaitFor(s => s.Contains("Are you sure"));
        app.Tap("OK", after: "Delete Account");
        app.WaitFor(s => !app.Service<AuthenticationViewModel>().IsAuthenticated);

        // Once the account is removed, FindUser returns null for its email.
        Assert.Null(server.FindUser(email));
        Restore(signedIn);
    }

    [Fact]
    public void ForgotPasswordSendsTheLoginDetails()
    {
        var signedIn = SignedIn;
        // FORGOT PASSWORD is on the login page, which the user menu offers only when no one is
        // signed in.
        app.SignOut();
        app.OpenLogin();
        app.Tap("FORGOT PASSWORD");
        app.WaitFor(s => s.Contains("=== ForgotPasswordPage ==="));
        app.Type("entry", "demo@taltenor.example", after: "EMAIL ADDRESS");
        app.Tap("SEND");
        Assert.Contains("Your login details have been sent", app.WaitFor(s => s.Contains("dialog")));
        app.Tap("OK", after: "dialog");
        app.WaitFor(s => s.Contains("=== LoginPage ==="));
        Restore(signedIn);
    }
}
