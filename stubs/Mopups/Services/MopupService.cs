// Stand-in for Mopups.Services.MopupService (Mopups package, not served here): Instance shows a
// popup over the current page as a modal page of the app's first window and keeps the popups
// shown in PopupStack, last on top. With no platform to send them, it sends the popup's
// Appearing and Disappearing itself (a page sends each only once per showing).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

public class MopupService : IPopupNavigation
{
    public static IPopupNavigation Instance { get; } = new MopupService();

    readonly List<PopupPage> popupStack = new();

    public IReadOnlyList<PopupPage> PopupStack => popupStack;

    public async Task PushAsync(PopupPage page, bool animate = true)
    {
        ArgumentNullException.ThrowIfNull(page);
        if (popupStack.Contains(page))
            throw new InvalidOperationException("This popup is already shown.");

        var navigation = CurrentNavigation();
        if (animate)
            page.Animation?.Preparing(page.Content, page);
        await navigation.PushModalAsync(page, animate);
        popupStack.Add(page);
        page.SendAppearing();
        if (animate && page.Animation is { } animation)
            await animation.Appearing(page.Content, page);
    }

    public async Task PopAsync(bool animate = true)
    {
        var page = popupStack.LastOrDefault()
            ?? throw new InvalidOperationException("No popup is shown.");

        var navigation = CurrentNavigation();
        if (navigation.ModalStack.LastOrDefault() != page)
            throw new InvalidOperationException("A page shown after the popup is still over it.");

        if (animate && page.Animation is { } animation)
            await animation.Disappearing(page.Content, page);
        popupStack.Remove(page);
        await navigation.PopModalAsync(animate);
        page.SendDisappearing();
    }

    static INavigation CurrentNavigation() =>
        Application.Current?.Windows.FirstOrDefault()?.Navigation
        ?? throw new InvalidOperationException("There is no window to show a popup over.");
}
