/*
 * Builds a transparent vertical stack of two full-width colored buttons. It reuses the button
 * factory from SystemActionUserTimerEndedView, so all system action views share one style. The
 * buttons are exposed as properties so callers can attach click handlers.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The doctor's options when the consultation time is over: extend for free and, when
    /// showEndSessionAction is set, end the session.
    /// </summary>
    public class SystemActionDoctorTimerEndedView : LinearLayout
    {
        public Button ExtendForFree { get; set; }
        public Button ImDoneButton { get; set; }

        public SystemActionDoctorTimerEndedView(Android.Content.Context context, bool showEndSessionAction) : base(context)
        {
            this.SetBackgroundColor(Color.Transparent);
            LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            Orientation = Orientation.Vertical;

            ExtendForFree = SystemActionUserTimerEndedView.NewButton(Context, Globalization.LocalizedString("ChatSystemMsgExtendForFree"), "#F1C40F");
            ImDoneButton = SystemActionUserTimerEndedView.NewButton(Context, Globalization.LocalizedString("ChatSystemMsgImDone"), "#2ECC71");
            // When the end-session action is off, the button is Gone rather than Invisible, so it
            // takes up no space and the extend button is shown alone.
            ImDoneButton.Visibility = showEndSessionAction ? ViewStates.Visible : ViewStates.Gone;

            this.AddView(ExtendForFree);
            this.AddView(ImDoneButton);
        }
    }
}
