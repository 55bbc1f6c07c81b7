/*
 * Finds a view's position by adding its X and Y to those of each ancestor view. Width and height
 * come from the view's own Bounds.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Color = Microsoft.Maui.Graphics.Color;


namespace TalteNor.Helpers
{
    public class UIHelper
    {

        /// <summary>
        /// The walk stops at the first parent that is not a View, such as a page. For example, a
        /// button at X=10 inside a stack at X=20 gives X=30. A null view throws when Bounds is
        /// read.
        /// </summary>
        public static Rect GetAbsolutePosition(Microsoft.Maui.Controls.View view)
        {
            var result = view.Bounds;
            double xPosition = 0;
            double yPosition = 0;
            while (view != null)
            {
                xPosition += view.X;
                yPosition += view.Y;
                view = view.Parent is Microsoft.Maui.Controls.View ? (Microsoft.Maui.Controls.View)view.Parent : null;
            }
            result.X = xPosition;
            result.Y = yPosition;
            return result;
        }


        public static Rect GetAbsolutePositionByAbsoluteLayout(Microsoft.Maui.Controls.View view)
        {
            var result = view.Bounds;
            double xPosition = 0;
            double yPosition = 0;
            while (view != null)
            {
                xPosition += view.X;
                yPosition += view.Y;
                // When the parent is an AbsoluteLayout the loop stops before that layout's offset
                // is added, so the result is relative to it.
                view = view.Parent is Microsoft.Maui.Controls.AbsoluteLayout ? null : view.Parent as Microsoft.Maui.Controls.View;
            }
            result.X = xPosition;
            result.Y = yPosition;
            return result;
        }

    }
}
