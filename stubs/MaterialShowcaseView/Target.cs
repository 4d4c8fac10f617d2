// Stand-in for MaterialShowcaseView (namespace uk.co.deanwild.materialshowcaseview.target): what an overlay
// points at.
using Android.Views;

namespace uk.co.deanwild.materialshowcaseview.target
{
    public interface ITarget
    {
        View View { get; }
    }

    public class ViewTarget : ITarget
    {
        public ViewTarget(View view)
        {
            View = view;
        }

        public View View { get; }
    }
}
