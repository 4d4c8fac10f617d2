/*
 * Exposes the static methods of a Java utility class to C# through JNI. Each member puts its
 * arguments into a stack-allocated JniArgumentValue buffer and calls the Java static method
 * through the shared _members table, using a "name.signature" key. The JNI result comes back as a
 * managed string, wrapper object, array or primitive. Managed strings, dictionaries and char
 * sequences become JNI local references before the call and are deleted in a finally block. Object
 * arguments are passed by their existing Handle and kept reachable with GC.KeepAlive until the
 * call returns. Apart from the static _members table, the members share no state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Utils;

/// <summary>
/// Binds this C# class to the named Java class. DoNotGenerateAcw=true tells the Android build not
/// to emit a Java callable wrapper, so the Java class itself must be present in the app at run
/// time. The class is sealed and its only constructor is internal, so outside code uses it only
/// through its static members.
/// </summary>
[Register ("com/syrelin/core/internal/utils/CoreUtils", DoNotGenerateAcw=true)]
public sealed class CoreUtils : Java.Lang.Object {
	/// <summary>
	/// Hides the inherited class_ref and returns this class's JNI class handle. The handle is read
	/// from _members on every access rather than stored in a field. It is owned by _members, so
	/// callers must not delete it.
	/// </summary>
	internal static new IntPtr class_ref {
		get => _members.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Hidden from the debugger and from IntelliSense. It hands the shared _members table to the
	/// Java.Lang.Object base, so any member lookup the base makes resolves against this Java class
	/// and not the base's.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get => _members;
	}

	/// <summary>
	/// Reports the same JNI class handle as class_ref to the base type. Both come from
	/// _members.JniPeerType, so they cannot drift apart.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get => _members.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Reports typeof(CoreUtils), the managed type _members was created with. This keeps
	/// ThresholdType paired with ThresholdClass above.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get => _members.ManagedPeerType;
	}

	/// <summary>
	/// Wraps an existing Java instance handle. transfer tells the base whether it takes over the
	/// reference or must duplicate it. No public constructor exists, so this is the only way an
	/// instance comes to exist.
	/// </summary>
	internal CoreUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// The one lookup table for every static call in this class. The JNI class name ties it to the
	/// Java class and typeof(CoreUtils) ties it to this type. It is static readonly, so it is built
	/// once when the type initializes. Every "name.signature" key below must match a method that
	/// exists on that Java class, or the lookup fails when that member is first called.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/utils/CoreUtils", typeof (CoreUtils));

	/// <summary>
	/// Each read makes a JNI call to a no-argument static method with signature "()Z", where Z is
	/// the JNI code for boolean. It passes null as the argument pointer because there are no
	/// parameters. The result is not cached, so every read goes to Java again.
	/// </summary>
	public static unsafe bool HasGifSupport {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='hasGifSupport' and count(parameter)=0]"
		[Register ("hasGifSupport", "()Z", "")]
		get {
			return _members.StaticMethods.InvokeBooleanMethod ("hasGifSupport.()Z", null);
		}
	}

	/// <summary>
	/// Makes a fresh "()Z" call on every read. The JNI call runs on the same thread that reads the
	/// property, and no value is stored on the managed side between reads.
	/// </summary>
	public static unsafe bool IsMainThread {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isMainThread' and count(parameter)=0]"
		[Register ("isMainThread", "()Z", "")]
		get {
			return _members.StaticMethods.InvokeBooleanMethod ("isMainThread.()Z", null);
		}
	}

	/// <summary>
	/// Like the two properties above, this getter has no backing field. Each access is one JNI
	/// boolean call with no arguments, so nothing has to be released or kept alive.
	/// </summary>
	public static unsafe bool IsWebViewEnabled {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isWebViewEnabled' and count(parameter)=0]"
		[Register ("isWebViewEnabled", "()Z", "")]
		get {
			return _members.StaticMethods.InvokeBooleanMethod ("isWebViewEnabled.()Z", null);
		}
	}

	/// <summary>
	/// The "()Ljava/lang/String;" call returns a local reference to a Java string. JNIEnv.GetString
	/// with TransferLocalRef turns it into a .NET string and takes over the local reference, so no
	/// explicit delete is needed here. The string? return type allows a null result.
	/// </summary>
	public static unsafe string? RequestId {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getRequestId' and count(parameter)=0]"
		[Register ("getRequestId", "()Ljava/lang/String;", "")]
		get {
			return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getRequestId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// "()I" returns a JNI int, which is a 32-bit signed value. It maps exactly onto the C# int, so
	/// any value from int.MinValue to int.MaxValue arrives unchanged.
	/// </summary>
	public static unsafe int SdkVersion {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getSdkVersion' and count(parameter)=0]"
		[Register ("getSdkVersion", "()I", "")]
		get {
			return _members.StaticMethods.InvokeInt32Method ("getSdkVersion.()I", null);
		}
	}

	/// <summary>
	/// Each read is a separate "()I" JNI call, so reading the property twice makes two calls to
	/// Java. Nothing here stores or compares the values.
	/// </summary>
	public static unsafe int UniqueNumber {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getUniqueNumber' and count(parameter)=0]"
		[Register ("getUniqueNumber", "()I", "")]
		get {
			return _members.StaticMethods.InvokeInt32Method ("getUniqueNumber.()I", null);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='accountMetaForInstance' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.SdkInstance']]"
	[Register ("accountMetaForInstance", "(Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/model/AccountMeta;", "")]
	public static unsafe global::Com.Syrelin.Core.Model.AccountMeta? AccountMetaForInstance (global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
	{
		// The key joins the Java method name and its JNI signature with a dot. Here the signature
		// is one SdkInstance parameter returning AccountMeta. A null sdkInstance is sent as
		// IntPtr.Zero, which JNI treats as a null reference. The try/finally exists only for
		// GC.KeepAlive, because the handle passed belongs to the managed peer and is not created
		// here.
		const string __id = "accountMetaForInstance.(Lcom/syrelin/core/internal/model/SdkInstance;)Lcom/syrelin/core/model/AccountMeta;";
		try {
			// Reserves one stack slot per Java parameter. The buffer is freed automatically when
			// the method returns, so nothing has to release it. The pointer must not escape this
			// method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((sdkInstance == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the returned local reference as an AccountMeta. TransferLocalRef hands
			// ownership of that reference to the wrapper step, so this method does not delete it.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AccountMeta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps sdkInstance reachable until after the JNI call. Otherwise the collector could
			// finalize the peer mid-call and invalidate the Handle already placed in __args.
			GC.KeepAlive (sdkInstance);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='buildEncodedDeepLinkUriFromString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
	[Register ("buildEncodedDeepLinkUriFromString", "(Ljava/lang/String;Ljava/util/Map;)Landroid/net/Uri;", "")]
	public static unsafe global::Android.Net.Uri? BuildEncodedDeepLinkUriFromString (string? urlString, global::System.Collections.Generic.IDictionary<string?, global::Java.Lang.Object?>? kvPair)
	{
		// The signature "(Ljava/lang/String;Ljava/util/Map;)Landroid/net/Uri;" takes a String and
		// a Map and returns an android.net.Uri. It must stay in step with the C# parameter order:
		// urlString goes in slot 0 and kvPair in slot 1.
		const string __id = "buildEncodedDeepLinkUriFromString.(Ljava/lang/String;Ljava/util/Map;)Landroid/net/Uri;";
		// Both conversions create new JNI local references and run before the try. The finally
		// then deletes exactly the references this method created.
		IntPtr native_urlString = JNIEnv.NewString (urlString);
		// Converts the managed dictionary into a local reference typed as java.util.Map, with
		// String keys and Object values. This matches Map<String, Object> in the Java signature.
		IntPtr native_kvPair = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (kvPair);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_urlString);
			__args [1] = new JniArgumentValue (native_kvPair);
			// Blocks until the Java method returns. The returned object reference is then wrapped
			// as Android.Net.Uri with ownership transferred.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Deletes the local references created above. Without the delete they would stay alive
			// until the thread's JNI frame is popped, and the local reference table has a fixed
			// capacity that repeated calls could fill.
			JNIEnv.DeleteLocalRef (native_urlString);
			JNIEnv.DeleteLocalRef (native_kvPair);
			// The dictionary is kept reachable through the call so the managed collection behind
			// the Map handle is not collected while Java may still be reading it.
			GC.KeepAlive (kvPair);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='buildUriFromString' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
	[Register ("buildUriFromString", "(Ljava/lang/String;Ljava/util/Map;)Landroid/net/Uri;", "")]
	public static unsafe global::Android.Net.Uri? BuildUriFromString (string? urlString, global::System.Collections.Generic.IDictionary<string?, global::Java.Lang.Object?>? kvPair)
	{
		// Marshals exactly like BuildEncodedDeepLinkUriFromString and differs only in the Java
		// method named in this key. A change to one method's argument handling usually belongs in
		// both.
		const string __id = "buildUriFromString.(Ljava/lang/String;Ljava/util/Map;)Landroid/net/Uri;";
		IntPtr native_urlString = JNIEnv.NewString (urlString);
		IntPtr native_kvPair = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (kvPair);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_urlString);
			__args [1] = new JniArgumentValue (native_kvPair);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_urlString);
			JNIEnv.DeleteLocalRef (native_kvPair);
			GC.KeepAlive (kvPair);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='canUseWebView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("canUseWebView", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool CanUseWebView (global::Android.Content.Context? context)
	{
		// A boolean result needs no conversion. The "Z" return comes straight back from
		// InvokeBooleanMethod, so the finally only has to keep context alive; there are no local
		// references to delete.
		const string __id = "canUseWebView.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='convertMapToBundle' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
	[Register ("convertMapToBundle", "(Ljava/util/Map;)Landroid/os/Bundle;", "")]
	public static unsafe global::Android.OS.Bundle? ConvertMapToBundle (global::System.Collections.Generic.IDictionary<string?, string?>? map)
	{
		// The dictionary's string values match Map<String, String> in the Java signature. The
		// conversion uses JavaDictionary<string, string>, so the value type differs from the
		// Object-valued maps used by the URI builders.
		const string __id = "convertMapToBundle.(Ljava/util/Map;)Landroid/os/Bundle;";
		IntPtr native_map = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (map);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_map);
			// The returned Bundle reference is wrapped with ownership transferred, so the caller
			// receives a managed Android.OS.Bundle, or null when Java returns null.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_map);
			GC.KeepAlive (map);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='copyTextToClipboardAndShowToast' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
	[Register ("copyTextToClipboardAndShowToast", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
	public static unsafe void CopyTextToClipboardAndShowToast (global::Android.Content.Context? context, string? textToCopy, string? message)
	{
		// Fills three slots in signature order: the context handle in slot 0, then the two new
		// string references for textToCopy and message. The "V" return means InvokeVoidMethod and
		// no result handling.
		const string __id = "copyTextToClipboardAndShowToast.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
		IntPtr native_textToCopy = JNIEnv.NewString (textToCopy);
		IntPtr native_message = JNIEnv.NewString (message);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_textToCopy);
			__args [2] = new JniArgumentValue (native_message);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			// Only the two strings were created here, so only they are deleted. context is
			// borrowed from its managed peer and just kept alive.
			JNIEnv.DeleteLocalRef (native_textToCopy);
			JNIEnv.DeleteLocalRef (native_message);
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='copyToClipboard' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
	[Register ("copyToClipboard", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
	public static unsafe void CopyToClipboard (global::Android.Content.Context? context, string? text)
	{
		// The same pattern as the three-argument clipboard method, minus the message. There is one
		// new string reference for text, and the context handle is borrowed.
		const string __id = "copyToClipboard.(Landroid/content/Context;Ljava/lang/String;)V";
		IntPtr native_text = JNIEnv.NewString (text);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_text);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_text);
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='deviceManufacturer' and count(parameter)=0]"
	[Register ("deviceManufacturer", "()Ljava/lang/String;", "")]
	public static unsafe string? DeviceManufacturer ()
	{
		// With no arguments there is nothing to release or keep alive, so no try/finally is
		// needed. The result is converted to a .NET string and its local reference is released in
		// the same GetString call.
		const string __id = "deviceManufacturer.()Ljava/lang/String;";
		return JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='downloadImageBitmap' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("downloadImageBitmap", "(Ljava/lang/String;)Landroid/graphics/Bitmap;", "")]
	public static unsafe global::Android.Graphics.Bitmap? DownloadImageBitmap (string? imageUrl)
	{
		// The only argument is a new Java string, so the finally deletes it and no GC.KeepAlive is
		// needed. The managed string is not referenced by handle. The call is synchronous, and the
		// managed caller waits until the Java method returns a Bitmap reference or null.
		const string __id = "downloadImageBitmap.(Ljava/lang/String;)Landroid/graphics/Bitmap;";
		IntPtr native_imageUrl = JNIEnv.NewString (imageUrl);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_imageUrl);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_imageUrl);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='formatAppId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("formatAppId", "(Ljava/lang/String;)Ljava/lang/String;", "")]
	public static unsafe string? FormatAppId (string? appId)
	{
		// Takes one string in and returns one string out. The argument becomes a local reference
		// that this method deletes. The result's local reference is consumed by GetString through
		// TransferLocalRef.
		const string __id = "formatAppId.(Ljava/lang/String;)Ljava/lang/String;";
		IntPtr native_appId = JNIEnv.NewString (appId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_appId);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_appId);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getAppVersionMeta' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getAppVersionMeta", "(Landroid/content/Context;)Lcom/syrelin/core/internal/model/AppMeta;", "")]
	public static unsafe global::Com.Syrelin.Core.Internal.Model.AppMeta? GetAppVersionMeta (global::Android.Content.Context? context)
	{
		// A single Context argument and an object result. The context handle is borrowed, so no
		// DeleteLocalRef appears. The result is wrapped as AppMeta with ownership of the returned
		// reference transferred.
		const string __id = "getAppVersionMeta.(Landroid/content/Context;)Lcom/syrelin/core/internal/model/AppMeta;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.AppMeta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getDeviceDimensions' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getDeviceDimensions", "(Landroid/content/Context;)Lcom/syrelin/core/internal/model/ViewDimension;", "")]
	public static unsafe global::Com.Syrelin.Core.Internal.Model.ViewDimension? GetDeviceDimensions (global::Android.Content.Context? context)
	{
		// Same single-Context shape as GetAppVersionMeta. The return type letter L with the model
		// class name is what lets GetObject produce a ViewDimension wrapper.
		const string __id = "getDeviceDimensions.(Landroid/content/Context;)Lcom/syrelin/core/internal/model/ViewDimension;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.ViewDimension> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getDeviceType' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getDeviceType", "(Landroid/content/Context;)Lcom/syrelin/core/internal/model/DeviceType;", "")]
	public static unsafe global::Com.Syrelin.Core.Internal.Model.DeviceType? GetDeviceType (global::Android.Content.Context? context)
	{
		// The returned reference is wrapped as a DeviceType object. Callers receive a wrapper
		// instance and must handle a null result, as the nullable return type allows.
		const string __id = "getDeviceType.(Landroid/content/Context;)Lcom/syrelin/core/internal/model/DeviceType;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.DeviceType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getEncodedDeepLinkString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("getEncodedDeepLinkString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
	public static unsafe string? GetEncodedDeepLinkString (string? uriString)
	{
		// String to string, the same marshalling as FormatAppId. The input's local reference is
		// deleted in the finally even if the Java call throws.
		const string __id = "getEncodedDeepLinkString.(Ljava/lang/String;)Ljava/lang/String;";
		IntPtr native_uriString = JNIEnv.NewString (uriString);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_uriString);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_uriString);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getLauncherActivityIntent' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getLauncherActivityIntent", "(Landroid/content/Context;)Landroid/content/Intent;", "")]
	public static unsafe global::Android.Content.Intent? GetLauncherActivityIntent (global::Android.Content.Context? context)
	{
		// Returns an Android.Content.Intent wrapper taken over from the returned local reference.
		// A null context is passed to Java as a null reference, not rejected here.
		const string __id = "getLauncherActivityIntent.(Landroid/content/Context;)Landroid/content/Intent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getMd5FromString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("getMd5FromString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
	public static unsafe string? GetMd5FromString (string? @string)
	{
		// @string is a verbatim identifier because string is a C# keyword. It keeps the Java
		// parameter name as it stands. The argument and result follow the usual new-string-in,
		// GetString-out pattern.
		const string __id = "getMd5FromString.(Ljava/lang/String;)Ljava/lang/String;";
		IntPtr native_string = JNIEnv.NewString (@string);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_string);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_string);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getOperatorName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getOperatorName", "(Landroid/content/Context;)Ljava/lang/String;", "")]
	public static unsafe string? GetOperatorName (global::Android.Content.Context? context)
	{
		// Context in, string out. The context is only borrowed, so the finally contains just
		// GC.KeepAlive. The result's local reference is released by GetString.
		const string __id = "getOperatorName.(Landroid/content/Context;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getPendingIntentActivity' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
	[Register ("getPendingIntentActivity", "(Landroid/content/Context;ILandroid/content/Intent;)Landroid/app/PendingIntent;", "")]
	public static unsafe global::Android.App.PendingIntent? GetPendingIntentActivity (global::Android.Content.Context? context, int requestCode, global::Android.Content.Intent? intent)
	{
		// Three slots in signature order "(Context, I, Intent)": context handle, requestCode by
		// value, then intent handle. Example: requestCode 42 goes into slot 1 as the jint 42. Both
		// object arguments are kept alive because their handles sit in the buffer.
		const string __id = "getPendingIntentActivity.(Landroid/content/Context;ILandroid/content/Intent;)Landroid/app/PendingIntent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (requestCode);
			__args [2] = new JniArgumentValue ((intent == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (intent);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getPendingIntentActivity' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent'] and parameter[4][@type='int']]"
	[Register ("getPendingIntentActivity", "(Landroid/content/Context;ILandroid/content/Intent;I)Landroid/app/PendingIntent;", "")]
	public static unsafe global::Android.App.PendingIntent? GetPendingIntentActivity (global::Android.Content.Context? context, int requestCode, global::Android.Content.Intent? intent, int flags)
	{
		// Identical to the three-argument overload except for a fourth slot holding flags. The
		// signature accordingly ends in "I)". C# picks this overload when the caller supplies
		// flags.
		const string __id = "getPendingIntentActivity.(Landroid/content/Context;ILandroid/content/Intent;I)Landroid/app/PendingIntent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (requestCode);
			__args [2] = new JniArgumentValue ((intent == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			__args [3] = new JniArgumentValue (flags);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (intent);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getPendingIntentBroadcast' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
	[Register ("getPendingIntentBroadcast", "(Landroid/content/Context;ILandroid/content/Intent;)Landroid/app/PendingIntent;", "")]
	public static unsafe global::Android.App.PendingIntent? GetPendingIntentBroadcast (global::Android.Content.Context? context, int requestCode, global::Android.Content.Intent? intent)
	{
		// Same slot layout and lifetime handling as the three-argument GetPendingIntentActivity.
		// Only the Java method named in the key differs, and the result is again a PendingIntent
		// wrapper.
		const string __id = "getPendingIntentBroadcast.(Landroid/content/Context;ILandroid/content/Intent;)Landroid/app/PendingIntent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (requestCode);
			__args [2] = new JniArgumentValue ((intent == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (intent);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getPendingIntentBroadcast' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent'] and parameter[4][@type='int']]"
	[Register ("getPendingIntentBroadcast", "(Landroid/content/Context;ILandroid/content/Intent;I)Landroid/app/PendingIntent;", "")]
	public static unsafe global::Android.App.PendingIntent? GetPendingIntentBroadcast (global::Android.Content.Context? context, int requestCode, global::Android.Content.Intent? intent, int flags)
	{
		// Four-argument form of GetPendingIntentBroadcast. Example: context, 7, intent and flags 0
		// fill slots 0 to 3 in that order, and the Java side sees (context, 7, intent, 0).
		const string __id = "getPendingIntentBroadcast.(Landroid/content/Context;ILandroid/content/Intent;I)Landroid/app/PendingIntent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (requestCode);
			__args [2] = new JniArgumentValue ((intent == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			__args [3] = new JniArgumentValue (flags);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (intent);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getPendingIntentService' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
	[Register ("getPendingIntentService", "(Landroid/content/Context;ILandroid/content/Intent;)Landroid/app/PendingIntent;", "")]
	public static unsafe global::Android.App.PendingIntent? GetPendingIntentService (global::Android.Content.Context? context, int requestCode, global::Android.Content.Intent? intent)
	{
		// The third three-argument PendingIntent variant. A null intent becomes IntPtr.Zero in
		// slot 2 and reaches Java as null, since nothing on the managed side checks for it.
		const string __id = "getPendingIntentService.(Landroid/content/Context;ILandroid/content/Intent;)Landroid/app/PendingIntent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (requestCode);
			__args [2] = new JniArgumentValue ((intent == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (intent);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getPendingIntentService' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent'] and parameter[4][@type='int']]"
	[Register ("getPendingIntentService", "(Landroid/content/Context;ILandroid/content/Intent;I)Landroid/app/PendingIntent;", "")]
	public static unsafe global::Android.App.PendingIntent? GetPendingIntentService (global::Android.Content.Context? context, int requestCode, global::Android.Content.Intent? intent, int flags)
	{
		// Service variant with flags. As in the other five PendingIntent wrappers, only context
		// and intent need GC.KeepAlive, because requestCode and flags are plain ints copied into
		// the buffer.
		const string __id = "getPendingIntentService.(Landroid/content/Context;ILandroid/content/Intent;I)Landroid/app/PendingIntent;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (requestCode);
			__args [2] = new JniArgumentValue ((intent == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			__args [3] = new JniArgumentValue (flags);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (intent);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getRandomInt' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
	[Register ("getRandomInt", "(II)I", "")]
	public static unsafe int GetRandomInt (int lowerLimit, int upperLimit)
	{
		// Only primitive ints are passed, so no references are created or borrowed, and there is
		// no try/finally. Example: GetRandomInt(1, 10) sends 1 in slot 0 and 10 in slot 1 under
		// signature "(II)I" and returns the jint result unchanged.
		const string __id = "getRandomInt.(II)I";
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (lowerLimit);
		__args [1] = new JniArgumentValue (upperLimit);
		return _members.StaticMethods.InvokeInt32Method (__id, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getSystemService' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
	[Register ("getSystemService", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/Object;", "")]
	public static unsafe global::Java.Lang.Object? GetSystemService (global::Android.Content.Context? context, string? serviceConstant)
	{
		// The serviceConstant string becomes a local reference that the finally deletes. The
		// result is typed only as Java.Lang.Object, so converting it to a specific service type is
		// left to the caller.
		const string __id = "getSystemService.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/Object;";
		IntPtr native_serviceConstant = JNIEnv.NewString (serviceConstant);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_serviceConstant);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_serviceConstant);
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getTargetSdkVersion' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("getTargetSdkVersion", "(Landroid/content/Context;)I", "")]
	public static unsafe int GetTargetSdkVersion (global::Android.Content.Context? context)
	{
		// Returns a jint straight from InvokeInt32Method. No conversion or ownership transfer is
		// needed, only keeping context alive.
		const string __id = "getTargetSdkVersion.(Landroid/content/Context;)I";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getTrimmedLength' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
	[Register ("getTrimmedLength", "(Ljava/lang/CharSequence;)I", "")]
	public static unsafe int GetTrimmedLength (global::Java.Lang.ICharSequence? s)
	{
		// CharSequence.ToLocalJniHandle produces a new local reference for the ICharSequence. The
		// finally deletes that reference and also keeps s alive, because s is the managed object
		// the reference was made from.
		const string __id = "getTrimmedLength.(Ljava/lang/CharSequence;)I";
		IntPtr native_s = CharSequence.ToLocalJniHandle (s);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_s);
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_s);
			GC.KeepAlive (s);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getTrimmedLength' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
	public static int GetTrimmedLength (string? s)
	{
		// A C#-only convenience overload with no Register attribute. It builds a Java.Lang.String
		// from the managed string and leaves null as null, then calls the ICharSequence overload.
		global::Java.Lang.String? native_s = s == null ? null : new global::Java.Lang.String (s);
		// The cast selects the ICharSequence overload explicitly. A null native_s passes through
		// as a null ICharSequence.
		int __rm = GetTrimmedLength ((global::Java.Lang.ICharSequence?) native_s);
		// Releases the temporary Java string's reference now instead of waiting for the collector.
		// It comes after the call so the handle is still valid while the other overload converts
		// it.
		native_s?.Dispose ();
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='getUSED_GLIDE_CLASSES' and count(parameter)=0]"
	[Register ("getUSED_GLIDE_CLASSES", "()[Ljava/lang/String;", "")]
	public static unsafe string?[] GetUSED_GLIDE_CLASSES ()
	{
		// JNIEnv.GetArray reads the returned Java String[] into a managed array of typeof(string).
		// It takes over the local reference through TransferLocalRef. No arguments are passed, so
		// the argument pointer is null.
		const string __id = "getUSED_GLIDE_CLASSES.()[Ljava/lang/String;";
		return (string?[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='hasFeature' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
	[Register ("hasFeature", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
	public static unsafe bool HasFeature (global::Android.Content.Context? context, string? feature)
	{
		// The context handle is borrowed and the feature string is newly created. That is why the
		// finally both deletes native_feature and keeps context alive.
		const string __id = "hasFeature.(Landroid/content/Context;Ljava/lang/String;)Z";
		IntPtr native_feature = JNIEnv.NewString (feature);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_feature);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_feature);
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='hasPermission' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
	[Register ("hasPermission", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
	public static unsafe bool HasPermission (global::Android.Content.Context? context, string? permission)
	{
		// Same two-argument shape as HasFeature, (Context, String) returning "Z". The permission
		// string reference is created before the try and deleted after the call.
		const string __id = "hasPermission.(Landroid/content/Context;Ljava/lang/String;)Z";
		IntPtr native_permission = JNIEnv.NewString (permission);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_permission);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_permission);
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='hasStorageEncryptionRequirementsMet' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.SdkInstance']]"
	[Register ("hasStorageEncryptionRequirementsMet", "(Lcom/syrelin/core/internal/model/SdkInstance;)Z", "")]
	public static unsafe bool HasStorageEncryptionRequirementsMet (global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
	{
		// One object argument and a boolean result. The sdkInstance handle belongs to its peer, so
		// the finally only keeps it alive.
		const string __id = "hasStorageEncryptionRequirementsMet.(Lcom/syrelin/core/internal/model/SdkInstance;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((sdkInstance == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (sdkInstance);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='hasWebView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("hasWebView", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool HasWebView (global::Android.Content.Context? context)
	{
		// Context in, boolean out, with no local references to clean up. The shape matches
		// CanUseWebView, but the key names a different Java method.
		const string __id = "hasWebView.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isAnyInstanceEnabled' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, com.syrelin.core.internal.model.SdkInstance&gt;']]"
	[Register ("isAnyInstanceEnabled", "(Landroid/content/Context;Ljava/util/Map;)Z", "")]
	public static unsafe bool IsAnyInstanceEnabled (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<string?, global::Com.Syrelin.Core.Internal.Model.SdkInstance?>? sdkInstances)
	{
		// The dictionary becomes a Map<String, SdkInstance> local reference before the try. The
		// finally deletes that reference and keeps both context and the managed dictionary
		// reachable until Java has returned.
		const string __id = "isAnyInstanceEnabled.(Landroid/content/Context;Ljava/util/Map;)Z";
		IntPtr native_sdkInstances = global::Android.Runtime.JavaDictionary<string, global::Com.Syrelin.Core.Internal.Model.SdkInstance>.ToLocalJniHandle (sdkInstances);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_sdkInstances);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_sdkInstances);
			GC.KeepAlive (context);
			GC.KeepAlive (sdkInstances);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isDebugBuild' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isDebugBuild", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool IsDebugBuild (global::Android.Content.Context? context)
	{
		// Single-Context boolean wrapper. The "Z" result is returned inside the try, so the
		// finally's GC.KeepAlive still runs after the JNI call completes.
		const string __id = "isDebugBuild.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isGif' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("isGif", "(Ljava/lang/String;)Z", "")]
	public static unsafe bool IsGif (string? imageUrl)
	{
		// Only a string argument, so there is only a DeleteLocalRef in the finally and no
		// KeepAlive. The boolean is returned as Java reports it.
		const string __id = "isGif.(Ljava/lang/String;)Z";
		IntPtr native_imageUrl = JNIEnv.NewString (imageUrl);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_imageUrl);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_imageUrl);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isIsoDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("isIsoDate", "(Ljava/lang/String;)Z", "")]
	public static unsafe bool IsIsoDate (string? isoString)
	{
		// Same string-to-boolean pattern as IsGif. The isoString reference is created before the
		// try, so it exists whenever the finally runs.
		const string __id = "isIsoDate.(Ljava/lang/String;)Z";
		IntPtr native_isoString = JNIEnv.NewString (isoString);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_isoString);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_isoString);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isLandscapeMode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isLandscapeMode", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool IsLandscapeMode (global::Android.Content.Context? context)
	{
		// Context-to-boolean wrapper. A null context is forwarded as a JNI null reference without
		// a managed check.
		const string __id = "isLandscapeMode.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isLargeDevice' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isLargeDevice", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool IsLargeDevice (global::Android.Content.Context? context)
	{
		// Identical marshalling to IsLandscapeMode, and only the Java method in the key differs.
		// The context handle is borrowed and kept alive.
		const string __id = "isLargeDevice.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isNotificationEnabled' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isNotificationEnabled", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool IsNotificationEnabled (global::Android.Content.Context? context)
	{
		// One borrowed Context handle and a "Z" result, so no local reference is created or
		// deleted here.
		const string __id = "isNotificationEnabled.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isNullOrEmpty' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
	[Register ("isNullOrEmpty", "(Ljava/lang/CharSequence;)Z", "")]
	public static unsafe bool IsNullOrEmpty (global::Java.Lang.ICharSequence? text)
	{
		// One of three overloads that share the Java name isNullOrEmpty. They are told apart by
		// the parameter type in each key, CharSequence here and JSONObject below. The text is
		// turned into a local reference and deleted in the finally.
		const string __id = "isNullOrEmpty.(Ljava/lang/CharSequence;)Z";
		IntPtr native_text = CharSequence.ToLocalJniHandle (text);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_text);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_text);
			GC.KeepAlive (text);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isNullOrEmpty' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
	public static bool IsNullOrEmpty (string? text)
	{
		// C#-only string overload that wraps into a temporary Java.Lang.String. The cast on the
		// next line routes to the CharSequence overload, and the temporary is disposed after the
		// result is captured.
		global::Java.Lang.String? native_text = text == null ? null : new global::Java.Lang.String (text);
		bool __rm = IsNullOrEmpty ((global::Java.Lang.ICharSequence?) native_text);
		native_text?.Dispose ();
		return __rm;
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isNullOrEmpty' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	[Register ("isNullOrEmpty", "(Lorg/json/JSONObject;)Z", "")]
	public static unsafe bool IsNullOrEmpty (global::Org.Json.JSONObject? json)
	{
		// The JSONObject overload passes the object's own handle, so no reference is created. The
		// key's "(Lorg/json/JSONObject;)Z" signature is what separates it from the CharSequence
		// form.
		const string __id = "isNullOrEmpty.(Lorg/json/JSONObject;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((json == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (json);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isTablet' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isTablet", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool IsTablet (global::Android.Content.Context? context)
	{
		// Context-to-boolean wrapper with the same lifetime handling as the other single-Context
		// checks.
		const string __id = "isTablet.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isTelevision' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isTelevision", "(Landroid/content/Context;)Z", "")]
	public static unsafe bool IsTelevision (global::Android.Content.Context? context)
	{
		// Same single-Context boolean shape. Each call is independent, and no result is stored.
		const string __id = "isTelevision.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='isUserRegistered' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
	[Register ("isUserRegistered", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Z", "")]
	public static unsafe bool IsUserRegistered (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance)
	{
		// Two borrowed handles, context in slot 0 and sdkInstance in slot 1, so both are kept
		// alive in the finally. Nothing was created, so nothing is deleted.
		const string __id = "isUserRegistered.(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((sdkInstance == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (sdkInstance);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='jsonToBundle' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
	[Register ("jsonToBundle", "(Lorg/json/JSONObject;)Landroid/os/Bundle;", "")]
	public static unsafe global::Android.OS.Bundle? JsonToBundle (global::Org.Json.JSONObject? json)
	{
		// The JSONObject handle is borrowed and kept alive. The returned Bundle's local reference
		// is taken over by GetObject with TransferLocalRef.
		const string __id = "jsonToBundle.(Lorg/json/JSONObject;)Landroid/os/Bundle;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((json == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (json);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='logBundle' and count(parameter)=3 and parameter[1][@type='com.syrelin.core.internal.logger.Logger'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.os.Bundle']]"
	[Register ("logBundle", "(Lcom/syrelin/core/internal/logger/Logger;Ljava/lang/String;Landroid/os/Bundle;)V", "")]
	public static unsafe void LogBundle (global::Com.Syrelin.Core.Internal.Logger.Logger? logger, string? tag, global::Android.OS.Bundle? extras)
	{
		// Three arguments in signature order: logger handle, new tag string, extras handle. Only
		// the tag was created here, so only it is deleted, while logger and extras are kept alive.
		const string __id = "logBundle.(Lcom/syrelin/core/internal/logger/Logger;Ljava/lang/String;Landroid/os/Bundle;)V";
		IntPtr native_tag = JNIEnv.NewString (tag);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((logger == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) logger).Handle);
			__args [1] = new JniArgumentValue (native_tag);
			__args [2] = new JniArgumentValue ((extras == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_tag);
			GC.KeepAlive (logger);
			GC.KeepAlive (extras);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='logBundle' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='android.os.Bundle']]"
	[Register ("logBundle", "(Ljava/lang/String;Landroid/os/Bundle;)V", "")]
	public static unsafe void LogBundle (string? tag, global::Android.OS.Bundle? extras)
	{
		// The two-argument form without a logger. The tag becomes slot 0 and extras slot 1, and
		// the key's signature "(Ljava/lang/String;Landroid/os/Bundle;)V" separates it from the
		// three-argument form.
		const string __id = "logBundle.(Ljava/lang/String;Landroid/os/Bundle;)V";
		IntPtr native_tag = JNIEnv.NewString (tag);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_tag);
			__args [1] = new JniArgumentValue ((extras == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) extras).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_tag);
			GC.KeepAlive (extras);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='logJsonArray' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONArray']]"
	[Register ("logJsonArray", "(Ljava/lang/String;Lorg/json/JSONArray;)V", "")]
	public static unsafe void LogJsonArray (string? tag, global::Org.Json.JSONArray? jsonArray)
	{
		// The tag string is created and deleted here, and the JSONArray handle is borrowed. The
		// "V" return means nothing comes back.
		const string __id = "logJsonArray.(Ljava/lang/String;Lorg/json/JSONArray;)V";
		IntPtr native_tag = JNIEnv.NewString (tag);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_tag);
			__args [1] = new JniArgumentValue ((jsonArray == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) jsonArray).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_tag);
			GC.KeepAlive (jsonArray);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='postOnMainThread' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function0']]"
	[Register ("postOnMainThread", "(Lkotlin/jvm/functions/Function0;)V", "")]
	public static unsafe void PostOnMainThread (global::Kotlin.Jvm.Functions.IFunction0? block)
	{
		// block must be a Java.Lang.Object subclass, or the cast to read its Handle throws
		// InvalidCastException before any JNI call. It is kept alive only until this call returns,
		// not until Java runs it.
		const string __id = "postOnMainThread.(Lkotlin/jvm/functions/Function0;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((block == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			GC.KeepAlive (block);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='showToast' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
	[Register ("showToast", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
	public static unsafe void ShowToast (global::Android.Content.Context? context, string? message)
	{
		// The message string reference is deleted after the call. The context is borrowed and kept
		// alive.
		const string __id = "showToast.(Landroid/content/Context;Ljava/lang/String;)V";
		IntPtr native_message = JNIEnv.NewString (message);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_message);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_message);
			GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.utils']/class[@name='CoreUtils']/method[@name='transformToPx' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='double']]"
	[Register ("transformToPx", "(Landroid/content/Context;D)I", "")]
	public static unsafe int TransformToPx (global::Android.Content.Context? context, double dp)
	{
		// dp is passed by value as a JNI double, the "D" in the signature, and the int result
		// comes back as a jint. Example: TransformToPx(context, 16.0) sends 16.0 in slot 1 and
		// returns whatever integer Java computes.
		const string __id = "transformToPx.(Landroid/content/Context;D)I";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (dp);
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		} finally {
			GC.KeepAlive (context);
		}
	}
}
