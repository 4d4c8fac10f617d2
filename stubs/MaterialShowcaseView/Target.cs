// Stand-in for MaterialShowcaseView (namespace uk.co.deanwild.materialshowcaseview.target): what an overlay
// points at, a view or an area of the screen.
using Android.Graphics;
using Android.Views;

namespace uk.co.deanwild.materialshowcaseview.target
{
    public interface ITarget
    {
        /// <summary>The target's area in window coordinates.</summary>
        Rect Bounds { get; }
    }

    public class ViewTarget : ITarget
    {
        readonly View view;

        public ViewTarget(View view)
        {
            this.view = view;
        }

        public Rect Bounds
        {
            get
            {
                if (view == null)
                    return new Rect();
                var location = new int[2];
                view.GetLocationInWindow(location);
                return new Rect(location[0], location[1], location[0] + view.Width, location[1] + view.Height);
            }
        }
    }

    /// <summary>A fixed area of the screen.</summary>
    public class RectTarget : ITarget
    {
        readonly Rect bounds;

        public RectTarget(Rect bounds)
        {
            this.bounds = bounds ?? new Rect();
        }

        public Rect Bounds => new Rect(bounds);
    }
}
