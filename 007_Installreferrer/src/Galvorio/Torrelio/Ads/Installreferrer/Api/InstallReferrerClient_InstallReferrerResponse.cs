/*
 * Binds the Java InstallReferrerResponse type, which here carries only int result codes, together
 * with an invoker that wraps Java instances as InstallReferrerClient.IInstallReferrerResponse. The
 * invoker checks the handle's type before wrapping it. It looks up the wrapped object's Java class
 * once in its constructor, holds it as a global reference until Dispose, and fetches each method
 * ID on first use into a per-instance field. Its static n_ callbacks go the other way: they cast
 * the managed peer to Java.Lang.Annotation.IAnnotation and forward annotationType, equals,
 * hashCode and toString.
 */
using System;
using Android.Runtime;

namespace Galvorio.Torrelio.Ads.Installreferrer.Api {
	public abstract partial class InstallReferrerClient {
		#pragma warning disable 1591
		[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$InstallReferrerResponse", DoNotGenerateAcw=true)]
		public abstract class InstallReferrerResponse : Java.Lang.Object {
			/// <summary>
			/// C# copies const values into each caller when it compiles, so these codes must match
			/// the Java constants. Ok is 0, and ServiceDisconnected (-1) is the only negative code.
			/// </summary>
			[global::Android.Runtime.Register ("DEVELOPER_ERROR")]
			public const int DeveloperError = 3;

			[global::Android.Runtime.Register ("FEATURE_NOT_SUPPORTED")]
			public const int FeatureNotSupported = 2;

			[global::Android.Runtime.Register ("OK")]
			public const int Ok = 0;

			[global::Android.Runtime.Register ("SERVICE_DISCONNECTED")]
			public const int ServiceDisconnected = -1;

			[global::Android.Runtime.Register ("SERVICE_UNAVAILABLE")]
			public const int ServiceUnavailable = 1;

			/// <summary>
			/// Internal constructor: code outside this assembly cannot derive from or create the
			/// type and can only read its constants.
			/// </summary>
			internal InstallReferrerResponse ()
			{
			}
		}
		#pragma warning restore 1591

		[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$InstallReferrerResponse", DoNotGenerateAcw=true)]
		internal class IInstallReferrerResponseInvoker : Java.Lang.Object, InstallReferrerClient.IInstallReferrerResponse {
			static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$InstallReferrerResponse", typeof (IInstallReferrerResponseInvoker));

			/// <summary>
			/// Global reference to the wrapped object's own Java class, owned by this instance and
			/// freed in Dispose; ThresholdClass returns it.
			/// </summary>
			IntPtr class_ref;

			static Delegate cb_annotationType;
			/// <summary>
			/// Method IDs are resolved against class_ref on first call and cached per instance;
			/// IntPtr.Zero means not yet looked up.
			/// </summary>
			IntPtr id_annotationType;
			static Delegate cb_equals_Ljava_lang_Object_;
			IntPtr id_equals_Ljava_lang_Object_;
			static Delegate cb_hashCode;
			IntPtr id_hashCode;
			static Delegate cb_toString;
			IntPtr id_toString;

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			public override Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
			[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static InstallReferrerClient.IInstallReferrerResponse GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<InstallReferrerClient.IInstallReferrerResponse> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle of the wrong Java type throws
			/// InvalidCastException before any wrapper takes it over.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galvorio.torrelio.ads.installreferrer.api.InstallReferrerClient.InstallReferrerResponse'.");
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it means a second Dispose does not delete the
			/// global reference twice. The base then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IInstallReferrerResponseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it outlives the current JNI frame; the local copy is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate GetAnnotationTypeHandler ()
			{
				if (cb_annotationType == null)
					cb_annotationType = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_AnnotationType));
				return cb_annotationType;
			}

			/// <summary>
			/// Called from Java: forwards annotationType to the managed peer and returns a new
			/// local reference to the resulting Class.
			/// </summary>
			static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<InstallReferrerClient.IInstallReferrerResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (((Java.Lang.Annotation.IAnnotation) __this).AnnotationType ());
			}

			public Java.Lang.Class AnnotationType ()
			{
				if (id_annotationType == IntPtr.Zero)
					id_annotationType = JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
				// The returned Class local reference is transferred to the wrapper.
				return Java.Lang.Object.GetObject<Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, id_annotationType), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetEquals_Ljava_lang_Object_Handler ()
			{
				if (cb_equals_Ljava_lang_Object_ == null)
					cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_Z (n_Equals_Ljava_lang_Object_));
				return cb_equals_Ljava_lang_Object_;
			}

			/// <summary>
			/// Wraps the Java argument without taking its reference and forwards it to the peer's
			/// Equals.
			/// </summary>
			static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
			{
				var __this = Java.Lang.Object.GetObject<InstallReferrerClient.IInstallReferrerResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var obj = Java.Lang.Object.GetObject<Java.Lang.Object> (native_obj, JniHandleOwnership.DoNotTransfer);
				return ((Java.Lang.Annotation.IAnnotation) __this).Equals (obj);
			}

			public unsafe bool Equals (Java.Lang.Object obj)
			{
				if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
					id_equals_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
				// A null obj is sent as a null reference. The result comes from Java's equals, not
				// from C# reference equality.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (obj == null ? IntPtr.Zero : obj.Handle);
				return JNIEnv.CallBooleanMethod (Handle, id_equals_Ljava_lang_Object_, __args);
			}

			static Delegate GetGetHashCodeHandler ()
			{
				if (cb_hashCode == null)
					cb_hashCode = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_I (n_GetHashCode));
				return cb_hashCode;
			}

			/// <summary>
			/// Forwards Java's hashCode to the managed peer.
			/// </summary>
			static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<InstallReferrerClient.IInstallReferrerResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return ((Java.Lang.Annotation.IAnnotation) __this).GetHashCode ();
			}

			public int GetHashCode ()
			{
				if (id_hashCode == IntPtr.Zero)
					id_hashCode = JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
				// Returns the Java object's hashCode value.
				return JNIEnv.CallIntMethod (Handle, id_hashCode);
			}

			static Delegate GetToStringHandler ()
			{
				if (cb_toString == null)
					cb_toString = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_ToString));
				return cb_toString;
			}

			/// <summary>
			/// The managed string is converted to a new Java string that Java takes as the return
			/// value.
			/// </summary>
			static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<InstallReferrerClient.IInstallReferrerResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (((Java.Lang.Annotation.IAnnotation) __this).ToString ());
			}

			public string ToString ()
			{
				if (id_toString == IntPtr.Zero)
					id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
				// GetString converts the Java string and releases its local reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
