/*
 * Covers accounts through the membership and authentication sources. It checks that a user exists,
 * and registers and signs in. It changes the password. It checks that a wrong password is refused
 * at login, at password change and at validation.
 */
using SolleVia.Mobile.Data.Model;
using Xunit;

namespace TalteNor.Tests.DataLayer;

[Collection("ordering server")]
public class UserTests(ServerFixture server)
{
    [Fact]
    public async Task Users_register_sign_in_and_change_their_password()
    {
        var membership = server.Membership();
        var auth = server.Authentication();
        // The account does not exist before SignedInUser registers it; afterwards authentication
        // reports that it does.
        Assert.False((await membership.DoesUserExist("pat@example.com")).Result);
        var user = await Steps.SignedInUser(server, "pat@example.com");
        Assert.Equal("Test", user.FirstName);
        Assert.True((await auth.DoesUserExist("pat@example.com")).Result);

        // The membership service doubles the quote in "it's"; the password is still "it's-mine".
        var changed = await membership.UserChangePassword(new ChangePasswordRequest { UserName = "pat@example.com", OldPassword = Steps.Password, NewPassword = "it's-mine" });
        // The message goes with the assertion, so a refused change shows the server's reason.
        Assert.True(changed.Result, changed.Error?.Message);
        // Both login and ValidatePassword accept the new password.
        Assert.True((await auth.Login("pat@example.com", "it's-mine")).IsAuthenticated);
        Assert.False((await auth.ValidatePassword("pat@example.com", "it's-mine")).HasError);
    }

    [Fact]
    public async Task A_refused_password_is_an_error()
    {
        var membership = server.Membership();
        var auth = server.Authentication();
        await Steps.SignedInUser(server, "sam@example.com");

        var login = await auth.Login("sam@example.com", "not-it");
        // A refused login is both marked as an error and not authenticated.
        Assert.True(login.HasError && !login.IsAuthenticated);
        Assert.Contains("not correct", login.Error.Message);
        // A wrong old password makes the password change an error.
        Assert.True((await membership.UserChangePassword(new ChangePasswordRequest { UserName = "sam@example.com", OldPassword = "not-it", NewPassword = "whatever-1" })).HasError);
        Assert.True((await auth.ValidatePassword("sam@example.com", "not-it")).HasError);
    }
}
