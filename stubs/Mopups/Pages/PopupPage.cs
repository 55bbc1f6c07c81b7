// Stand-in for Mopups.Pages.PopupPage (Mopups package, not served here): a page that
// MopupService shows over the current page, with the animation it plays when shown and hidden.
using Microsoft.Maui.Controls;
using Mopups.Interfaces;

namespace Mopups.Pages;

public class PopupPage : ContentPage
{
    public static readonly BindableProperty AnimationProperty =
        BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

    public IPopupAnimation? Animation
    {
        get => (IPopupAnimation?)GetValue(AnimationProperty);
        set => SetValue(AnimationProperty, value);
    }
}
