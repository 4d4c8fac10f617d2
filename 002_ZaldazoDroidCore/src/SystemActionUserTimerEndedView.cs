/*
 * Builds a transparent vertical panel: a message label followed by two full-width buttons. It also
 * provides the NewButton factory that the other system action views use. Configure runs in the
 * constructor, so the label and buttons exist before any caller touches them. Msg keeps its text
 * in a field and copies it into the label whenever the label exists.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// The user's options when the consultation time is over: a message, then extend the session,
    /// then close and rate. Callers wire the click handlers through the button properties.
    /// </summary>
    public class SystemActionUserTimerEndedView : LinearLayout
    {
        string _msg;
        public TextView MessageLabel { get; set; }
        public Button ExtendForTockenButton { get; set; }
        public Button CloseAndRate { get; set; }
        /// <summary>
        /// MessageLabel is created in the constructor, so setting Msg later updates the screen at
        /// once. The null check only matters if the label property is set to null afterwards.
        /// </summary>
        public string Msg
        {
            get { return _msg; }
            set
            {
                _msg = value;
                if (MessageLabel != null)
                    MessageLabel.Text = value;
            }
        }

        public SystemActionUserTimerEndedView(Android.Content.Context context) : base(context)
        {
            Configure();
        }

        void Configure()
        {
            this.SetBackgroundColor(Color.Transparent);
            LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            Orientation = Orientation.Vertical;

            MessageLabel = new TextView(Context);
            MessageLabel.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // The color resource is resolved to an int through ContextCompat and wrapped in a
            // Color for SetTextColor.
            MessageLabel.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.system_message_text_color)));
            MessageLabel.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            FontHelper.SetCustomFont(MessageLabel, "Button", "", false);

            ExtendForTockenButton = NewButton(Context, Globalization.LocalizedString("ChatSystemMsgExtendSession"), "#F1C40F");
            CloseAndRate = NewButton(Context, Globalization.LocalizedString("ChatSystemMsgCloseAndRate"), "#2ECC71");

            this.AddView(MessageLabel);
            this.AddView(ExtendForTockenButton);
            this.AddView(CloseAndRate);
        }

        /// <summary>
        /// Expects color as a hex string such as "#2ECC71", which Color.ParseColor turns into a
        /// color and throws on if it cannot read it. Every button gets white text, the "Button"
        /// custom font, match-parent width and wrap-content height.
        /// </summary>
        internal static Button NewButton(Android.Content.Context context, string text, string color)
        {
            var button = new Button(context);
            button.SetBackgroundColor(Color.ParseColor(color));
            button.Text = text;
            button.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            button.SetTextColor(Color.White);
            FontHelper.SetCustomFont(button, "Button", "", false);
            return button;
        }
    }
}
