/*
 * Wraps a Java object that implements the background listener interface so managed code can call
 * it, and lets Java call a managed implementation. The constructor checks the handle against the
 * interface class, then pins the object's concrete class in class_ref. OnAppBackground resolves
 * its method ID on that class once and calls through JNI. In the other direction, the handler
 * getter named in the Register attribute supplies a cached delegate to n_OnAppBackground, which
 * unwraps the JNI references and calls the managed OnAppBackground.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Listeners {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/listeners/AppBackgroundListenerInternal", DoNotGenerateAcw=true)]
	internal partial class IAppBackgroundListenerInternalInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Listeners.IAppBackgroundListenerInternal {
		// The following are fields from: com.syrelin.core.internal.listeners.AppBackgroundListenerInternal

		IntPtr class_ref;

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/listeners/AppBackgroundListenerInternal", typeof (global::Com.Syrelin.Core.Internal.Listeners.IAppBackgroundListenerInternalInvoker));

		internal static new IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Syrelin.Core.Internal.Listeners.IAppBackgroundListenerInternal? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Listeners.IAppBackgroundListenerInternal> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// java_class_ref is the interface, so any Java object implementing it passes; anything
			// else throws InvalidCastException naming both classes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.listeners.AppBackgroundListenerInternal"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing after the delete keeps a second Dispose from deleting the same global
			// reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor takes the handle, so a wrong type is rejected
		/// first.
		/// </summary>
		public IAppBackgroundListenerInternalInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// A global reference outlives the current JNI frame; the local one is deleted at once
			// to free its slot.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onAppBackground_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetOnAppBackground_Landroid_content_Context_Handler ()
		{
			// Built once and cached, so every registration hands the runtime the same delegate.
			if (cb_onAppBackground_Landroid_content_Context_ == null)
				cb_onAppBackground_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnAppBackground_Landroid_content_Context_);
			return cb_onAppBackground_Landroid_content_Context_;
		}

		static void n_OnAppBackground_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			// DoNotTransfer: the references belong to the Java caller, so the wrappers must not
			// release them.
			global::Com.Syrelin.Core.Internal.Listeners.IAppBackgroundListenerInternal? __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Listeners.IAppBackgroundListenerInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullability warning; a Java null context still arrives as
			// null.
			__this.OnAppBackground (context!);
		}
#pragma warning restore 0169

		IntPtr id_onAppBackground_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.listeners']/interface[@name='AppBackgroundListenerInternal']/method[@name='onAppBackground' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("onAppBackground", "(Landroid/content/Context;)V", "GetOnAppBackground_Landroid_content_Context_Handler")]
		public unsafe void OnAppBackground (global::Android.Content.Context? context)
		{
			// Looked up on the concrete class on the first call and reused by this instance
			// afterwards.
			if (id_onAppBackground_Landroid_content_Context_ == IntPtr.Zero)
				id_onAppBackground_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "onAppBackground", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAppBackground_Landroid_content_Context_, __args);
		}

	}
}
