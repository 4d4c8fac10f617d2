/*
 * Holds notification and payload keys, intent action names and one integer as C# constants that
 * mirror static fields of a Java class with the registered names. Because they are const, reading
 * them never touches JNI. The compiler copies each literal into the calling code, so a changed
 * value reaches other assemblies only after they are rebuilt. The members after the constants are
 * the same peer plumbing as in the other wrappers, and there is no public constructor.
 */
namespace Com.Syrelin.Pushbase.Internal
{
    [global::Android.Runtime.Register("com/syrelin/pushbase/internal/PushConstantsInternal", DoNotGenerateAcw = true)]
    public sealed class PushConstantsInternal : global::Java.Lang.Object
    {

        /// <summary>
        /// Each Register attribute names the Java field a constant mirrors. Nothing compares the
        /// managed value with the Java one at runtime, so any edit must be made on both sides.
        /// </summary>
        [global::Android.Runtime.Register("ACTION")]
        public const string Action = (string)"moe_action";

        [global::Android.Runtime.Register("ATTRIBUTE_FROM_APP_OPEN")]
        public const string AttributeFromAppOpen = (string)"from_appOpen";

        /// <summary>
        /// AttributeMoePushSource and AttributePushSource are different keys, "moe_push_source" and
        /// "source", so one cannot stand in for the other.
        /// </summary>
        [global::Android.Runtime.Register("ATTRIBUTE_MOE_PUSH_SOURCE")]
        public const string AttributeMoePushSource = (string)"moe_push_source";

        [global::Android.Runtime.Register("ATTRIBUTE_PUSH_SOURCE")]
        public const string AttributePushSource = (string)"source";

        /// <summary>
        /// String comparison in C# with == is ordinal and case-sensitive, so "App" and "MoE" only
        /// match with exactly this casing.
        /// </summary>
        [global::Android.Runtime.Register("ATTRIBUTE_TOKEN_REGISTERED_APP")]
        public const string AttributeTokenRegisteredApp = (string)"App";

        [global::Android.Runtime.Register("ATTRIBUTE_TOKEN_REGISTERED_MOE")]
        public const string AttributeTokenRegisteredMoe = (string)"MoE";

        [global::Android.Runtime.Register("ATTRIBUTE_VALUE_RECEIVED_FROM")]
        public const string AttributeValueReceivedFrom = (string)"remote_inbox";

        [global::Android.Runtime.Register("ATTR_REGISTRATION_BY")]
        public const string AttrRegistrationBy = (string)"registered_by";

        [global::Android.Runtime.Register("DEFAULT_NOTIFICATION_TAG")]
        public const string DefaultNotificationTag = (string)"general";

        /// <summary>
        /// Unlike most keys here, this value is all upper case; lookups must use it exactly as
        /// written.
        /// </summary>
        [global::Android.Runtime.Register("EXTRA_MSG_RECEIVED_TIME")]
        public const string ExtraMsgReceivedTime = (string)"MOE_MSG_RECEIVED_TIME";

        [global::Android.Runtime.Register("INTENT_ACTION_NOTIFICATION_CANCELLED")]
        public const string IntentActionNotificationCancelled = (string)"ACTION_NOTIFICATION_CANCELLED";

        [global::Android.Runtime.Register("INTENT_ACTION_NOTIFICATION_CLEARED")]
        public const string IntentActionNotificationCleared = (string)"ACTION_NOTIFICATION_CLEARED";

        /// <summary>
        /// The value ends in CLICK while the name ends in CLICKED. Code that matches intents goes
        /// by the value, not the name.
        /// </summary>
        [global::Android.Runtime.Register("INTENT_ACTION_NOTIFICATION_CLOSE_CLICKED")]
        public const string IntentActionNotificationCloseClicked = (string)"ACTION_NOTIFICATION_CLOSE_CLICK";

        [global::Android.Runtime.Register("KEY_RE_NOTIFY")]
        public const string KeyReNotify = (string)"moe_re_notify";

        /// <summary>
        /// The only non-string constant in the class; it is an int and is used as given.
        /// </summary>
        [global::Android.Runtime.Register("NOTIFICATION_CLEARED_REQUEST_ID")]
        public const int NotificationClearedRequestId = (int)501;

        [global::Android.Runtime.Register("NOTIFICATION_MESSAGE")]
        public const string NotificationMessage = (string)"body";

        /// <summary>
        /// NotificationRepostingSource and the remind-later constant below it hold short coded
        /// strings. They are compared by exact value, so any new sender or reader must copy them
        /// verbatim.
        /// </summary>
        [global::Android.Runtime.Register("NOTIFICATION_REPOSTING_SOURCE")]
        public const string NotificationRepostingSource = (string)"moe_n_r_s";

        [global::Android.Runtime.Register("NOTIFICATION_REPOSTING_SOURCE_REMIND_LATER_OR_SNOOZE")]
        public const string NotificationRepostingSourceRemindLaterOrSnooze = (string)"moe_source_r_l_s";

        [global::Android.Runtime.Register("NOTIFICATION_SUMMARY")]
        public const string NotificationSummary = (string)"summary";

        [global::Android.Runtime.Register("NOTIFICATION_TITLE")]
        public const string NotificationTitle = (string)"title";

        [global::Android.Runtime.Register("PAYLOAD_ATTRIBUTE_MOE_FEATURES")]
        public const string PayloadAttributeMoeFeatures = (string)"moeFeatures";

        [global::Android.Runtime.Register("PAYLOAD_ATTRIBUTE_RICH_PUSH")]
        public const string PayloadAttributeRichPush = (string)"richPush";

        /// <summary>
        /// RealTimeTriggerIdentifier and RealTimeTriggerOfflineIdentifier are separate values;
        /// neither is derived from the other.
        /// </summary>
        [global::Android.Runtime.Register("REAL_TIME_TRIGGER_IDENTIFIER")]
        public const string RealTimeTriggerIdentifier = (string)"DTSDK";

        [global::Android.Runtime.Register("REAL_TIME_TRIGGER_OFFLINE_IDENTIFIER")]
        public const string RealTimeTriggerOfflineIdentifier = (string)"shownOffline";

        [global::Android.Runtime.Register("TEMPLATE_META")]
        public const string TemplateMeta = (string)"moe_template_meta";

        /// <summary>
        /// Member table for the peer overrides below. The constants above never go through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/syrelin/pushbase/internal/PushConstantsInternal", typeof(PushConstantsInternal));

        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java reference. The class only carries constants, so managed code has
        /// no reason to instantiate it.
        /// </summary>
        internal PushConstantsInternal(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

    }
}
