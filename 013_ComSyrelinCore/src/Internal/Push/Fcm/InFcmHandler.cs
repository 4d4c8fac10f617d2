/*
 * Lets managed code call a Java object implementing FcmHandler through JNI, and lets Java calls
 * reach a managed implementation of its two methods. The constructor validates the handle's type
 * and holds a global reference to the object's class until Dispose. Each outgoing call resolves
 * its method ID once per instance and passes a single Context. Incoming calls arrive at static n_
 * methods, whose delegates are created once, and are forwarded to the interface.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Content;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Push.Fcm {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.core.internal.push.fcm']/interface[@name='FcmHandler']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/push/fcm/FcmHandler", DoNotGenerateAcw=true)]
	internal class IFcmHandlerInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Push.Fcm.IFcmHandler {

		/// <summary>
		/// Interface class handle from _members, used only by Validate's instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. Method IDs are resolved against
		/// it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new IFcmHandler? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFcmHandler>(handle, transfer);
		}

		/// <summary>
		/// Called inside the base constructor argument, so a wrongly typed handle throws
		/// InvalidCastException before this wrapper is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.push.fcm.FcmHandler"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference once; resetting it to zero keeps a repeated Dispose from
		/// deleting it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference from GetObjectClass is promoted to a global one and then
		/// released, so only the global one remains.
		/// </summary>
		public IFcmHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for incoming initialiseModule calls, null until first requested.
		/// </summary>
		static Delegate? cb_initialiseModule_Landroid_content_Context_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate over n_InitialiseModule on the first call and returns the same
		/// instance afterwards.
		/// </summary>
		static Delegate GetInitialiseModule_Landroid_content_Context_Handler ()
		{
			if (cb_initialiseModule_Landroid_content_Context_ == null)
				cb_initialiseModule_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InitialiseModule_Landroid_content_Context_);
			return cb_initialiseModule_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps the receiver and Context handles without taking ownership; a null Context reaches
		/// InitialiseModule as null.
		/// </summary>
		static void n_InitialiseModule_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Syrelin.Core.Internal.Push.Fcm.IFcmHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.Fcm.IFcmHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.InitialiseModule (context!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for initialiseModule; zero means it has not been looked up against class_ref
		/// yet.
		/// </summary>
		IntPtr id_initialiseModule_Landroid_content_Context_;
		public unsafe void InitialiseModule (global::Android.Content.Context? context)
		{
			if (id_initialiseModule_Landroid_content_Context_ == IntPtr.Zero)
				id_initialiseModule_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "initialiseModule", "(Landroid/content/Context;)V");
			// One slot for the single Context argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_initialiseModule_Landroid_content_Context_, __args);
		}
		/// <summary>
		/// Cached delegate for incoming registerForPushToken calls.
		/// </summary>
		static Delegate? cb_registerForPushToken_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetRegisterForPushToken_Landroid_content_Context_Handler ()
		{
			if (cb_registerForPushToken_Landroid_content_Context_ == null)
				cb_registerForPushToken_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterForPushToken_Landroid_content_Context_);
			return cb_registerForPushToken_Landroid_content_Context_;
		}

		/// <summary>
		/// Same unwrapping as initialiseModule, forwarding to RegisterForPushToken.
		/// </summary>
		static void n_RegisterForPushToken_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Syrelin.Core.Internal.Push.Fcm.IFcmHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.Fcm.IFcmHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.RegisterForPushToken (context!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily resolved method ID for registerForPushToken.
		/// </summary>
		IntPtr id_registerForPushToken_Landroid_content_Context_;
		/// <summary>
		/// Single-argument void call on the wrapped object, using the cached method ID.
		/// </summary>
		public unsafe void RegisterForPushToken (global::Android.Content.Context? context)
		{
			if (id_registerForPushToken_Landroid_content_Context_ == IntPtr.Zero)
				id_registerForPushToken_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "registerForPushToken", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerForPushToken_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Binds the Java FcmHandler name to this managed type. It supplies the interface handle
		/// and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/push/fcm/FcmHandler", typeof (IFcmHandlerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Properties are not .NET style.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The same static members object is returned for every instance.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Properties are not .NET style.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Per-instance class reference taken in the constructor.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Properties are not .NET style.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed type registered in _members, which is IFcmHandlerInvoker.
			get { return _members.ManagedPeerType; }
		}
	}
}
