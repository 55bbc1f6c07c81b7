/*
 * Shared helpers that make the app's usual data-layer calls and assert that each succeeded. A
 * failing test therefore stops at the step that went wrong, with the server's error message.
 * SignedInUser uses the fixture's membership and authentication sources. The other helpers take
 * the HttpDataSourceAsync the test already holds.
 */
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using Xunit;

namespace TalteNor.Tests.DataLayer;

/// <summary>Steps the app takes through the data layer, shared by the tests.</summary>
public static class Steps
{
    /// <summary>
    /// Every account made by SignedInUser gets this password. UserTests relies on it as the old
    /// password when changing it.
    /// </summary>
    public const string Password = "secret-1";

    /// <summary>Registers an account and signs in, as the app's registration and sign-in pages do.</summary>
    public static async Task<TalteNorUser> SignedInUser(ServerFixture server, string email)
    {
        // The confirm field repeats the password, so registration fails only for server-side
        // reasons.
        var registered = await server.Membership().RegisterUser(new TalteNorRegistration { UserName = email, Password = Password, ConfirmPassword = Password, FirstName = "Test" });
        Assert.False(registered.HasError, registered.Error?.Message);
        var login = await server.Authentication().Login(email, Password);
        Assert.True(login.IsAuthenticated, login.Error?.Message);
        return login.User;
    }

    public static async Task<OpenOrder> NewOrder(HttpDataSourceAsync data, int outletCode, TalteNorUser user = null)
    {
        // With no user, UserId is an empty string, so the order belongs to no account.
        var result = await data.NewOrderPost(new NewOrderHelper { OutletCode = outletCode, UserId = user?.OnlineID.ToString() ?? "" });
        Assert.False(result.HasError, result.Error?.Message);
        return result.Results.Single();
    }

    public static async Task Add(HttpDataSourceAsync data, OpenOrder order, int plu, int quantity = 1, string modifierMask = "")
    {
        // Nothing is returned; callers read the new lines from order.OpenOrderItems.
        var result = await data.NewOrderItem(order, new NewOrderItemInfo { ItemType = 50, ItemCode = plu, Quantity = quantity, ModifierMask = modifierMask });
        Assert.False(result.HasError, result.Error?.Message);
    }

    public static async Task<OpenOrder> Total(HttpDataSourceAsync data, OpenOrder order)
    {
        // The order's own outlet, number and trading date pick what is totalled. The single order
        // the server sends back carries the net, tax and gross.
        var result = await data.TotalOrder(order.nlOutletCode, order.nlOrderNumber, order.dTradingDate);
        Assert.False(result.HasError, result.Error?.Message);
        return result.Results.Single();
    }
}
