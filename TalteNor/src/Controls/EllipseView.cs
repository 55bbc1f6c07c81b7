/*
 * A BoxView subclass with an empty constructor and no added behaviour.
 */
using Microsoft.Maui.Graphics;
using Path = Microsoft.Maui.Controls.Shapes.Path;

namespace TalteNor.Controls;

public class EllipseView : BoxView
{
    public EllipseView()
    {
    }
}
