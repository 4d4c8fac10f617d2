/*
 * Lets managed code call a Java object that implements the LogAdapter interface, and lets Java
 * call into a managed implementation of it. The constructor checks the handle's type and then
 * holds a global reference to the object's concrete class. IsLoggable and Log look up their Java
 * method IDs on that class once and reuse them. The static n_ methods work in the other direction:
 * they find the managed ILogAdapter behind a Java reference and pass the arguments on to it.
 * Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Logger {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.core.internal.logger']/interface[@name='LogAdapter']"
	[Register ("com/syrelin/core/internal/logger/LogAdapter", DoNotGenerateAcw=true)]
	internal class ILogAdapterInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Logger.ILogAdapter {
		/// <summary>
		/// Class handle of the LogAdapter interface itself, used only by Validate; it differs from
		/// class_ref, which holds the object's own runtime class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance; it is set in the constructor, deleted in
		/// Dispose, and is the class on which both method IDs are resolved.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Syrelin.Core.Internal.Logger.ILogAdapter? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.ILogAdapter> (handle, transfer);
		}


		/// <summary>
		/// Runs before the base constructor stores the handle, so a Java object that does not
		/// implement LogAdapter is rejected with an InvalidCastException naming its actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.logger.LogAdapter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion makes a second Dispose skip the delete instead of releasing
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ILogAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference for the life of this wrapper, and the
			// local one is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_isLoggable_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is made on first request and then reused, so later requests share one
		/// marshalling wrapper.
		/// </summary>
		static Delegate GetIsLoggable_IHandler ()
		{
			if (cb_isLoggable_I == null)
				cb_isLoggable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsLoggable_I);
			return cb_isLoggable_I;
		}

		static bool n_IsLoggable_I (IntPtr jnienv, IntPtr native__this, int logLevel)
		{
			// DoNotTransfer leaves ownership of native__this with the Java caller; the lookup only
			// finds or creates the managed peer.
			global::Com.Syrelin.Core.Internal.Logger.ILogAdapter? __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.ILogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLoggable (logLevel);
		}
#pragma warning restore 0169

		IntPtr id_isLoggable_I;
		public unsafe bool IsLoggable (int logLevel)
		{
			// The ID stays zero until the first call and is then kept for this instance; it is
			// looked up on the concrete class rather than on the interface.
			if (id_isLoggable_I == IntPtr.Zero)
				id_isLoggable_I = JNIEnv.GetMethodID (class_ref, "isLoggable", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (logLevel);
			return JNIEnv.CallBooleanMethod (Handle, id_isLoggable_I, __args);
		}

		static Delegate? cb_log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetLog_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILLLL_V) n_Log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Each string handle is copied into a managed string without taking ownership, and the
		/// throwable handle is resolved to its managed peer before the call goes to the managed
		/// Log.
		/// </summary>
		static void n_Log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, int logLevel, IntPtr native_tag, IntPtr native_subTag, IntPtr native_message, IntPtr native_throwable)
		{
			global::Com.Syrelin.Core.Internal.Logger.ILogAdapter? __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Logger.ILogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
			string? subTag = JNIEnv.GetString (native_subTag, JniHandleOwnership.DoNotTransfer)!;
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, JniHandleOwnership.DoNotTransfer);
			__this.Log (logLevel, tag, subTag, message, throwable);
		}
#pragma warning restore 0169

		IntPtr id_log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		public unsafe void Log (int logLevel, string? tag, string? subTag, string? message, global::Java.Lang.Throwable? throwable)
		{
			if (id_log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "log", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V");
			// Each string becomes a new Java local reference owned by this method and deleted once
			// the call returns.
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_subTag = JNIEnv.NewString (subTag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (logLevel);
			__args [1] = new JValue (native_tag);
			__args [2] = new JValue (native_subTag);
			__args [3] = new JValue (native_message);
			// The throwable is passed by its existing handle, or as a null reference, and is not
			// released here because this method did not create it.
			__args [4] = new JValue (throwable == null ? IntPtr.Zero : throwable.Handle);
			JNIEnv.CallVoidMethod (Handle, id_log_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_subTag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/logger/LogAdapter", typeof (ILogAdapterInvoker));
	}

}
