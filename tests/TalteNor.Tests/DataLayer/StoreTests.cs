/*
 * Checks store lookups against the shared server. It covers stores ordered by distance from a
 * point and a single store by code. It checks closed times against opening hours, and the capacity
 * calendar and booking for store 101. It also checks the error for a store that does not exist.
 */
using SolleVia.Mobile.Data.Model;
using Xunit;

namespace TalteNor.Tests.DataLayer;

[Collection("ordering server")]
public class StoreTests(ServerFixture server)
{
    [Fact]
    public async Task Stores_come_nearest_first_with_their_distance_and_hours()
    {
        var data = server.Data();
        // The third argument asks for three stores; all three come back, nearest first.
        var nearEvanston = await data.LoadNearestStores(42.0451, -87.6877, 3);
        Assert.False(nearEvanston.HasError, nearEvanston.Error?.Message);
        Assert.Equal(new[] { 102, 101, 103 }, nearEvanston.Results.Select(s => s.OutletCode));
        // Store 102 lies within a mile of the point, while 101 is more than ten miles away.
        Assert.True(nearEvanston.Results[0].Miles < 1 && nearEvanston.Results[1].Miles > 10);
        Assert.Equal(7, nearEvanston.Results[1].OpeningHours.Count);

        Assert.Equal("TalteNor State Street", (await data.LoadStore(101)).Results.Single().OutletName);

        // State Street opens at 06:00 on Mondays (2030-01-07 is one).
        var monday = new DateTime(2030, 1, 7);
        // At 03:00, before the 06:00 opening, one closed entry comes back; at noon there is none.
        Assert.Single((await data.LoadStoreClosedTimes(101, monday.AddHours(3), 0)).Results);
        Assert.Empty((await data.LoadStoreClosedTimes(101, monday.AddHours(12), 0)).Results);
    }

    [Fact]
    public async Task The_capacity_stores_calendar_opens_tomorrow_and_a_booked_quarter_counts_as_booked()
    {
        // State Street manages pickup capacity, three orders a quarter; tomorrow (store time) is open at noon.
        var data = server.Data();
        var chicago = TimeZoneInfo.FindSystemTimeZoneById("America/Chicago");
        // Noon tomorrow is worked in store time, from the date in the store's zone. This keeps the
        // machine's zone from shifting it to a different day near midnight.
        var noon = TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, chicago).Date.AddDays(1).AddHours(12);
        var store = (await data.LoadStore(101)).Results.Single();
        // BuildClosedSlots runs locally on the loaded store, and no closed block may cover noon;
        // otherwise the booking below would test a closed time.
        Assert.DoesNotContain(new TalteNor.CapacityManagement().BuildClosedSlots(store, noon.Date), c => c.Start <= noon && noon <= c.End);

        // The pickup time goes to the server in UTC, converted from the store-time noon.
        var booked = await data.NewOrderPost(new NewOrderHelper { OutletCode = 101, UserId = "", CapacityOrder = new CapacityOrderHelper { OutletCode = 101, PickupDateTime = TimeZoneInfo.ConvertTimeToUtc(noon, chicago) } });
        Assert.False(booked.HasError, booked.Error?.Message);
        var slots = (await data.LoadCapacitySlots(101, noon.Date, null)).Results;
        // The noon quarter shows one booking and two slots still free, which fits three a quarter.
        Assert.Equal((1, 2), slots.Where(x => x.dPickupDateTime == noon).Select(x => (x.NoOfSlots, x.nlAvailableSlots)).Single());
        // The next quarter is unaffected by the booking.
        Assert.Equal(0, slots.Single(x => x.dPickupDateTime == noon.AddMinutes(15)).NoOfSlots);
    }

    [Fact]
    public async Task A_store_that_does_not_exist_is_an_error()
    {
        var result = await server.Data().LoadStore(999);
        Assert.True(result.HasError);
        Assert.Contains("Store 999 does not exist", result.Error.Message);
    }
}
