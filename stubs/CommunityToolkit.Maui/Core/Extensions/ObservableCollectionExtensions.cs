// Stand-in for CommunityToolkit.Maui.Core.Extensions.ObservableCollectionExtensions
// (CommunityToolkit.Maui package, not served here).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CommunityToolkit.Maui.Core.Extensions;

public static class ObservableCollectionExtensions
{
    public static ObservableCollection<TSource> ToObservableCollection<TSource>(this IEnumerable<TSource> source)
    {
        ArgumentNullException.ThrowIfNull(source);
        return new ObservableCollection<TSource>(source);
    }
}
