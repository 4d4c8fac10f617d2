/*
 * Builds a transparent vertical stack with a green accept button above a red reject button, both
 * made by the shared factory on SystemActionUserTimerEndedView. Callers attach click handlers
 * through the two properties.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The doctor's choice on a new consultation request: accept or reject.
    /// </summary>
    public class SystemActionNewCaseView : LinearLayout
    {
        public Button AcceptButton { get; set; }
        public Button RejectButton { get; set; }

        public SystemActionNewCaseView(Android.Content.Context context) : base(context)
        {
            this.SetBackgroundColor(Color.Transparent);
            LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            Orientation = Orientation.Vertical;

            AcceptButton = SystemActionUserTimerEndedView.NewButton(Context, Globalization.LocalizedString("ChatSystemMsgAcceptCase"), "#2ECC71");
            RejectButton = SystemActionUserTimerEndedView.NewButton(Context, Globalization.LocalizedString("ChatSystemMsgRejectCase"), "#E74C3C");

            // Views stack in the order they are added, so accept always sits above reject.
            this.AddView(AcceptButton);
            this.AddView(RejectButton);
        }
    }
}
