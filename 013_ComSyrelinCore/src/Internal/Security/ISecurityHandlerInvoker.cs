/*
 * Wraps a Java object that implements the SecurityHandler interface so managed code can call its
 * cryptoText method. It also supplies the native callback through which Java reaches a managed
 * CryptoText implementation. The constructor checks the handle's class, then keeps a global
 * reference to the object's runtime class, which Dispose releases. CryptoText resolves its method
 * ID against that class on first use and caches it per instance. The callback delegate is cached
 * once for the whole type.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Security
{
	[global::Android.Runtime.Register ("com/syrelin/core/internal/security/SecurityHandler", DoNotGenerateAcw=true)]
	internal class ISecurityHandlerInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Security.ISecurityHandler {
		/// <summary>
		/// Binds this type to the Java interface path; java_class_ref below comes from it, while
		/// instance calls use class_ref instead.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/security/SecurityHandler", typeof (ISecurityHandlerInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, not the interface. It is
		/// created in the constructor, must stay valid for GetMethodID in CryptoText, and is freed
		/// only in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface class itself, used by Validate to check that a handle implements
		/// SecurityHandler.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		public static global::Com.Syrelin.Core.Internal.Security.ISecurityHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Security.ISecurityHandler> (handle,  transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a handle of the wrong type throws
		/// InvalidCastException naming its actual Java class before any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.security.SecurityHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISecurityHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which stops being valid when the current
			// JNI frame ends. It is promoted to a global one and the local reference is released
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_cryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_;
#pragma warning disable 0169
		static Delegate GetCryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_Handler ()
		{
			// Built on the first request and reused for every later one.
			if (cb_cryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_ == null)
				cb_cryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_);
			return cb_cryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_;
		}

		static IntPtr n_CryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cryptographyRequest)
		{
			// Entry point when Java calls cryptoText on a managed implementation. Both handles are
			// wrapped with DoNotTransfer because Java still owns them, and the response goes back
			// to Java as a new local reference.
			global::Com.Syrelin.Core.Internal.Security.ISecurityHandler __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Security.ISecurityHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyRequest cryptographyRequest = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyRequest> (native_cryptographyRequest, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CryptoText (cryptographyRequest));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_cryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_;
		public unsafe global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyResponse CryptoText (global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyRequest cryptographyRequest)
		{
			// Looked up by name and JNI signature against the concrete class; a mismatch with the
			// Java declaration fails here at run time.
			if (id_cryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_ == IntPtr.Zero)
				id_cryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_ = JNIEnv.GetMethodID (class_ref, "cryptoText", "(Lcom/syrelin/core/internal/model/cryptography/CryptographyRequest;)Lcom/syrelin/core/internal/model/cryptography/CryptographyResponse;");
			JValue* __args = stackalloc JValue [1];
			// A null request is passed to Java as a null reference.
			__args [0] = new JValue (cryptographyRequest == null ? IntPtr.Zero : ((global::Java.Lang.Object) cryptographyRequest).Handle);
			// The returned local reference is handed to the wrapper with TransferLocalRef, so no
			// explicit delete follows.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyResponse> (JNIEnv.CallObjectMethod  (Handle, id_cryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_, __args), JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
