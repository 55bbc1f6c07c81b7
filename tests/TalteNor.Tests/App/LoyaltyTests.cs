/*
 * Drives the app through its rewards screens by tapping labels and waiting on rendered screen
 * text, then checks the outcome against the ordering server's `ServerState`: member points, offer
 * responses, order items and loyalty flags. Each test shares one `AppFixture` through the "app"
 * collection, so the app's sign-in state carries from one test to the next. The first two tests
 * record whether a user was signed in when they start and put that state back at their end. The
 * quests test signs in and leaves the user signed in.
 */
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using TalteNor.Server;
using TalteNor.ViewModel;
using Xunit;

namespace TalteNor.Tests.App;

[Collection("app")]
public class LoyaltyTests
{
    readonly AppFixture app;

    public LoyaltyTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void TheRewardsPagesShowTheMembersPointsAndRewardsAndARewardIsClaimed()
    {
        // Read before `SignIn` so that the last lines can sign out again when no one was signed in
        // at the start.
        var signedIn = app.Service<AuthenticationViewModel>().IsAuthenticated;
        app.SignIn();
        var server = app.Server.Services.GetRequiredService<ServerState>();
        var member = server.Member(app.Service<AuthenticationViewModel>().CurrentUser);
        // Taken before the claim; the check after `USE NOW` reads `Balance` on this same `member`
        // object and expects it to have dropped.
        var points = member.Balance;
        // The rewards tile of the home page shows the member's points.
        app.WaitFor(s => Regex.IsMatch(s, @"WELCOME DANA\n\s+\d+\n"));

        // The free item offered to a new install with a store goes in the sack as a reward line.
        app.Tap("Location Finder");
        app.WaitFor(s => s.Contains(AppSteps.Evanston) && s.Contains("SELECT CASTLE"));
        app.Tap("SELECT CASTLE", after: AppSteps.Evanston);
        // Choosing a store with a sack already open elsewhere first shows a "Changing Restaurant"
        // dialog, which OK confirms; without an open sack the reward page comes straight up.
        var screen = app.WaitFor(s => s.Contains("=== RewardPage ===") || s.Contains("Changing Restaurant"));
        if (!screen.Contains("=== RewardPage ==="))
            app.Tap("OK");
        Assert.Contains("Apple Pie", app.WaitFor(s => s.Contains("=== RewardPage ===")));
        app.Tap("ADD TO ORDER");
        app.WaitFor(s => s.Contains("=== SalesItemPage ===") && s.Contains("Apple Pie"));
        app.Tap("ADD TO ORDER");
        app.WaitFor(s => s.Contains("=== MenuPage ==="));
        // The sack line must show the pie followed by a 0.00 price, so the reward went in free.
        Assert.Matches(@"Apple Pie\n\s+0\.00", app.OpenOrder());
        var order = app.Service<OrderViewModel>().CurrentOrder;
        // On the server, the order carries the line as reward 1, not as a plain sale.
        Assert.Contains(server.Order(order.nlOutletCode, order.nlOrderNumber).Items, i => i.nlRewardId == 1);

        // A reward is ordered from the chosen store (which clears that sack).
        app.ChooseStore(AppSteps.StateStreet);
        app.Home();
        app.Tap("Rewards");
        app.Through("=== RewardsMainPage ===");
        app.WaitFor(s => s.Contains("Free Apple Pie"));
        // The returned screen must list both a reward and an offer, so both sections have loaded.
        screen = app.AnswerAlert();
        Assert.Contains("Free Apple Pie", screen);
        Assert.Contains("Buy one shake, get one free", screen);

        app.Tap("SCAN ID");
        screen = app.WaitFor(s => s.Contains("POINTS"));
        // Prints the balance read before the claim, for example 400 as "400 POINTS"; no points
        // have been spent yet at this step.
        Assert.Contains($"{points} POINTS", screen);
        Assert.Contains(member.CardId, screen);
        app.Tap("X", after: "REWARDS");

        // SEE ALL sorts the rewards by campaign: both are used in the app (MOBILE, the tab it opens on);
        // the top tile shows the first, which the tab's list leaves out. Back returns to the rewards.
        app.Tap("SEE ALL", after: "MY REWARDS");
        screen = app.WaitFor(s => s.Contains("=== RewardAllRewardsPage ===") && s.Contains("Free Burger Combo"));
        // Free Apple Pie must sit in the top tile under MY REWARDS, above the MOBILE tab, matching
        // the comment above.
        Assert.Matches(@"MY REWARDS\n.*Border\n\s+Free Apple Pie\n.*MOBILE", screen);
        app.Tap("Back");
        app.WaitFor(s => s.Contains("=== RewardsMainPage ===") && s.Contains("Free Apple Pie"));

        // SEE ALL offers: each tab's one offer is on its top tile, which opens the offer.
        app.Tap("SEE ALL", after: "OFFERS");
        screen = app.WaitFor(s => s.Contains("=== RewardAllOffersPage ===") && s.Contains("Free fries with any burger"));
        // The tab the offers page opens on lacks the shake offer; tapping IN-STORE must bring it
        // up.
        Assert.DoesNotContain("Buy one shake", screen);
        Assert.Contains("Buy one shake, get one free", app.Tap("IN-STORE"));
        app.Tap("Border", after: "EXCLUSIVE OFFERS");
        app.WaitFor(s => s.Contains("=== OfferPage ===") && s.Contains("Show this at the counter."));
        app.Tap("TERMS AND CONDITIONS");
        Assert.Contains("same size as the one bought", app.WaitFor(s => s.Contains("=== TermsAndConditions ===")));
        app.Tap("OK");
        app.Tap("Back");
        app.WaitFor(s => s.Contains("=== RewardAllOffersPage ==="));
        app.Tap("Back");
        app.WaitFor(s => s.Contains("=== RewardsMainPage ===") && s.Contains("Free Apple Pie"));

        // The first reward, Free Apple Pie, costs 150 points; claiming it opens its item.
        app.Tap("Border", after: "MY REWARDS");
        app.WaitFor(s => s.Contains("Free Apple Pie") && s.Contains("REDEEM"));
        app.Tap("REDEEM");
        app.Tap("USE NOW");
        Assert.Contains("Apple Pie", app.WaitFor(s => s.Contains("=== SalesItemPage ===")));
        // Redeeming takes 150 points, so a balance of 400 must now be 250.
        Assert.Equal(points - 150, member.Balance);
        // The claim is also recorded as a response to offer 801.
        Assert.Contains(member.OfferResponses, r => r.OfferId == 801);
        if (!signedIn)
            app.SignOut();
    }

