// Stand-in for the fluent helpers of CommunityToolkit.Maui.Markup (package not served here) that
// the app calls: Bind and Invoke, each returning the same element.
using System;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Markup;

public static class BindableObjectExtensions
{
    public static TBindable Bind<TBindable>(this TBindable bindable, BindableProperty targetProperty,
        string path = ".", BindingMode mode = BindingMode.Default, IValueConverter? converter = null,
        object? converterParameter = null, string? stringFormat = null, object? source = null)
        where TBindable : BindableObject
    {
        bindable.SetBinding(targetProperty, new Binding(path, mode, converter, converterParameter, stringFormat, source));
        return bindable;
    }

    public static TBindable Invoke<TBindable>(this TBindable bindable, Action<TBindable> action)
        where TBindable : BindableObject
    {
        action(bindable);
        return bindable;
    }
}
