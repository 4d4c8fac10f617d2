/*
 * Binds a Java callback interface whose onComplete receives a TokenRegistrationResult, and works
 * in both directions. The invoker wraps a Java object that implements the interface so that
 * managed code can call onComplete on it, with the method ID looked up lazily against a class
 * reference captured at construction. The static n_ callback, handed out through the Get...Handler
 * method named in the interface's Register attribute, lets Java call a managed implementation. The
 * implementor and the event-args class let managed code subscribe as an ordinary .NET event, with
 * the result passed through unchanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Firebase.Listener {

	[Register ("com/syrelin/firebase/listener/OnFcmRegistrationCompleteListener", "", "Com.Syrelin.Firebase.Listener.IOnFcmRegistrationCompleteListenerInvoker")]
	public interface IOnFcmRegistrationCompleteListener : IJavaObject, IJavaPeerable {
		[Register ("onComplete", "(Lcom/syrelin/pushbase/model/TokenRegistrationResult;)V", "GetOnComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_Handler:Com.Syrelin.Firebase.Listener.IOnFcmRegistrationCompleteListenerInvoker, TelneRex")]
		void OnComplete (Com.Syrelin.Pushbase.Model.TokenRegistrationResult result);
	}

	/// <summary>
	/// Shares the interface's Java name but sets DoNotGenerateAcw, so no Java class is generated;
	/// it only wraps Java objects that already exist.
	/// </summary>
	[Register ("com/syrelin/firebase/listener/OnFcmRegistrationCompleteListener", DoNotGenerateAcw = true)]
	internal class IOnFcmRegistrationCompleteListenerInvoker : global::Java.Lang.Object, IOnFcmRegistrationCompleteListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/firebase/listener/OnFcmRegistrationCompleteListener", typeof (IOnFcmRegistrationCompleteListenerInvoker));

		/// <summary>
		/// Reference to the interface type, used by Validate; distinct from the per-instance
		/// class_ref, which is the object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and freed
		/// in Dispose; GetMethodID searches this class.
		/// </summary>
		IntPtr class_ref;

		public static IOnFcmRegistrationCompleteListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnFcmRegistrationCompleteListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object does not implement the
		/// interface is rejected with InvalidCastException before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.syrelin.firebase.listener.OnFcmRegistrationCompleteListener'.");
			return handle;
		}

		/// <summary>
		/// Frees the global class reference before the base releases the object; zeroing it makes a
		/// second Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that lasts only for the current JNI frame, so
		/// it is promoted to a global reference and the local copy is freed at once.
		/// </summary>
		public IOnFcmRegistrationCompleteListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_;

		/// <summary>
		/// Builds the wrapped delegate on the first request and caches it;
		/// JNINativeWrapper.CreateDelegate adds the runtime's exception handling around calls
		/// coming from Java.
		/// </summary>
		static Delegate GetOnComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_Handler ()
		{
			if (cb_onComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_ == null)
				cb_onComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_));
			return cb_onComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_;
		}

		/// <summary>
		/// Entry point when Java calls onComplete on a managed implementation; both handles belong
		/// to the caller's JNI frame, so they are looked up with DoNotTransfer before the call is
		/// forwarded.
		/// </summary>
		static void n_OnComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			var __this = global::Java.Lang.Object.GetObject<IOnFcmRegistrationCompleteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var result = global::Java.Lang.Object.GetObject<Com.Syrelin.Pushbase.Model.TokenRegistrationResult> (native_result, JniHandleOwnership.DoNotTransfer);
			__this.OnComplete (result);
		}

		/// <summary>
		/// Cached per invoker instance; zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_onComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_;

		public unsafe void OnComplete (Com.Syrelin.Pushbase.Model.TokenRegistrationResult result)
		{
			if (id_onComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_ == IntPtr.Zero)
				id_onComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/syrelin/pushbase/model/TokenRegistrationResult;)V");
			// One stack slot for the single argument; a null result is sent as a null Java
			// reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onComplete_Lcom_syrelin_pushbase_model_TokenRegistrationResult_, __args);
		}
	}

	/// <summary>
	/// Carries the TokenRegistrationResult from onComplete to managed handlers; the value is set
	/// once in the constructor and exposed read-only.
	/// </summary>
	public class FcmRegistrationCompleteEventArgs : EventArgs {

		public FcmRegistrationCompleteEventArgs (Com.Syrelin.Pushbase.Model.TokenRegistrationResult result)
		{
			this.result = result;
		}

		Com.Syrelin.Pushbase.Model.TokenRegistrationResult result;

		public Com.Syrelin.Pushbase.Model.TokenRegistrationResult Result {
			get { return result; }
		}
	}

	[Register ("mono/com/syrelin/firebase/listener/OnFcmRegistrationCompleteListenerImplementor")]
	internal sealed class IOnFcmRegistrationCompleteListenerImplementor : global::Java.Lang.Object, IOnFcmRegistrationCompleteListener {

		object sender;

		/// <summary>
		/// Creates the Java peer registered under the mono/ name, so that Java onComplete calls
		/// reach this object and raise Handler with the stored sender.
		/// </summary>
		public IOnFcmRegistrationCompleteListenerImplementor (object sender)
			: base (JNIEnv.StartCreateInstance ("mono/com/syrelin/firebase/listener/OnFcmRegistrationCompleteListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<FcmRegistrationCompleteEventArgs> Handler;

		public void OnComplete (Com.Syrelin.Pushbase.Model.TokenRegistrationResult result)
		{
			// The local copy keeps a concurrent unsubscribe from turning into a null call; with no
			// subscribers the result is ignored.
			var __h = Handler;
			if (__h != null)
				__h (sender, new FcmRegistrationCompleteEventArgs (result));
		}

		/// <summary>
		/// True when no handler is attached; a null value throws because the field is read
		/// directly.
		/// </summary>
		internal static bool __IsEmpty (IOnFcmRegistrationCompleteListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
