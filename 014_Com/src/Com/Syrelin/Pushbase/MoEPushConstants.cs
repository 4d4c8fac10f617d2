/*
 * Mirrors the Java class's string constants as C# const fields: action names, navigation and
 * tracking types, dismissal reasons and payload keys. Each Register attribute ties a field to the
 * Java field of that name, but the value is copied into any code that uses it. A change in the
 * Java library is therefore not seen until these values are edited and callers rebuild. The rest
 * is peer plumbing that reads one cached _members table, and with no public constructor, instances
 * only come from wrapping an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Pushbase
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='MoEPushConstants']"
	[global::Android.Runtime.Register ("com/syrelin/pushbase/MoEPushConstants", DoNotGenerateAcw = true)]
	public sealed class MoEPushConstants : global::Java.Lang.Object {

		[Register ("ACTIONS")]
		public const string Actions = "actions";

		[Register ("ACTION_CALL")]
		public const string ActionCall = "call";

		[Register ("ACTION_COPY")]
		public const string ActionCopy = "copy";

		[Register ("ACTION_COUPON")]
		public const string ActionCoupon = "coupon";

		[Register ("ACTION_CUSTOM")]
		public const string ActionCustom = "custom";

		[Register ("ACTION_DISMISS")]
		public const string ActionDismiss = "dismiss";

		[Register ("ACTION_NAVIGATE")]
		public const string ActionNavigate = "navigate";

		[Register ("ACTION_REMIND_ME_LATER")]
		public const string ActionRemindMeLater = "remindLater";

		[Register ("ACTION_SHARE")]
		public const string ActionShare = "share";

		[Register ("ACTION_SNOOZE")]
		public const string ActionSnooze = "snooze";

		/// <summary>
		/// ActionTrackAttr's value is "track" and ActionRemindMeLater's is "remindLater", not their
		/// field names, so compare against the values.
		/// </summary>
		[Register ("ACTION_TRACK_ATTR")]
		public const string ActionTrackAttr = "track";

		/// <summary>
		/// IsDefaultAction and NavAction carry a "moe_" prefix and MoeNotificationId is upper case,
		/// so these strings do not match the plain action names.
		/// </summary>
		[Register ("IS_DEFAULT_ACTION")]
		public const string IsDefaultAction = "moe_isDefaultAction";

		[Register ("MOE_NOTIFICATION_ID")]
		public const string MoeNotificationId = "MOE_NOTIFICATION_ID";

		[Register ("NAVIGATION_TYPE_DEEP_LINK")]
		public const string NavigationTypeDeepLink = "deepLink";

		[Register ("NAVIGATION_TYPE_RICH_LANDING")]
		public const string NavigationTypeRichLanding = "richLanding";

		[Register ("NAVIGATION_TYPE_SCREEN_NAME")]
		public const string NavigationTypeScreenName = "screenName";

		[Register ("NAV_ACTION")]
		public const string NavAction = "moe_navAction";

		[Register ("NOTIFICATION_CLEARED_ACTION_TYPE")]
		public const string NotificationClearedActionType = "action_type";

		[Register ("NOTIFICATION_CLEARED_USING_DISMISS_CTA_CLICK")]
		public const string NotificationClearedUsingDismissCtaClick = "dismiss_button";

		[Register ("NOTIFICATION_CLEARED_USING_SYSTEM_SWIPE")]
		public const string NotificationClearedUsingSystemSwipe = "swipe";

		[Register ("TRACK_TYPE_EVENT")]
		public const string TrackTypeEvent = "event";

		[Register ("TRACK_TYPE_USER_ATTRIBUTE")]
		public const string TrackTypeUserAttribute = "userAttribute";

		/// <summary>
		/// Single cached class lookup read by class_ref and by every peer override below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/pushbase/MoEPushConstants", typeof (MoEPushConstants));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, so an instance can only be made by wrapping a Java reference that
		/// the runtime hands over.
		/// </summary>
		internal MoEPushConstants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
