/*
 * A BoxView subclass that adds no members or behaviour.
 */
using Xamarin.Forms;
using Xamarin.Forms.Shapes;
using EventArgs = System.EventArgs;

namespace TalteNor
{
    public class EllipseView : BoxView
    {
        public EllipseView()
        {
        }
    }
}
