/*
 * Builds a transparent, vertical panel for a chat system message, with localized message text
 * above two full-width buttons: one to show a patient info selector and one to reject it. The
 * constructor runs Configure, which creates the three child views, styles them through FontHelper
 * and localized strings, and adds them from top to bottom. No click handlers are attached here.
 * The buttons are only exposed as properties.
 */
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;

namespace Zaldazo.Droid.Core
{
    public class SystemActionUserLegalPatientInfoRequestedView : LinearLayout
    {
        /// <summary>
        /// Backing field for Msg. It stays null until a value is set while MessageLabel exists.
        /// </summary>
        string _msg;
        public Button BtnShowPatientInfoSelector { get; set; }
        public Button BtnRejectPatientInfoSelector { get; set; }
        public TextView MessageLabel { get; set; }
        public string Msg
        {
            get
            {
                return _msg;
            }
            // If MessageLabel has not been created yet, the assignment is dropped. Neither the
            // label nor _msg changes, so Msg keeps returning its previous value.
            set
            {
                if (MessageLabel != null)
                {
                    MessageLabel.Text = value;
                    _msg = value;
                }
            }
        }

        public SystemActionUserLegalPatientInfoRequestedView(Android.Content.Context context) : base (context)
        {
            Configure();
        }

        /// <summary>
        /// Runs from the constructor. Each call replaces the layout parameters and appends three
        /// new children, because existing views are not removed first.
        /// </summary>
        public void Configure()
        {
            this.SetBackgroundColor(Color.Transparent);
            LinearLayout.LayoutParams linearLayoutparams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            LayoutParameters = linearLayoutparams;
            Orientation = Orientation.Vertical;

            MessageLabel = new Button(Context);
            MessageLabel.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            // This must come after MessageLabel is assigned above. Otherwise the Msg setter would
            // silently ignore the localized text.
            Msg = Globalization.LocalizedString("ChatSystemMsgDoctorHasRequestedLegalPatientInfo");
            MessageLabel.SetBackgroundColor(Color.Transparent);
            MessageLabel.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.system_message_text_color)));
            FontHelper.SetCustomFont(MessageLabel, "Button", "", false);
            MessageLabel.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);

            BtnShowPatientInfoSelector = new Button(Context);
            BtnShowPatientInfoSelector.SetBackgroundColor(Color.ParseColor("#F1C40F"));
            BtnShowPatientInfoSelector.Text = Globalization.LocalizedString("ChatSystemMsgShowPatientInfoSelectorModal");
            BtnShowPatientInfoSelector.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            BtnShowPatientInfoSelector.SetTextColor(Color.White);
            FontHelper.SetCustomFont(BtnShowPatientInfoSelector, "Button", "", false);

            BtnRejectPatientInfoSelector = new Button(Context);
            BtnRejectPatientInfoSelector.SetBackgroundColor(Color.ParseColor("#2ECC71"));
            BtnRejectPatientInfoSelector.Text = Globalization.LocalizedString("ChatSystemMsgRejectPatientInfoSelectorModal");
            BtnRejectPatientInfoSelector.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            BtnRejectPatientInfoSelector.SetTextColor(Color.White);
            FontHelper.SetCustomFont(BtnRejectPatientInfoSelector, "Button", "", false);

            // The order of these AddView calls sets the vertical stacking: message first, then the
            // show button, then the reject button.
            this.AddView(MessageLabel);
            this.AddView(BtnShowPatientInfoSelector);
            this.AddView(BtnRejectPatientInfoSelector);
        }
    }
}
