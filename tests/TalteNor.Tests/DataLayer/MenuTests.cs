/*
 * Reads menu data store by store from the shared server. It covers the menus of stores 103 and
 * 102, the sizes of product 20, the modifier groups of item 1001, and the groups of package 3001
 * and of product group 5.
 */
using SolleVia.Mobile.Data.Model;
using Xunit;

namespace TalteNor.Tests.DataLayer;

[Collection("ordering server")]
public class MenuTests(ServerFixture server)
{
    [Fact]
    public async Task Menus_sizes_modifiers_and_packages_come_by_store()
    {
        var data = server.Data();
        var milwaukee = await data.LoadMenus(103, true, SolleViaMenuTypes.Order);
        // Store 103's order menus come back in this order.
        Assert.Equal(new[] { "Burgers", "Sides & Drinks", "Desserts" }, milwaukee.Results.Select(m => m.tMenuDescription));
        // Item 4002 is on none of store 103's menus.
        Assert.DoesNotContain(milwaukee.Results.SelectMany(m => m.WebSalesMenuItems), i => i.nlItemCode == 4002);
        // Store 102's first menu differs from store 103's.
        Assert.Equal("Breakfast", (await data.LoadMenus(102, true, SolleViaMenuTypes.Order)).Results.First().tMenuDescription);

        var sizes = (await data.LoadProductModifiers(20, 101)).Results;
        Assert.Equal(new[] { 2001, 2002, 2003 }, sizes.Select(z => z.nlPLUCode));
        // Sizes keep their order, and the middle one, 2002, is the default.
        Assert.True(sizes[1].lDefaultProduct);

        var toppings = await data.GetModifiersByPluCodeBrasaTix(101, 1001, true);
        // Among item 1001's modifier groups is modifier 9004 with an OriginalQuantity of 0.
        Assert.Contains(toppings.Results.SelectMany(g => g.Modifiers), m => m.ModifyingCode == 9004 && m.OriginalQuantity == 0);

        var groups = await data.LoadPackageGroups(3001, 0, 101, new List<int> { 301 });
        // The groups that follow group 301 in package 3001 come back in this order.
        Assert.Equal(new[] { 302, 303, 304 }, groups.Results.Select(g => g.nlAssociatedGroupCode));
        Assert.Equal(2, (await data.LoadProductGroup(5, 101)).Results.Count);
    }
}
