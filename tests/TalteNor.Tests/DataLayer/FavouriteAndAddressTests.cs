/*
 * Calls the ordering server's favourite and delivery-address endpoints through the data layer and
 * checks their results. The shared `ServerFixture` supplies the data source. The favourites test
 * deletes a seed favourite, so the seed is changed for any later test on this server. The address
 * test uses a new user id, so its lists start empty.
 */
using SolleVia.Mobile.Data;
using SolleVia.Mobile.Data.Model;
using Xunit;

namespace TalteNor.Tests.DataLayer;

[Collection("ordering server")]
public class FavouriteAndAddressTests(ServerFixture server)
{
    /// <summary>The seed's demo user, who has five favourites.</summary>
    private static readonly Guid Demo = Guid.Parse("6f1c2b1e-3d4a-4c8e-9b7a-2a5e8d9c1f01");

    [Fact]
    public async Task Favourites_are_listed_by_store_and_deleted()
    {
        var data = server.Data();
        var page = new PagingInformation { StartIndex = 0, PageSize = 10 };
        Assert.Equal(new[] { 101, 102 }, (await data.LoadFavoriteHeader(Demo)).Results.Select(s => s.OutletCode));
        // Store 101's favourites come back in the order 4, 2, 1.
        Assert.Equal(new[] { 4, 2, 1 }, (await data.LoadHistoryFavorites(Demo, 101, page)).Results.Select(f => f.nlFavoriteCode));

        Assert.True((await data.DeleteFavorite(1, Demo)).Result);
        // A second delete of the same favourite finds nothing and returns false.
        Assert.False((await data.DeleteFavorite(1, Demo)).Result);
        Assert.Equal(new[] { 4, 2 }, (await data.LoadHistoryFavorites(Demo, 101, page)).Results.Select(f => f.nlFavoriteCode));
    }

    [Fact]
    public async Task Delivery_addresses_are_saved_listed_and_deleted()
    {
        var data = server.Data();
        var user = Guid.NewGuid();
        var home = (await data.SaveDeliveryAddress(new WebDeliveryAddress { nlOnlineID = user, tAddress = "1630 Sherman Ave, Evanston" })).Result;
        // A user's first address becomes the default even though the request did not ask for it.
        Assert.True(home.nlAddressNumber > 0 && home.lDefaultAddress);
        var work = (await data.SaveDeliveryAddress(new WebDeliveryAddress { nlOnlineID = user, tAddress = "120 N State St, Chicago", lDefaultAddress = true })).Result;

        var listed = (await data.DeliveryAddresses(user.ToString())).Results;
        // Saving a new default takes the flag from the old one and lists the new default first.
        Assert.Equal(new[] { (work.nlAddressNumber, true), (home.nlAddressNumber, false) }, listed.Select(a => (a.nlAddressNumber, a.lDefaultAddress)));

        Assert.True((await data.DeleteAddress(user.ToString(), home.nlAddressNumber)).Result);
        Assert.Equal(work.nlAddressNumber, (await data.DeliveryAddresses(user.ToString())).Results.Single().nlAddressNumber);
    }
}
