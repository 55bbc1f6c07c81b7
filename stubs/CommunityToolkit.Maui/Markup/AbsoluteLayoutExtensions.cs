// Stand-in for the AbsoluteLayout helpers of CommunityToolkit.Maui.Markup (package not served here)
// that the app calls: LayoutBounds and LayoutFlags set the attached properties and return the element.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace CommunityToolkit.Maui.Markup;

public static class AbsoluteLayoutExtensions
{
    public static TBindable LayoutBounds<TBindable>(this TBindable bindable, Rect bounds) where TBindable : BindableObject
    {
        AbsoluteLayout.SetLayoutBounds(bindable, bounds);
        return bindable;
    }

    public static TBindable LayoutFlags<TBindable>(this TBindable bindable, AbsoluteLayoutFlags flags) where TBindable : BindableObject
    {
        AbsoluteLayout.SetLayoutFlags(bindable, flags);
        return bindable;
    }
}
