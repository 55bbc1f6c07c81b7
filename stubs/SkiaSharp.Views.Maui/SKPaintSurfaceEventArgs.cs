// Stand-in for SkiaSharp.Views.Maui.SKPaintSurfaceEventArgs (SkiaSharp.Views.Maui package, not
// served here): the surface to paint and its size and pixel format.
using System;

namespace SkiaSharp.Views.Maui;

public class SKPaintSurfaceEventArgs : EventArgs
{
    public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
    {
        Surface = surface;
        Info = info;
    }

    public SKSurface Surface { get; }

    public SKImageInfo Info { get; }
}
