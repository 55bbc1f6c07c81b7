// Stand-in for Microsoft.Maui.Controls.Maps.Map (Microsoft.Maui.Controls.Maps package, not served
// here): a view that holds the map's pins, kind and settings and the region it shows. No map
// renderer is rebuilt: MoveToRegion makes the region the visible one at once.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Controls.Maps;

public class Map : View
{
    public static readonly BindableProperty MapTypeProperty =
        BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);

    public static readonly BindableProperty IsShowingUserProperty =
        BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);

    public static readonly BindableProperty IsZoomEnabledProperty =
        BindableProperty.Create(nameof(IsZoomEnabled), typeof(bool), typeof(Map), true);

    public MapType MapType
    {
        get => (MapType)GetValue(MapTypeProperty);
        set => SetValue(MapTypeProperty, value);
    }

    public bool IsShowingUser
    {
        get => (bool)GetValue(IsShowingUserProperty);
        set => SetValue(IsShowingUserProperty, value);
    }

    public bool IsZoomEnabled
    {
        get => (bool)GetValue(IsZoomEnabledProperty);
        set => SetValue(IsZoomEnabledProperty, value);
    }

    public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();

    public MapSpan? VisibleRegion { get; private set; }

    public void MoveToRegion(MapSpan mapSpan)
    {
        VisibleRegion = mapSpan;
        OnPropertyChanged(nameof(VisibleRegion));
    }
}
