/*
 * Unit tests of app rules that need no server. They cover email and phone validation and time
 * ranges that can wrap past midnight. They check rounding up to the quarter hour and the closed
 * pickup blocks built from a store's opening hours. They also check the open or closed headline
 * shown for a store.
 */
using SolleVia.Mobile.Data.Model;
using Xunit;

namespace TalteNor.Tests.Rules;

/// <summary>The app's own rules that the jobs rest on, outside the screens.</summary>
public class RuleTests
{
    [Fact]
    public void RegistrationAcceptsOnlyWellFormedEmailsAndTenDigitPhoneNumbers()
    {
        Assert.True(ValidationFunctions.IsEmail("pat.lee@example.com"));
        // An address without a dotted domain, or with a space, is refused.
        Assert.False(ValidationFunctions.IsEmail("pat.lee@example"));
        Assert.False(ValidationFunctions.IsEmail("pat lee@example.com"));
        // Ten digits pass with spaces, brackets, dashes or dots between them; seven digits fail.
        Assert.True(ValidationFunctions.IsPhoneNumber("(312) 555-0142"));
        Assert.True(ValidationFunctions.IsPhoneNumber("312.555.0142"));
        Assert.False(ValidationFunctions.IsPhoneNumber("555-0142"));
    }

    [Fact]
    public void TileScheduleRangesIncludeTheirEndsAndWrapPastMidnight()
    {
        var day = new DateTime(2026, 12, 14);
        // A time equal to the start is inside the range.
        Assert.True(day.AddHours(11).TimeBetween(day.AddHours(11), day.AddHours(14)));
        Assert.False(day.AddHours(15).TimeBetween(day.AddHours(11), day.AddHours(14)));
        // Late night: 23:00 to 02:00 holds 01:00 and not noon.
        Assert.True(day.AddHours(1).TimeBetween(day.AddHours(23), day.AddHours(2)));
        Assert.False(day.AddHours(12).TimeBetween(day.AddHours(23), day.AddHours(2)));
    }

    [Fact]
    public void PickupSlotsStartOnTheQuarterHour()
    {
        var at = new DateTime(2026, 12, 14, 10, 7, 0);
        // 10:07 rounds up to the next quarter, 10:15.
        Assert.Equal(new DateTime(2026, 12, 14, 10, 15, 0), at.RoundUp(TimeSpan.FromMinutes(15)));
        // 10:15 is already on a quarter, so it stays as it is.
        Assert.Equal(at.AddMinutes(8), at.AddMinutes(8).RoundUp(TimeSpan.FromMinutes(15)));
    }

    [Fact]
    public void ThePickupCalendarClosesTheHoursAStoreIsShut()
    {
        var monday = new DateTime(2026, 12, 14);
        // Sunday runs from monday minus 14 hours (10:00 Sunday) to monday minus 22 hours (02:00
        // Sunday). Because the end is before the start, it is read as 02:00 Monday.
        var store = new StoreLocation {
            OpeningHours = {
                // Sunday runs past midnight into Monday, which opens at 10:00 and shuts at 22:00.
                new OnlineOpeningHour { DayName = "Sunday", StartDateTime = monday.AddHours(-14), EndDateTime = monday.AddHours(-22) },
                new OnlineOpeningHour { DayName = "Monday", StartDateTime = monday.AddHours(10), EndDateTime = monday.AddHours(22) },
            }
        };

        // For Monday this gives two blocks: from 02:00, when Sunday's hours end, to 10:00, when
        // Monday opens, and from 22:00 on.
        var closed = new CapacityManagement().BuildClosedSlots(store, monday);

        Assert.Equal(2, closed.Count);
        Assert.Equal((monday.AddHours(2), monday.AddHours(10)), (closed[0].Start, closed[0].End));
        Assert.Equal(monday.AddHours(22), closed[1].Start);

        // Opening a quarter hour after Sunday's close, that quarter is no block and the day is open until 22:00.
        store.OpeningHours.Last().StartDateTime = monday.AddHours(2.25);
        closed = new CapacityManagement().BuildClosedSlots(store, monday);
        Assert.Equal(monday.AddHours(22), Assert.Single(closed).Start);
    }

    [Fact]
    public void TheStoresHeadlineSaysWhetherItIsOpenNow()
    {
        // Hours are built around the current hour, so the expected text depends on when the test
        // runs.
        var now = DateTime.Now;
        OnlineOpeningHour Today(int from, int to, bool allDay = false) => new() {
            DayName = now.DayOfWeek.ToString(), StartDateTime = now.Date.AddHours(now.Hour + from), EndDateTime = now.Date.AddHours(now.Hour + to), Is24Hour = allDay };
        string Headline(OnlineOpeningHour hours) =>
            (string)new OpenClosedTextConverter().Convert(new StoreLocation { OpeningHours = { hours } }, null, null, null);

        // With Is24Hour set the headline is "OPEN 24 hr", whatever the times are.
        Assert.Equal("OPEN 24 hr", Headline(Today(0, 0, allDay: true)));
        // The guards keep every hour within today. At hour 0, an hour back is yesterday, and from
        // 21:00, two hours on reaches 23:00 or later. For example, at 14:20 the hours are 13:00 to
        // 16:00, so the store is open until 04:00 PM.
        if (now.Hour is > 0 and < 21)
            Assert.Equal($"OPEN Until {now.Date.AddHours(now.Hour + 2):hh:mm tt}", Headline(Today(-1, 2)));
        // Hours starting an hour from now give CLOSED with that opening time.
        if (now.Hour < 21)
            Assert.Equal($"CLOSED Opens {now.Date.AddHours(now.Hour + 1):hh:mm tt}", Headline(Today(1, 2)));
    }
}
