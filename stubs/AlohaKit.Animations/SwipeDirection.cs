// Stand-in for AlohaKit.Animations.SwipeDirection (AlohaKit.Animations package, not served here):
// the direction of a swipe.
namespace AlohaKit.Animations;

public enum SwipeDirection
{
    Left,
    Right,
    Up,
    Down,
}
