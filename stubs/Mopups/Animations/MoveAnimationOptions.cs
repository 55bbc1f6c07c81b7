// Stand-in for Mopups.Animations.MoveAnimationOptions (Mopups package, not served here): where a
// popup comes in from or goes out to.
namespace Mopups.Animations;

public enum MoveAnimationOptions
{
    Center,
    Left,
    Right,
    Top,
    Bottom,
}
