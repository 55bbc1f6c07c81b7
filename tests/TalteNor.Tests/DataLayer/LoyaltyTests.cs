/*
 * Follows one member through the loyalty calls. The member registers and signs in on the loyalty
 * side, then closes an order to earn points. A reward is clipped, which spends points, and the
 * clip is cancelled, which refunds them. Each balance is read back through
 * Cheetah_GetLoyaltyMetrics after the call that should change it.
 */
using Xunit;

namespace TalteNor.Tests.DataLayer;

[Collection("ordering server")]
public class LoyaltyTests(ServerFixture server)
{
    [Fact]
    public async Task Members_earn_points_on_closed_orders_and_spend_them_on_rewards()
    {
        var data = server.Data();
        var user = await Steps.SignedInUser(server, "loyal@example.com");
        // Loyalty registration comes before loyalty login; each returns true on success.
        Assert.True((await data.Cheetah_RegisterUser(user, new DateTime(1990, 5, 1), 101, "test device", "1.0", false)).Result);
        Assert.True((await data.Cheetah_LoginUser(user, 101, "device-1", false, "test device", "1.0")).Result);

        // Two combos: 17.98 + 10.25% tax = 19.82, so 190 points, and 50 for the first-order challenge.
        var order = await Steps.NewOrder(data, 101, user);
        await Steps.Add(data, order, 3001, 2);
        Assert.False((await data.CloseOrder(101, order.nlOrderNumber, order.dTradingDate)).HasError);
        Assert.Equal(240, (await data.Cheetah_GetLoyaltyMetrics(user)).Result.Metrics.Points.Balance);
        Assert.Equal(903, (await data.Cheetah_GetLoyaltyChallengeResponses(user)).Results.Single().Challenge.Id);

        var rewards = (await data.Cheetah_GetOffers(user, "mobile_rewards")).Result.OffersList;
        // Only reward 801 is respondable; 802 is listed but cannot be taken.
        Assert.Equal(new[] { (801, true), (802, false) }, rewards.Select(o => (o.Id, o.Respondable)));
        var pie = await data.Cheetah_CreateOfferResponse(user, 801);
        Assert.False(pie.HasError, pie.Error?.Message);
        // Clipping 801 drops the balance from 240 to 90, so that reward costs 150 points.
        Assert.Equal(90, (await data.Cheetah_GetLoyaltyMetrics(user)).Result.Metrics.Points.Balance);
        Assert.True((await data.Cheetah_GetOffers(user, "mobile_rewards")).Result.OffersList.Single(o => o.Id == 801).IsClipped);

        // The cancel takes the response id from the create call as a string.
        Assert.True((await data.Cheetah_CancelOfferResponse(user, pie.Result.Id.ToString())).Result);
        // Cancelling gives the 150 points back, restoring 240.
        Assert.Equal(240, (await data.Cheetah_GetLoyaltyMetrics(user)).Result.Metrics.Points.Balance);
        // A response to the non-respondable 802 is an error, even with enough points.
        Assert.True((await data.Cheetah_CreateOfferResponse(user, 802)).HasError);
    }
}
