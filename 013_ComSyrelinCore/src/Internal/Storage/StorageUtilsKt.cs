/*
 * Binds the Java StorageUtilsKt class, whose methods shown here are all static and run through the
 * shared member table with no instance. The method names cover clearing encrypted storage, passing
 * a string through an encrypt or decrypt step for a context and SDK instance, and getting
 * SharedPreferences objects or preference names from a context, InstanceMeta or SdkInstance. Each
 * call packs its arguments into a stack array and invokes the Java static method by name and JNI
 * signature. It then turns the returned local reference into a managed string or
 * ISharedPreferences and keeps its managed arguments alive until the call returns. The nested
 * WhenMappings type wraps a Java nested class and has no callable members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Storage;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt']"
[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/StorageUtilsKt", DoNotGenerateAcw=true)]
public sealed class StorageUtilsKt : global::Java.Lang.Object {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt.WhenMappings']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/StorageUtilsKt$WhenMappings", DoNotGenerateAcw=true)]
	public sealed class WhenMappings : global::Java.Lang.Object {
		/// <summary>
		/// A separate table for the nested Java class, keyed by its "$"-joined binary name and
		/// distinct from the outer class's table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/storage/StorageUtilsKt$WhenMappings", typeof (WhenMappings));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// WhenMappings can only wrap an existing Java reference; managed code has no way to create
		/// one.
		/// </summary>
		internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}

	/// <summary>
	/// Table for the outer class; every static method below resolves its Java method through
	/// StaticMethods on this table.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/storage/StorageUtilsKt", typeof (StorageUtilsKt));

	/// <summary>
	/// JNI handle of the outer Java class; "new" hides the base member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// Reports the outer class and managed type to the Java.Lang.Object base, as in the nested type
	/// above.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// With no public constructor, StorageUtilsKt is never instantiated from managed code, and its
	/// methods are reached statically.
	/// </summary>
	internal StorageUtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt']/method[@name='clearEncryptedStorage' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
	[Register ("clearEncryptedStorage", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
	public static unsafe void ClearEncryptedStorage (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
	{
		// Both arguments are handles of existing objects, so no local references are made here and
		// none are deleted later.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			// A static call needs no instance; a Java exception thrown by the method surfaces as a
			// managed exception after the finally block has run.
			_members.StaticMethods.InvokeVoidMethod ("clearEncryptedStorage.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", __args);
		} finally {
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (sdkInstance);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt']/method[@name='decryptValueIfRequired' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='java.lang.String']]"
	[Register ("decryptValueIfRequired", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Ljava/lang/String;", "")]
	public static unsafe string DecryptValueIfRequired (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, string? data)
	{
		// Copies data into a Java string local reference, which the finally block deletes once the
		// call is done.
		var native_data = JNIEnv.NewString (data);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			__args [2] = new JniArgumentValue (native_data);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("decryptValueIfRequired.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Ljava/lang/String;", __args);
			// The "!" only silences the nullable warning; if the Java method returns null, the
			// caller still gets null despite the non-nullable return type.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			JNIEnv.DeleteLocalRef (native_data);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (sdkInstance);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt']/method[@name='encryptValueIfRequired' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance'] and parameter[3][@type='java.lang.String']]"
	[Register ("encryptValueIfRequired", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Ljava/lang/String;", "")]
	public static unsafe string EncryptValueIfRequired (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance, string? data)
	{
		// Same arguments, signature shape and reference handling as DecryptValueIfRequired; only
		// the Java method name differs.
		var native_data = JNIEnv.NewString (data);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			__args [2] = new JniArgumentValue (native_data);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("encryptValueIfRequired.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Ljava/lang/String;)Ljava/lang/String;", __args);
			// As above, "!" does no runtime check, so a null Java result comes back as null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			JNIEnv.DeleteLocalRef (native_data);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (sdkInstance);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt']/method[@name='getCommonSharedPreference' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getCommonSharedPreference", "(Landroid/content/Context;)Landroid/content/SharedPreferences;", "")]
	public static unsafe global::Android.Content.ISharedPreferences? GetCommonSharedPreference (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The returned reference is to a Java interface type, SharedPreferences.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getCommonSharedPreference.(Landroid/content/Context;)Landroid/content/SharedPreferences;", __args);
			// For an interface type, GetObject returns an ISharedPreferences wrapper that owns the
			// returned reference; a null reference gives null.
			return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt']/method[@name='getDefaultPreferenceName' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.InstanceMeta']]"
	[Register ("getDefaultPreferenceName", "(Lcom/syrelin/core/internal/model/InstanceMeta;)Ljava/lang/String;", "")]
	public static unsafe string GetDefaultPreferenceName (global::Com.Syrelin.Core.Internal.Model.InstanceMeta instanceMeta)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The parameter is declared non-nullable, but a null argument still becomes a null JNI
			// reference instead of failing here.
			__args [0] = new JniArgumentValue ((instanceMeta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) instanceMeta).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getDefaultPreferenceName.(Lcom/syrelin/core/internal/model/InstanceMeta;)Ljava/lang/String;", __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::System.GC.KeepAlive (instanceMeta);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt']/method[@name='getDefaultSharedPreference' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
	[Register ("getDefaultSharedPreference", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/SharedPreferences;", "")]
	public static unsafe global::Android.Content.ISharedPreferences? GetDefaultSharedPreference (global::Android.Content.Context? context, string? name)
	{
		// The name is copied into a Java string local reference, which the finally block deletes;
		// the preferences object that comes back is not deleted.
		var native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_name);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getDefaultSharedPreference.(Landroid/content/Context;Ljava/lang/String;)Landroid/content/SharedPreferences;", __args);
			// Wrapped in the same way as in GetCommonSharedPreference, taking over the returned
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
			global::System.GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt']/method[@name='getEncryptedPreferenceName' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.InstanceMeta']]"
	[Register ("getEncryptedPreferenceName", "(Lcom/syrelin/core/internal/model/InstanceMeta;)Ljava/lang/String;", "")]
	public static unsafe string GetEncryptedPreferenceName (global::Com.Syrelin.Core.Internal.Model.InstanceMeta instanceMeta)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same shape as GetDefaultPreferenceName: one InstanceMeta handle in, one Java string
			// out.
			__args [0] = new JniArgumentValue ((instanceMeta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) instanceMeta).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getEncryptedPreferenceName.(Lcom/syrelin/core/internal/model/InstanceMeta;)Ljava/lang/String;", __args);
			// The "!" adds no check, so a null Java result reaches the caller as null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::System.GC.KeepAlive (instanceMeta);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='StorageUtilsKt']/method[@name='getPreferenceName' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.SdkInstance']]"
	[Register ("getPreferenceName", "(Lcom/syrelin/core/internal/model/SdkInstance;)Ljava/lang/String;", "")]
	public static unsafe string GetPreferenceName (global::Com.Syrelin.Core.Internal.Model.SdkInstance sdkInstance)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// This lookup takes an SdkInstance rather than an InstanceMeta; a null argument is
			// again sent as a null JNI reference.
			__args [0] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("getPreferenceName.(Lcom/syrelin/core/internal/model/SdkInstance;)Ljava/lang/String;", __args);
			// GetString releases the returned local reference, and "!" only affects nullable
			// warnings.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::System.GC.KeepAlive (sdkInstance);
		}
	}

}
