// Stand-in for the messaging SDK's widgets binding: NudgeView, a view the SDK fills with in-app
// nudges once initialised with its activity. No SDK stands behind it, so it stays empty.
using Android.App;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Com.Syrelin.Widgets
{
    public class NudgeView : FrameLayout
    {
        public NudgeView(Context context) : base(context) { }
        public NudgeView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Activity Activity { get; private set; }

        public void InitialiseNudgeView(Activity activity) => Activity = activity;
    }
}