    [Fact]
    public async Task ANewUserJoinsTheRewardsClubWithTheirBirthDate()
    {
        var signedIn = app.Service<AuthenticationViewModel>().IsAuthenticated;
        var email = $"j{Guid.NewGuid():N}"[..12] + "@example.com";
        app.Register(email, "secret123", "Jo", "Joiner");
        app.Tap("Rewards");
        app.WaitFor(s => s.Contains("=== LoyaltySignUpPage ===") && s.Contains("JOIN REWARDS"));
        // Typed as month/day/year; the server must store May 17, 1990.
        app.Type("date:", "5/17/1990");
        app.Tap("SIGN UP");
        app.Through("=== RewardsMainPage ===");

        app.Tap("SCAN ID");
        var screen = app.WaitFor(s => s.Contains("POINTS"));
        var member = app.Server.Services.GetRequiredService<ServerState>().Member(app.Service<AuthenticationViewModel>().CurrentUser);
        Assert.Equal(new DateTime(1990, 5, 17), member.BirthDate);
        Assert.Contains("0 POINTS", screen);
        Assert.Contains(member.CardId, screen);
        // The server counts them as a member at their next sign-in.
        var login = await new SolleVia.Mobile.Data.AuthenticationDataSourceAsync(app.Url, new DataLayer.ServerFixture.Online()).Login(email, "secret123");
        Assert.True(login.User.Loyalty.lAllowLoyalty);

        app.SignOut();
        if (signedIn)
            app.SignIn();
    }

    [Fact]
    public void TheQuestsPageListsTheMembersQuestsByCategoryWithTheirPoints()
    {
        // Signs in without restoring the earlier state at the end.
        app.SignIn();
        app.Tap("Loyalty rewards");
        app.Through("=== RewardsMainPage ===");
        app.WaitFor(s => s.Contains("Visit three times"));
        app.Tap("SEE ALL", after: "QUESTS");

        var screen = app.WaitFor(s => s.Contains("=== RewardAllQuestsPage ===") && s.Contains("Visit three times"));
        // Each category heading, then one line, then each quest's name and its points, in that
        // order.
        Assert.Matches(@"Big appetite\n.*\n\s+Earn 500 points\n\s+200 POINTS", screen);
        Assert.Matches(@"Getting started\n.*\n\s+Place your first order\n\s+50 POINTS\n.*\n\s+Visit three times\n\s+100 POINTS", screen);
    }
}
