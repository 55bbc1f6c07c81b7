// Stand-in for Mopups.Animations.ScaleAnimation (Mopups package, not served here). With no screen
// to animate on, it moves the popup's content straight to each step's end state: scaled to ScaleIn
// before showing, to full size once shown, to ScaleOut when hidden. Durations, easings and
// positions are kept for a renderer; none runs here.
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Animations;

public class ScaleAnimation : IPopupAnimation
{
    public uint DurationIn { get; set; } = 200;
    public uint DurationOut { get; set; } = 200;
    public Easing EasingIn { get; set; } = Easing.Linear;
    public Easing EasingOut { get; set; } = Easing.Linear;
    public bool HasBackgroundAnimation { get; set; } = true;
    public MoveAnimationOptions PositionIn { get; set; } = MoveAnimationOptions.Center;
    public MoveAnimationOptions PositionOut { get; set; } = MoveAnimationOptions.Center;
    public double ScaleIn { get; set; } = 0.8;
    public double ScaleOut { get; set; } = 0.8;

    public void Preparing(View? content, PopupPage page)
    {
        if (content is not null)
            content.Scale = ScaleIn;
    }

    public Task Appearing(View? content, PopupPage page)
    {
        if (content is not null)
            content.Scale = 1;
        return Task.CompletedTask;
    }

    public Task Disappearing(View? content, PopupPage page)
    {
        if (content is not null)
            content.Scale = ScaleOut;
        return Task.CompletedTask;
    }
}
