/*
 * Wraps a Java object that implements the preference interface so managed code can call it through
 * JNI, and also supplies native callbacks for the opposite direction. Managed calls such as GetInt
 * or PutString look up the Java method ID on first use, turn string and set arguments into JNI
 * local references, pass them in a stack-allocated JValue array, make the call and then delete
 * those local references. The n_ methods run when Java invokes a method on an object backed by a
 * managed implementation: they find the managed peer for the native this pointer, convert the
 * arguments, call the interface member and convert any result back to a JNI handle. Each instance
 * holds a global reference to the wrapped object's runtime class, made in the constructor and
 * released in Dispose, and every method ID lookup goes through it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Storage.Preference {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/interface[@name='MoESharedPreference']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/preference/MoESharedPreference", DoNotGenerateAcw=true)]
	internal class IMoESharedPreferenceInvoker : global::Java.Lang.Object, global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference {
		/// <summary>
		/// Binds the JNI interface name to this managed type; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this one static instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/storage/preference/MoESharedPreference", typeof (IMoESharedPreferenceInvoker));

		/// <summary>
		/// Handle of the interface class itself, read only by Validate for the instance-of check;
		/// method lookups use the per-instance class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, set in the constructor and
		/// zeroed in Dispose. Because it is the concrete class rather than the interface, every
		/// GetMethodID call below resolves against the object's actual class.
		/// </summary>
		IntPtr class_ref;

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the per-instance concrete class, not the interface class, as the threshold
			// class.
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Returns the managed peer for handle typed as the interface; transfer states whether the
		/// caller's reference is handed over or kept.
		/// </summary>
		public static new global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a Java object that does not
		/// implement the interface is rejected with an InvalidCastException naming both its runtime
		/// class and the expected interface, instead of failing later at a method call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.core.internal.storage.preference.MoESharedPreference"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check keeps a second Dispose call from deleting the same global reference
			// twice; zeroing the field afterwards is what makes that check work.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The class reference is released first, then the base class releases the object
			// handle itself.
			base.Dispose (disposing);
		}

		public IMoESharedPreferenceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI
			// frame, so it is promoted to a global reference that lives as long as this wrapper,
			// and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for n_GetPreference; being static, it is shared by every instance.
		/// </summary>
		static Delegate? cb_getPreference;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper delegate on the first call and returns the cached one on every later
		/// call.
		/// </summary>
		static Delegate GetGetPreferenceHandler ()
		{
			if (cb_getPreference == null)
				cb_getPreference = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPreference);
			return cb_getPreference;
		}

		/// <summary>
		/// Entered from Java with the JNI environment and a reference to the Java object;
		/// DoNotTransfer leaves that reference owned by the JNI caller. The Preference value goes
		/// back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetPreference (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Preference);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for getPreference, where zero means not looked up yet. Each method below
		/// keeps its own field of this kind, filled on first use against class_ref.
		/// </summary>
		IntPtr id_getPreference;
		public unsafe global::Android.Content.ISharedPreferences? Preference {
			get {
				if (id_getPreference == IntPtr.Zero)
					id_getPreference = JNIEnv.GetMethodID (class_ref, "getPreference", "()Landroid/content/SharedPreferences;");
				// TransferLocalRef hands the local reference returned by Java to the managed
				// wrapper, which then becomes responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (JNIEnv.CallObjectMethod (Handle, id_getPreference), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_clearData;
#pragma warning disable 0169
		static Delegate GetClearDataHandler ()
		{
			if (cb_clearData == null)
				cb_clearData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearData);
			return cb_clearData;
		}

		static void n_ClearData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearData ();
		}
#pragma warning restore 0169

		IntPtr id_clearData;
		/// <summary>
		/// Takes no arguments, so the Java method is called with the ()V signature and no JValue
		/// array.
		/// </summary>
		public unsafe void ClearData ()
		{
			if (id_clearData == IntPtr.Zero)
				id_clearData = JNIEnv.GetMethodID (class_ref, "clearData", "()V");
			JNIEnv.CallVoidMethod (Handle, id_clearData);
		}

		static Delegate? cb_getBoolean_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetGetBoolean_Ljava_lang_String_ZHandler ()
		{
			if (cb_getBoolean_Ljava_lang_String_Z == null)
				cb_getBoolean_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_Z) n_GetBoolean_Ljava_lang_String_Z);
			return cb_getBoolean_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Only the key needs converting to a managed string; the bool default arrives by value.
		/// </summary>
		static bool n_GetBoolean_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, bool defaultValue)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetBoolean (key, defaultValue);
		}
#pragma warning restore 0169

		IntPtr id_getBoolean_Ljava_lang_String_Z;
		/// <summary>
		/// For GetBoolean("enabled", true), the key becomes a Java string local reference, the
		/// array holds that reference and true, and CallBooleanMethod runs getBoolean with
		/// signature (Ljava/lang/String;Z)Z, a String and a boolean in and a boolean out. The key
		/// reference is deleted before the result is returned.
		/// </summary>
		public unsafe bool GetBoolean (string? key, bool defaultValue)
		{
			if (id_getBoolean_Ljava_lang_String_Z == IntPtr.Zero)
				id_getBoolean_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "getBoolean", "(Ljava/lang/String;Z)Z");
			IntPtr native_key = JNIEnv.NewString (key);
			// The JValue array lives on the stack, so it needs no freeing, and it has exactly as
			// many slots as the Java signature has parameters.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (defaultValue);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_getBoolean_Ljava_lang_String_Z, __args);
			// The key must outlive the call but not this method; deleting it here keeps local
			// references from piling up when many calls run inside one JNI frame.
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		static Delegate? cb_getInt_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetGetInt_Ljava_lang_String_IHandler ()
		{
			if (cb_getInt_Ljava_lang_String_I == null)
				cb_getInt_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetInt_Ljava_lang_String_I);
			return cb_getInt_Ljava_lang_String_I;
		}

		static int n_GetInt_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_key, int defaultValue)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetInt (key, defaultValue);
		}
#pragma warning restore 0169

		IntPtr id_getInt_Ljava_lang_String_I;
		/// <summary>
		/// Same sequence as GetBoolean with an int: the signature is (Ljava/lang/String;I)I, so
		/// GetInt("count", 5) passes the key and 5 and returns the int that Java's getInt returns.
		/// </summary>
		public unsafe int GetInt (string? key, int defaultValue)
		{
			if (id_getInt_Ljava_lang_String_I == IntPtr.Zero)
				id_getInt_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "getInt", "(Ljava/lang/String;I)I");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (defaultValue);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getInt_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		static Delegate? cb_getLong_Ljava_lang_String_J;
#pragma warning disable 0169
		static Delegate GetGetLong_Ljava_lang_String_JHandler ()
		{
			if (cb_getLong_Ljava_lang_String_J == null)
				cb_getLong_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_J) n_GetLong_Ljava_lang_String_J);
			return cb_getLong_Ljava_lang_String_J;
		}

		static long n_GetLong_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_key, long defaultValue)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetLong (key, defaultValue);
		}
#pragma warning restore 0169

		IntPtr id_getLong_Ljava_lang_String_J;
		/// <summary>
		/// J is the JNI code for long, so the default crosses as a 64-bit value with no narrowing.
		/// </summary>
		public unsafe long GetLong (string? key, long defaultValue)
		{
			if (id_getLong_Ljava_lang_String_J == IntPtr.Zero)
				id_getLong_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "getLong", "(Ljava/lang/String;J)J");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (defaultValue);
			long __ret = JNIEnv.CallLongMethod (Handle, id_getLong_Ljava_lang_String_J, __args);
			JNIEnv.DeleteLocalRef (native_key);
			return __ret;
		}

		static Delegate? cb_getString_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetString_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getString_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getString_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetString_Ljava_lang_String_Ljava_lang_String_);
			return cb_getString_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_GetString_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_defaultValue)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the key, the default is not asserted non-null and is passed on to GetString
			// as it arrives.
			string? defaultValue = JNIEnv.GetString (native_defaultValue, JniHandleOwnership.DoNotTransfer);
			// NewString creates a local reference for the result, which is handed to the Java
			// caller on return.
			return JNIEnv.NewString (__this.GetString (key, defaultValue));
		}
#pragma warning restore 0169

		IntPtr id_getString_Ljava_lang_String_Ljava_lang_String_;
		public unsafe string? GetString (string? key, string? defaultValue)
		{
			if (id_getString_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getString_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_key = JNIEnv.NewString (key);
			// Both strings become local references and both are deleted after the call, while the
			// returned string is read and its reference released in one step through
			// TransferLocalRef.
			IntPtr native_defaultValue = JNIEnv.NewString (defaultValue);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_defaultValue);
			string? __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getString_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_defaultValue);
			return __ret;
		}

		static Delegate? cb_getStringSet_Ljava_lang_String_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetGetStringSet_Ljava_lang_String_Ljava_util_Set_Handler ()
		{
			if (cb_getStringSet_Ljava_lang_String_Ljava_util_Set_ == null)
				cb_getStringSet_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetStringSet_Ljava_lang_String_Ljava_util_Set_);
			return cb_getStringSet_Ljava_lang_String_Ljava_util_Set_;
		}

		static IntPtr n_GetStringSet_Ljava_lang_String_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_defaultValue)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java set as an ICollection of strings, leaving its reference with
			// the JNI caller.
			global::System.Collections.Generic.ICollection<string?> defaultValue = Android.Runtime.JavaSet<string?>.FromJniHandle (native_defaultValue, JniHandleOwnership.DoNotTransfer)!;
			return Android.Runtime.JavaSet<string?>.ToLocalJniHandle (__this.GetStringSet (key, defaultValue));
		}
#pragma warning restore 0169

		IntPtr id_getStringSet_Ljava_lang_String_Ljava_util_Set_;
		public unsafe global::System.Collections.Generic.ICollection<string?>? GetStringSet (string? key, global::System.Collections.Generic.ICollection<string?>? defaultValue)
		{
			if (id_getStringSet_Ljava_lang_String_Ljava_util_Set_ == IntPtr.Zero)
				id_getStringSet_Ljava_lang_String_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "getStringSet", "(Ljava/lang/String;Ljava/util/Set;)Ljava/util/Set;");
			IntPtr native_key = JNIEnv.NewString (key);
			// The managed collection is turned into a Java set local reference so it can go into
			// the JValue array; it is deleted after the call, as the key is.
			IntPtr native_defaultValue = Android.Runtime.JavaSet<string?>.ToLocalJniHandle (defaultValue);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_defaultValue);
			// The returned Java set is taken over through TransferLocalRef and exposed as an
			// ICollection of strings.
			global::System.Collections.Generic.ICollection<string?>? __ret = Android.Runtime.JavaSet<string?>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getStringSet_Ljava_lang_String_Ljava_util_Set_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_defaultValue);
			return __ret;
		}

		static Delegate? cb_putBoolean_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetPutBoolean_Ljava_lang_String_ZHandler ()
		{
			if (cb_putBoolean_Ljava_lang_String_Z == null)
				cb_putBoolean_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_PutBoolean_Ljava_lang_String_Z);
			return cb_putBoolean_Ljava_lang_String_Z;
		}

		static void n_PutBoolean_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, bool value)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			__this.PutBoolean (key, value);
		}
#pragma warning restore 0169

		IntPtr id_putBoolean_Ljava_lang_String_Z;
		/// <summary>
		/// Passes key and value to putBoolean and gets nothing back, so only the key reference
		/// needs cleanup.
		/// </summary>
		public unsafe void PutBoolean (string? key, bool value)
		{
			if (id_putBoolean_Ljava_lang_String_Z == IntPtr.Zero)
				id_putBoolean_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "putBoolean", "(Ljava/lang/String;Z)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (Handle, id_putBoolean_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		static Delegate? cb_putInt_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetPutInt_Ljava_lang_String_IHandler ()
		{
			if (cb_putInt_Ljava_lang_String_I == null)
				cb_putInt_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_PutInt_Ljava_lang_String_I);
			return cb_putInt_Ljava_lang_String_I;
		}

		static void n_PutInt_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_key, int value)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			__this.PutInt (key, value);
		}
#pragma warning restore 0169

		IntPtr id_putInt_Ljava_lang_String_I;
		/// <summary>
		/// Same pattern as PutBoolean, with the int passed by value under signature
		/// (Ljava/lang/String;I)V.
		/// </summary>
		public unsafe void PutInt (string? key, int value)
		{
			if (id_putInt_Ljava_lang_String_I == IntPtr.Zero)
				id_putInt_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "putInt", "(Ljava/lang/String;I)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (Handle, id_putInt_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		static Delegate? cb_putLong_Ljava_lang_String_J;
#pragma warning disable 0169
		static Delegate GetPutLong_Ljava_lang_String_JHandler ()
		{
			if (cb_putLong_Ljava_lang_String_J == null)
				cb_putLong_Ljava_lang_String_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_V) n_PutLong_Ljava_lang_String_J);
			return cb_putLong_Ljava_lang_String_J;
		}

		static void n_PutLong_Ljava_lang_String_J (IntPtr jnienv, IntPtr native__this, IntPtr native_key, long value)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			__this.PutLong (key, value);
		}
#pragma warning restore 0169

		IntPtr id_putLong_Ljava_lang_String_J;
		/// <summary>
		/// Same pattern with a long, signature (Ljava/lang/String;J)V.
		/// </summary>
		public unsafe void PutLong (string? key, long value)
		{
			if (id_putLong_Ljava_lang_String_J == IntPtr.Zero)
				id_putLong_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "putLong", "(Ljava/lang/String;J)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (value);
			JNIEnv.CallVoidMethod (Handle, id_putLong_Ljava_lang_String_J, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

		static Delegate? cb_putString_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPutString_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_putString_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_putString_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PutString_Ljava_lang_String_Ljava_lang_String_);
			return cb_putString_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_PutString_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.PutString (key, value);
		}
#pragma warning restore 0169

		IntPtr id_putString_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Key and value each get their own local reference, and both are deleted after the call.
		/// </summary>
		public unsafe void PutString (string? key, string? value)
		{
			if (id_putString_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_putString_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "putString", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_value);
			JNIEnv.CallVoidMethod (Handle, id_putString_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_value);
		}

		static Delegate? cb_putStringSet_Ljava_lang_String_Ljava_util_Set_;
#pragma warning disable 0169
		static Delegate GetPutStringSet_Ljava_lang_String_Ljava_util_Set_Handler ()
		{
			if (cb_putStringSet_Ljava_lang_String_Ljava_util_Set_ == null)
				cb_putStringSet_Ljava_lang_String_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_PutStringSet_Ljava_lang_String_Ljava_util_Set_);
			return cb_putStringSet_Ljava_lang_String_Ljava_util_Set_;
		}

		static void n_PutStringSet_Ljava_lang_String_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_stringSet)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			// The set is read through JavaSet with DoNotTransfer, so the Java caller keeps
			// ownership of its reference.
			global::System.Collections.Generic.ICollection<string?>? stringSet = Android.Runtime.JavaSet<string?>.FromJniHandle (native_stringSet, JniHandleOwnership.DoNotTransfer)!;
			__this.PutStringSet (key, stringSet);
		}
#pragma warning restore 0169

		IntPtr id_putStringSet_Ljava_lang_String_Ljava_util_Set_;
		/// <summary>
		/// Converts the collection to a Java set local reference, calls putStringSet, then deletes
		/// both the key and set references.
		/// </summary>
		public unsafe void PutStringSet (string? key, global::System.Collections.Generic.ICollection<string?>? stringSet)
		{
			if (id_putStringSet_Ljava_lang_String_Ljava_util_Set_ == IntPtr.Zero)
				id_putStringSet_Ljava_lang_String_Ljava_util_Set_ = JNIEnv.GetMethodID (class_ref, "putStringSet", "(Ljava/lang/String;Ljava/util/Set;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_stringSet = Android.Runtime.JavaSet<string?>.ToLocalJniHandle (stringSet);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_key);
			__args [1] = new JValue (native_stringSet);
			JNIEnv.CallVoidMethod (Handle, id_putStringSet_Ljava_lang_String_Ljava_util_Set_, __args);
			JNIEnv.DeleteLocalRef (native_key);
			JNIEnv.DeleteLocalRef (native_stringSet);
		}

		static Delegate? cb_removeKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveKey_Ljava_lang_String_Handler ()
		{
			if (cb_removeKey_Ljava_lang_String_ == null)
				cb_removeKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveKey_Ljava_lang_String_);
			return cb_removeKey_Ljava_lang_String_;
		}

		static void n_RemoveKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreference> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveKey (key);
		}
#pragma warning restore 0169

		IntPtr id_removeKey_Ljava_lang_String_;
		/// <summary>
		/// Takes only the key, so the JValue array has one slot, matching the single parameter in
		/// (Ljava/lang/String;)V.
		/// </summary>
		public unsafe void RemoveKey (string? key)
		{
			if (id_removeKey_Ljava_lang_String_ == IntPtr.Zero)
				id_removeKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeKey", "(Ljava/lang/String;)V");
			IntPtr native_key = JNIEnv.NewString (key);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_key);
			JNIEnv.CallVoidMethod (Handle, id_removeKey_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_key);
		}

	}
}
