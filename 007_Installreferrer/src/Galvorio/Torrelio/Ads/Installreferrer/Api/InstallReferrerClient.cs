/*
 * Exposes a Java install-referrer client class to C# through JNI, in both directions. The abstract
 * InstallReferrerClient pairs each Java method with a handler getter that builds a delegate once
 * and caches it in a static field. The delegate's n_ callback finds the managed peer of the
 * calling Java object and forwards to the abstract C# member, so a C# subclass can answer calls
 * made from Java. InstallReferrerClientInvoker works the other way: it wraps a Java instance and
 * turns each abstract member into a JNI call through its peer-member table. NewBuilder is the
 * static entry point that returns the Java builder wrapped in C#.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using Android.Runtime;

namespace Galvorio.Torrelio.Ads.Installreferrer.Api {
    [Register ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient", DoNotGenerateAcw=true)]
    public abstract partial class InstallReferrerClient : Java.Lang.Object {
		/// <summary>
		/// Peer-member table keyed by the Java class name. Field access, construction and static
		/// calls in this class resolve their JNI IDs through it, so the string must match the Java
		/// class exactly.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient", typeof (InstallReferrerClient));

		/// <summary>
		/// Each delegate starts null and is filled by its matching Get...Handler on first request,
		/// then reused.
		/// </summary>
		static Delegate cb_getInstallReferrer;
		static Delegate cb_isReady;
		static Delegate cb_endConnection;
		static Delegate cb_setInstallReferrer_Ljava_lang_String_Ljava_lang_String_JJ;
		static Delegate cb_startConnection_Lcom_galvorio_torrelio_ads_installreferrer_api_InstallReferrerStateListener_;

		/// <summary>
		/// Reads and writes the Java instance field isTest directly, with no Java getter or setter
		/// involved. The ".Z" suffix is the JNI type code for boolean, so the key must change if
		/// the Java field's type changes.
		/// </summary>
		[Register ("isTest")]
		protected bool IsTest {
			get {
				return _members.InstanceFields.GetBooleanValue ("isTest.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("isTest.Z", this, value);
			}
		}

		/// <summary>
		/// Handle of the Java class object held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Report this binding's own Java class and managed type to the Java.Lang.Object base,
		/// instead of the base class's defaults.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer tells the base whether this wrapper takes
		/// over the reference or leaves it with the caller.
		/// </summary>
		protected InstallReferrerClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe InstallReferrerClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by this point means the Java side created this peer itself, so
			// no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The new local reference is adopted between the start and finish steps, because the
			// Java constructor has to run against a peer that already holds its handle.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public abstract ReferrerDetails InstallReferrer {
			[Register ("getInstallReferrer", "()Lcom/galvorio/torrelio/ads/installreferrer/api/ReferrerDetails;", "GetGetInstallReferrerHandler")]
			get;
		}

		/// <summary>
		/// The runtime looks up this method by the name given in the Register attribute on
		/// InstallReferrer, so renaming it breaks the Java-to-C# link.
		/// </summary>
		static Delegate GetGetInstallReferrerHandler ()
		{
			if (cb_getInstallReferrer == null)
				cb_getInstallReferrer = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetInstallReferrer));
			return cb_getInstallReferrer;
		}

		/// <summary>
		/// Runs when Java calls getInstallReferrer on an object backed by C#. It looks up the peer
		/// without taking its reference, reads the property, and returns a new local reference for
		/// Java to own.
		/// </summary>
		static IntPtr n_GetInstallReferrer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<InstallReferrerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.InstallReferrer);
		}

		public abstract bool IsReady {
			[Register ("isReady", "()Z", "GetIsReadyHandler")]
			get;
		}

		static Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_IsReady));
			return cb_isReady;
		}

		/// <summary>
		/// Forwards Java's isReady to the subclass and returns the bool as the JNI result.
		/// </summary>
		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<InstallReferrerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady;
		}

		static Delegate GetEndConnectionHandler ()
		{
			if (cb_endConnection == null)
				cb_endConnection = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_EndConnection));
			return cb_endConnection;
		}

		/// <summary>
		/// Forwards Java's endConnection to the subclass; nothing is returned.
		/// </summary>
		static void n_EndConnection (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<InstallReferrerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EndConnection ();
		}

		[Register ("endConnection", "()V", "GetEndConnectionHandler")]
		public abstract void EndConnection ();

		/// <summary>
		/// Calls the static Java newBuilder. A null context goes to Java as a null reference. The
		/// returned local reference is handed to the Builder wrapper, and GC.KeepAlive holds p0
		/// until Java has returned so its handle stays valid during the call.
		/// </summary>
		[Register ("newBuilder", "(Landroid/content/Context;)Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$Builder;", "")]
		public static unsafe InstallReferrerClient.Builder NewBuilder (Android.Content.Context p0)
		{
			try {
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
				__args [0] = new Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newBuilder.(Landroid/content/Context;)Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$Builder;", __args);
				return Java.Lang.Object.GetObject<InstallReferrerClient.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetInstallReferrer_Ljava_lang_String_Ljava_lang_String_JJHandler ()
		{
			if (cb_setInstallReferrer_Ljava_lang_String_Ljava_lang_String_JJ == null)
				cb_setInstallReferrer_Ljava_lang_String_Ljava_lang_String_JJ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPLLJJ_I (n_SetInstallReferrer_Ljava_lang_String_Ljava_lang_String_JJ));
			return cb_setInstallReferrer_Ljava_lang_String_Ljava_lang_String_JJ;
		}

		/// <summary>
		/// Converts both Java strings to C# strings without releasing Java's references, and passes
		/// the two longs through unchanged. The subclass's int result becomes the Java return
		/// value.
		/// </summary>
		static int n_SetInstallReferrer_Ljava_lang_String_Ljava_lang_String_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, long p3)
		{
			var __this = Java.Lang.Object.GetObject<InstallReferrerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.SetInstallReferrer (p0, p1, p2, p3);
		}

		[Register ("setInstallReferrer", "(Ljava/lang/String;Ljava/lang/String;JJ)I", "GetSetInstallReferrer_Ljava_lang_String_Ljava_lang_String_JJHandler")]
		public abstract int SetInstallReferrer (string p0, string p1, long p2, long p3);

		static Delegate GetStartConnection_Lcom_galvorio_torrelio_ads_installreferrer_api_InstallReferrerStateListener_Handler ()
		{
			if (cb_startConnection_Lcom_galvorio_torrelio_ads_installreferrer_api_InstallReferrerStateListener_ == null)
				cb_startConnection_Lcom_galvorio_torrelio_ads_installreferrer_api_InstallReferrerStateListener_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_StartConnection_Lcom_galvorio_torrelio_ads_installreferrer_api_InstallReferrerStateListener_));
			return cb_startConnection_Lcom_galvorio_torrelio_ads_installreferrer_api_InstallReferrerStateListener_;
		}

		/// <summary>
		/// Wraps the Java listener as IInstallReferrerStateListener, leaving its reference with
		/// Java, and passes it to the subclass's StartConnection.
		/// </summary>
		static void n_StartConnection_Lcom_galvorio_torrelio_ads_installreferrer_api_InstallReferrerStateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<InstallReferrerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = Java.Lang.Object.GetObject<IInstallReferrerStateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StartConnection (p0);
		}

		[Register ("startConnection", "(Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerStateListener;)V", "GetStartConnection_Lcom_galvorio_torrelio_ads_installreferrer_api_InstallReferrerStateListener_Handler")]
		public abstract void StartConnection (IInstallReferrerStateListener p0);
    }

    /// <summary>
    /// Concrete wrapper for a Java InstallReferrerClient instance, so the abstract type can still
    /// be returned from Java calls such as Builder.Build. Each override invokes the Java method
    /// through the invoker's own peer members.
    /// </summary>
    [Register ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient", DoNotGenerateAcw=true)]
    internal class InstallReferrerClientInvoker : InstallReferrerClient {
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient", typeof (InstallReferrerClientInvoker));

		public InstallReferrerClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe ReferrerDetails InstallReferrer {
			[Register ("getInstallReferrer", "()Lcom/galvorio/torrelio/ads/installreferrer/api/ReferrerDetails;", "GetGetInstallReferrerHandler")]
			get {
				// The Java result's local reference is transferred to the ReferrerDetails wrapper,
				// which becomes responsible for releasing it.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getInstallReferrer.()Lcom/galvorio/torrelio/ads/installreferrer/api/ReferrerDetails;", this, null);
				return Java.Lang.Object.GetObject<ReferrerDetails> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe bool IsReady {
			[Register ("isReady", "()Z", "GetIsReadyHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isReady.()Z", this, null);
			}
		}

		[Register ("endConnection", "()V", "GetEndConnectionHandler")]
		public override unsafe void EndConnection ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("endConnection.()V", this, null);
		}

		[Register ("setInstallReferrer", "(Ljava/lang/String;Ljava/lang/String;JJ)I", "GetSetInstallReferrer_Ljava_lang_String_Ljava_lang_String_JJHandler")]
		public override unsafe int SetInstallReferrer (string p0, string p1, long p2, long p3)
		{
			// Both strings become Java local references before the call. They are deleted in
			// finally, so they are released even if the Java method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [4];
				__args [0] = new Java.Interop.JniArgumentValue (native_p0);
				__args [1] = new Java.Interop.JniArgumentValue (native_p1);
				__args [2] = new Java.Interop.JniArgumentValue (p2);
				__args [3] = new Java.Interop.JniArgumentValue (p3);
				return _members.InstanceMethods.InvokeAbstractInt32Method ("setInstallReferrer.(Ljava/lang/String;Ljava/lang/String;JJ)I", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[Register ("startConnection", "(Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerStateListener;)V", "GetStartConnection_Lcom_galvorio_torrelio_ads_installreferrer_api_InstallReferrerStateListener_Handler")]
		public override unsafe void StartConnection (IInstallReferrerStateListener p0)
		{
			try {
				Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
				// The listener is cast to Java.Lang.Object to get its handle, so any
				// implementation passed here must derive from it; null is sent as a null
				// reference. KeepAlive keeps the listener reachable until Java returns.
				__args [0] = new Java.Interop.JniArgumentValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("startConnection.(Lcom/galvorio/torrelio/ads/installreferrer/api/InstallReferrerStateListener;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
    }
}
