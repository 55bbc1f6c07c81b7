// Stand-in for the Grid helpers of CommunityToolkit.Maui.Markup (package not served here) that the
// app calls: Row, Column and ColumnSpan set the attached Grid properties and return the element.
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Markup;

public static class GridExtensions
{
    public static TBindable Row<TBindable>(this TBindable bindable, int row) where TBindable : BindableObject
    {
        Grid.SetRow(bindable, row);
        return bindable;
    }

    public static TBindable Column<TBindable>(this TBindable bindable, int column) where TBindable : BindableObject
    {
        Grid.SetColumn(bindable, column);
        return bindable;
    }

    public static TBindable ColumnSpan<TBindable>(this TBindable bindable, int span) where TBindable : BindableObject
    {
        Grid.SetColumnSpan(bindable, span);
        return bindable;
    }
}
