/*
 * Works out a view's position by adding up its X and Y offsets and those of its ancestors, keeping
 * the view's own width and height.
 */
using Xamarin.Forms;

namespace TalteNor
{
    public class UIHelper
    {
        public static Rectangle GetAbsolutePosition(View view)
        {
            var viewBounds = view.Bounds;
            double absoluteX = 0;
            double absoluteY = 0;

            // The walk stops at the first parent that is not a View, such as a Page. For example,
            // a view at X 10 inside a layout at X 20 inside a page gives X 30.
            while (view != null)
            {
                absoluteX += view.X;
                absoluteY += view.Y;
                view = view.Parent is View ? (View)view.Parent : null;

            }

            viewBounds.X = absoluteX;
            viewBounds.Y = absoluteY;
            return viewBounds;
        }

        public static Rectangle GetAbsolutePositionByAbsoluteLayout(View view)
        {
            var viewBounds = view.Bounds;

            double absoluteX = 0;
            double absoluteY = 0;

            while (view != null)
            {
                absoluteX += view.X;
                absoluteY += view.Y;
                // The walk ends once the parent is an AbsoluteLayout, so its own offset is not
                // added. The result is therefore relative to that layout, for example X 10 plus 20
                // gives 30.
                view = view.Parent is AbsoluteLayout ? null : (View)view.Parent;
            }
            viewBounds.X = absoluteX;
            viewBounds.Y = absoluteY;
            return viewBounds;
        }
    }
}
