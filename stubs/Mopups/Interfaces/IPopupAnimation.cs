// Stand-in for Mopups' IPopupAnimation (Mopups package, not served here): what a popup's animation
// does to its content before it is shown, when it appears and when it disappears.
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Mopups.Pages;

namespace Mopups.Interfaces;

public interface IPopupAnimation
{
    void Preparing(View? content, PopupPage page);
    Task Appearing(View? content, PopupPage page);
    Task Disappearing(View? content, PopupPage page);
}
