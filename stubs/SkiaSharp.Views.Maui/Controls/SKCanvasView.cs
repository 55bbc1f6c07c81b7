// Stand-in for SkiaSharp.Views.Maui.Controls.SKCanvasView (SkiaSharp.Views.Maui package, not
// served here): a view painted by its PaintSurface handlers. With no renderer here, it paints when
// asked (InvalidateSurface) and when it gets a size: it makes a SkiaSharp surface of its size
// (laid-out size, else the requested one), raises PaintSurface over it and keeps the picture in
// Snapshot, for whatever draws the screen. With no size yet it paints nothing.
using System;
using Microsoft.Maui.Controls;
using SkiaSharp.Views.Maui;

namespace SkiaSharp.Views.Maui.Controls;

public class SKCanvasView : View
{
    public event EventHandler<SKPaintSurfaceEventArgs>? PaintSurface;

    public SKImage? Snapshot { get; private set; }

    public void InvalidateSurface()
    {
        var width = (int)Math.Ceiling(Width > 0 ? Width : WidthRequest);
        var height = (int)Math.Ceiling(Height > 0 ? Height : HeightRequest);
        if (width <= 0 || height <= 0)
            return;

        var info = new SKImageInfo(width, height, SKImageInfo.PlatformColorType, SKAlphaType.Premul);
        using var surface = SKSurface.Create(info);
        if (surface is null)
            return;
        OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
        surface.Canvas.Flush();
        Snapshot?.Dispose();
        Snapshot = surface.Snapshot();
    }

    protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e) => PaintSurface?.Invoke(this, e);

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        InvalidateSurface();
    }
}
