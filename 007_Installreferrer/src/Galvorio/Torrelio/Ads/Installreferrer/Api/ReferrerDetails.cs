/*
 * Wraps a Java referrer-details object and exposes its getters in both directions. Managed code
 * creates one from a Bundle, or from a string and two longs; each constructor creates the Java
 * object through the shared _members and binds its handle. The properties read their values by
 * calling the Java getters by name and JNI signature. The static n_ methods and their cached
 * delegates let Java call into a managed subclass that overrides those properties. The file also
 * declares the listener interface for the setup-finished and service-disconnected callbacks, along
 * with string constants that callers compile in as literals, so changing one here does not change
 * the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Installreferrer.Api
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']"
    [global::Android.Runtime.Register("com/galvorio/torrelio/ads/installreferrer/api/ReferrerDetails", DoNotGenerateAcw = true)]
    public class ReferrerDetails : global::Java.Lang.Object
    {

        // Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/field[@name='KEY_GRS_COUNTRY_CODE']"
        [Register("KEY_GRS_COUNTRY_CODE")]
        public const string KeyGrsCountryCode = @"grs_country_code";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/field[@name='KEY_INSTALL_BEGIN_TIMESTAMP']"
        [Register("KEY_INSTALL_BEGIN_TIMESTAMP")]
        public const string KeyInstallBeginTimestamp = @"install_begin_timestamp_seconds";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/field[@name='KEY_INSTALL_REFERRER']"
        [Register("KEY_INSTALL_REFERRER")]
        public const string KeyInstallReferrer = @"install_referrer";

        // Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/field[@name='KEY_REFERRER_CLICK_TIMESTAMP']"
        [Register("KEY_REFERRER_CLICK_TIMESTAMP")]
        public const string KeyReferrerClickTimestamp = @"referrer_click_timestamp_seconds";

        /// <summary>
        /// Handle of the Java ReferrerDetails class, read from _members. The new modifier hides the
        /// base class member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// All members share _members, which is declared at the end of the class. As a static field
        /// initializer, it is set before any member first uses it.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
        /// declares, and the runtime compares them with a subclass when deciding how to dispatch
        /// calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Activation constructor for an existing Java object. No Java constructor runs.
        /// </summary>
        protected ReferrerDetails (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/constructor[@name='ReferrerDetails' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
        [Register (".ctor", "(Landroid/os/Bundle;)V", "")]
        public unsafe ReferrerDetails (global::Android.OS.Bundle? p0)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips Java construction when a handle is already bound, so only an unbound managed
            // instance creates a Java object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null Bundle is passed to the Java constructor as null. The GC.KeepAlive in
                // finally keeps p0 alive until construction has finished.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                // The signature string selects the Bundle overload of the Java constructor, and
                // GetType() lets a managed subclass get its own Java class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Bundle;)V", GetType (), __args);
                SetHandle (
					__r.Handle,
					JniHandleOwnership.TransferLocalRef);
                // Must follow SetHandle: it finishes construction on the now-bound object, using
                // the same arguments.
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Bundle;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Every handler delegate in this class is cached statically and created on first request,
        /// through the handler name given in the matching Register attribute.
        /// </summary>
        static Delegate? cb_getGrsCountryCode;
#pragma warning disable 0169
        static Delegate GetGetGrsCountryCodeHandler ()
        {
            if (cb_getGrsCountryCode is null)
                cb_getGrsCountryCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGrsCountryCode);
            return cb_getGrsCountryCode;
        }

        /// <summary>
        /// Java-to-managed path. It finds the peer without taking over native__this, then reads
        /// GrsCountryCode so that any managed override runs, and returns a fresh Java string, or
        /// zero for null.
        /// </summary>
        static IntPtr n_GetGrsCountryCode (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Api.ReferrerDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.GrsCountryCode);
        }
#pragma warning restore 0169

        static Delegate? cb_setGrsCountryCode_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetGrsCountryCode_Ljava_lang_String_Handler ()
        {
            if (cb_setGrsCountryCode_Ljava_lang_String_ is null)
                cb_setGrsCountryCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGrsCountryCode_Ljava_lang_String_);
            return cb_setGrsCountryCode_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming string reference belongs to the Java caller, hence DoNotTransfer. The value
        /// is then assigned through the managed setter, so any override of it runs.
        /// </summary>
        static void n_SetGrsCountryCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Api.ReferrerDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.GrsCountryCode = p0;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/method[@name='getGrsCountryCode' and count(parameter)=0]"
        public virtual unsafe string? GrsCountryCode {
            // The getter and setter each carry their own Register, so Java maps getGrsCountryCode
            // and setGrsCountryCode to separate handlers.
            [Register ("getGrsCountryCode", "()Ljava/lang/String;", "GetGetGrsCountryCodeHandler")]
            get {
                const string __id = "getGrsCountryCode.()Ljava/lang/String;";
                try {
                    // InvokeVirtualObjectMethod calls Java virtually when this object is exactly a
                    // ReferrerDetails. For a managed subclass it calls the ReferrerDetails
                    // implementation non-virtually, so an override that calls base does not loop
                    // back into itself.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // The local reference from Java is converted and then deleted. A Java null
                    // comes back as a null string.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setGrsCountryCode", "(Ljava/lang/String;)V", "GetSetGrsCountryCode_Ljava_lang_String_Handler")]
            set {
                const string __id = "setGrsCountryCode.(Ljava/lang/String;)V";
                // A null value becomes a Java null. Any other value becomes a local reference,
                // which the finally block frees even if the call throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static Delegate? cb_getInstallBeginTimestampMillisecond;
#pragma warning disable 0169
        static Delegate GetGetInstallBeginTimestampMillisecondHandler ()
        {
            if (cb_getInstallBeginTimestampMillisecond is null)
                cb_getInstallBeginTimestampMillisecond = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetInstallBeginTimestampMillisecond);
            return cb_getInstallBeginTimestampMillisecond;
        }

        /// <summary>
        /// The Java long goes back unchanged; neither side converts units.
        /// </summary>
        static long n_GetInstallBeginTimestampMillisecond (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Api.ReferrerDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.InstallBeginTimestampMillisecond;
        }
#pragma warning restore 0169

        static Delegate? cb_getInstallBeginTimestampSeconds;
#pragma warning disable 0169
        static Delegate GetGetInstallBeginTimestampSecondsHandler ()
        {
            if (cb_getInstallBeginTimestampSeconds is null)
                cb_getInstallBeginTimestampSeconds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetInstallBeginTimestampSeconds);
            return cb_getInstallBeginTimestampSeconds;
        }

        /// <summary>
        /// Same pattern as the callback above: Java receives the managed property value directly as
        /// a long.
        /// </summary>
        static long n_GetInstallBeginTimestampSeconds (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Api.ReferrerDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.InstallBeginTimestampSeconds;
        }
#pragma warning restore 0169
        static Delegate? cb_getInstallReferrer;
#pragma warning disable 0169
        static Delegate GetGetInstallReferrerHandler ()
        {
            if (cb_getInstallReferrer is null)
                cb_getInstallReferrer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInstallReferrer);
            return cb_getInstallReferrer;
        }

        /// <summary>
        /// Java owns the returned local string reference, which is zero when InstallReferrer is
        /// null.
        /// </summary>
        static IntPtr n_GetInstallReferrer (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Api.ReferrerDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.InstallReferrer);
        }
#pragma warning restore 0169

        static Delegate? cb_getReferrerClickTimestampMillisecond;
#pragma warning disable 0169
        static Delegate GetGetReferrerClickTimestampMillisecondHandler ()
        {
            if (cb_getReferrerClickTimestampMillisecond is null)
                cb_getReferrerClickTimestampMillisecond = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetReferrerClickTimestampMillisecond);
            return cb_getReferrerClickTimestampMillisecond;
        }

        /// <summary>
        /// Passes the managed property straight back to Java as a long, with no conversion.
        /// </summary>
        static long n_GetReferrerClickTimestampMillisecond (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Api.ReferrerDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ReferrerClickTimestampMillisecond;
        }
#pragma warning restore 0169

        static Delegate? cb_getReferrerClickTimestampSeconds;
#pragma warning disable 0169
        static Delegate GetGetReferrerClickTimestampSecondsHandler ()
        {
            if (cb_getReferrerClickTimestampSeconds is null)
                cb_getReferrerClickTimestampSeconds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetReferrerClickTimestampSeconds);
            return cb_getReferrerClickTimestampSeconds;
        }

        static long n_GetReferrerClickTimestampSeconds (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Api.ReferrerDetails> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ReferrerClickTimestampSeconds;
        }
#pragma warning restore 0169


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/constructor[@name='ReferrerDetails' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
        [Register (".ctor", "(Ljava/lang/String;JJ)V", "")]
        public unsafe ReferrerDetails (string? p0, long p1, long p2)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // As in the Bundle constructor, a handle that is already bound skips Java
            // construction.
            if (Handle != IntPtr.Zero)
                return;

            // Created before the try so the finally block can always free it. A null p0 becomes a
            // Java null.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                var __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_p0);
                // p1 and p2 are passed in this order as the two J (long) parameters of the
                // signature. No range checks are made on this side, so any long value reaches
                // Java.
                __args [1] = new JniArgumentValue (p1);
                __args [2] = new JniArgumentValue (p2);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;JJ)V", GetType (), __args);
                SetHandle (
					__r.Handle,
					JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;JJ)V", this, __args);
            } finally {
                // Freed only after FinishCreateInstance has run, so the Java constructor has
                // already used the string. If the Java object keeps the string, it holds its own
                // reference to it.
                JNIEnv.DeleteLocalRef (native_p0);
            }

        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/method[@name='getInstallBeginTimestampMillisecond' and count(parameter)=0]"
        public virtual unsafe long InstallBeginTimestampMillisecond {
            [Register ("getInstallBeginTimestampMillisecond", "()J", "GetGetInstallBeginTimestampMillisecondHandler")]
            get {
                const string __id = "getInstallBeginTimestampMillisecond.()J";
                try {
                    // InvokeVirtualInt64Method returns the Java long as is, so no reference needs
                    // releasing and the finally block has nothing to do.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/method[@name='getInstallBeginTimestampSeconds' and count(parameter)=0]"
        public virtual unsafe long InstallBeginTimestampSeconds {
            [Register ("getInstallBeginTimestampSeconds", "()J", "GetGetInstallBeginTimestampSecondsHandler")]
            get {
                const string __id = "getInstallBeginTimestampSeconds.()J";
                try {
                    // Same path as the millisecond getter, calling
                    // getInstallBeginTimestampSeconds. Its value is not derived from the
                    // millisecond property on this side.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/method[@name='getInstallReferrer' and count(parameter)=0]"
        public virtual unsafe string? InstallReferrer {
            [Register ("getInstallReferrer", "()Ljava/lang/String;", "GetGetInstallReferrerHandler")]
            get {
                const string __id = "getInstallReferrer.()Ljava/lang/String;";
                try {
                    // Converts and frees the returned local reference; a Java null yields null.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/method[@name='getReferrerClickTimestampMillisecond' and count(parameter)=0]"
        public virtual unsafe long ReferrerClickTimestampMillisecond {
            [Register ("getReferrerClickTimestampMillisecond", "()J", "GetGetReferrerClickTimestampMillisecondHandler")]
            get {
                const string __id = "getReferrerClickTimestampMillisecond.()J";
                try {
                    // Reads the Java long directly, using the same virtual/non-virtual dispatch
                    // rule as the other getters.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/class[@name='ReferrerDetails']/method[@name='getReferrerClickTimestampSeconds' and count(parameter)=0]"
        public virtual unsafe long ReferrerClickTimestampSeconds {
            [Register ("getReferrerClickTimestampSeconds", "()J", "GetGetReferrerClickTimestampSecondsHandler")]
            get {
                const string __id = "getReferrerClickTimestampSeconds.()J";
                try {
                    // Calls getReferrerClickTimestampSeconds separately; no value is computed from
                    // the millisecond property here.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Shared peer data for the Java ReferrerDetails class. It is declared last, but every
        /// member above depends on it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/installreferrer/api/ReferrerDetails", typeof (ReferrerDetails));
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/interface[@name='InstallReferrerStateListener']"
    [Register ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerStateListener", "", "Galvorio.Torrelio.Ads.Installreferrer.Api.IInstallReferrerStateListenerInvoker")]
    public interface IInstallReferrerStateListener : IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/interface[@name='InstallReferrerStateListener']/method[@name='onInstallReferrerServiceDisconnected' and count(parameter)=0]"
        [Register ("onInstallReferrerServiceDisconnected", "()V", "GetOnInstallReferrerServiceDisconnectedHandler:Galvorio.Torrelio.Ads.Installreferrer.Api.IInstallReferrerStateListenerInvoker, Galvorio.Torrelio.AdsInstallreferrer")]
        void OnInstallReferrerServiceDisconnected();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.api']/interface[@name='InstallReferrerStateListener']/method[@name='onInstallReferrerSetupFinished' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("onInstallReferrerSetupFinished", "(I)V", "GetOnInstallReferrerSetupFinished_IHandler:Galvorio.Torrelio.Ads.Installreferrer.Api.IInstallReferrerStateListenerInvoker, Galvorio.Torrelio.AdsInstallreferrer")]
        void OnInstallReferrerSetupFinished([global::Android.Runtime.IntDef (Type = "Java.Lang.Annotation.ElementType", Fields = new string [] { "1", "3", "0", "2", "4" })] int p0);

    }
}
