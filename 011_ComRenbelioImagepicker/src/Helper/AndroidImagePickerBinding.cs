/*
 * Wraps five Java singleton helper objects and one Java interface so that C# code can call them
 * through JNI. Each sealed class reaches its Java object by reading the INSTANCE static field
 * through Instance. Every method builds a stack array of JNI arguments and calls the Java method
 * of the same name nonvirtually through the class's static _members table, keyed by
 * "name.signature". It then wraps the returned local reference as a managed object or string.
 * Temporary Java strings and lists are deleted in finally blocks, and object arguments are kept
 * alive with GC.KeepAlive until the call returns. IObservableStateInvoker lets a Java
 * ObservableState be used as IObservableState, and its static n_ handlers route calls from Java
 * into managed implementations.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Helper {
	/// <java-name>com/renbelio/imagepicker/helper/ImagePickerUtils</java-name>
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/helper/ImagePickerUtils", DoNotGenerateAcw=true)]
	public sealed class ImagePickerUtils : global::Java.Lang.Object {
		/// <summary>
		/// The Register name ties this property to the Java static field INSTANCE, and the getter
		/// reads that field again on every access instead of caching a managed copy.
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Renbelio.Imagepicker.Helper.ImagePickerUtils Instance {
			get {
				// The field key is "INSTANCE" plus the JNI descriptor of the class type.
				// TransferLocalRef gives ownership of the local reference from GetObjectValue to
				// the wrapper, so the caller does not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Helper.ImagePickerUtils>(_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/renbelio/imagepicker/helper/ImagePickerUtils;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Hides the base class_ref with the JNI class handle held by _members. No new reference is
		/// created here, so callers must not delete it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These attributes only hide this member from debugger views and editor completion; they
		/// do not change behaviour.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static table, so the Java.Lang.Object base resolves fields and
			// methods against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType tell the base class which Java class and managed
			// type this wrapper binds. Both come from the same _members table, so they always
			// agree.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance, and transfer says whether the
		/// wrapper takes ownership of javaReference. Because the constructor is internal, outside
		/// code obtains the object through Instance.
		/// </summary>
		internal ImagePickerUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// createImageFile
		/// </java-name>
		[global::Android.Runtime.Register ("createImageFile", "(Lcom/renbelio/imagepicker/features/ImagePickerSavePath;Landroid/content/Context;)Ljava/io/File;", "")]
		public unsafe global::Java.IO.File CreateImageFile (global::Com.Renbelio.Imagepicker.Features.ImagePickerSavePath? savePath, global::Android.Content.Context? context)
		{
			// The key is the Java method name, a dot, then its JNI signature: two object
			// parameters (ImagePickerSavePath, Context) and a java.io.File return. It must match
			// the Java declaration exactly, or the method lookup fails at call time.
			const string __id = "createImageFile.(Lcom/renbelio/imagepicker/features/ImagePickerSavePath;Landroid/content/Context;)Ljava/io/File;";
			// The try makes sure the KeepAlive calls in the finally run even when the Java call
			// throws.
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null managed argument is sent as IntPtr.Zero, which Java receives as null. The
				// cast to Java.Lang.Object is what exposes the underlying handle.
				__args [0] = new JniArgumentValue ((savePath == null) ? IntPtr.Zero : ((global::Java.Lang.Object) savePath).Handle);
				__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Nonvirtual invocation runs exactly ImagePickerUtils.createImageFile on the Java
				// side, and the sealed class has no managed overrides to dispatch to.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The result is a new local reference, and TransferLocalRef lets the File wrapper
				// own it. A null from Java yields a null File even though the return type is not
				// marked nullable.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive stops the garbage collector from finalizing savePath or context, and
				// so releasing their handles, while Java is still using them during the call.
				global::System.GC.KeepAlive (savePath);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <java-name>
		/// createResultIntent
		/// </java-name>
		[global::Android.Runtime.Register ("createResultIntent", "(Ljava/util/List;)Landroid/content/Intent;", "")]
		public unsafe global::Android.Content.Intent? CreateResultIntent (global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image>? images)
		{
			const string __id = "createResultIntent.(Ljava/util/List;)Landroid/content/Intent;";
			// Copies the managed list into a new Java list and returns a local reference to it. It
			// is created before the try so that the finally always has this handle to delete.
			IntPtr native_images = global::Android.Runtime.JavaList<global::Com.Renbelio.Imagepicker.Model.Image>.ToLocalJniHandle (images);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_images);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The temporary Java list is deleted after the call whether it succeeded or threw.
				// Without this, each call would leave a JNI local reference behind, and repeated
				// calls on one thread could fill the local reference table.
				JNIEnv.DeleteLocalRef (native_images);
				// Keeps the managed list, and through it its Image wrappers, reachable until the
				// Java call has returned.
				GC.KeepAlive (images);
			}
		}

		/// <java-name>
		/// getNameFromFilePath
		/// </java-name>
		[global::Android.Runtime.Register ("getNameFromFilePath", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string GetNameFromFilePath (string? path)
		{
			const string __id = "getNameFromFilePath.(Ljava/lang/String;)Ljava/lang/String;";
			// Converts the managed string into a new Java string local reference, which the
			// finally below frees.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The ! only silences the nullability warning and performs no check, so a null
				// from Java still reaches the caller as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

		/// <java-name>
		/// getVideoDurationLabel
		/// </java-name>
		[global::Android.Runtime.Register ("getVideoDurationLabel", "(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", "")]
		public unsafe string GetVideoDurationLabel (global::Android.Content.Context? context, global::Android.Net.Uri? uri)
		{
			const string __id = "getVideoDurationLabel.(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The Java result is copied into a managed string, and TransferLocalRef releases
				// its local reference, the same way GetNameFromFilePath does.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (uri);
			}
		}

		/// <java-name>
		/// grantAppPermission
		/// </java-name>
		[global::Android.Runtime.Register ("grantAppPermission", "(Landroid/content/Context;Landroid/content/Intent;Landroid/net/Uri;)V", "")]
		public unsafe void GrantAppPermission (global::Android.Content.Context? context, global::Android.Content.Intent? intent, global::Android.Net.Uri? fileUri)
		{
			// The signature ends in V, so the Java method returns nothing and the call goes
			// through InvokeNonvirtualVoidMethod. The three object arguments fill the three-slot
			// array in declaration order.
			const string __id = "grantAppPermission.(Landroid/content/Context;Landroid/content/Intent;Landroid/net/Uri;)V";
			try {
				// stackalloc puts the argument array on the stack, which is why these methods are
				// unsafe. The array lives only until the method returns, so it needs no cleanup.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				__args [2] = new JniArgumentValue ((fileUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileUri).Handle);
				// A Java exception thrown by the call surfaces here in managed code, and the
				// finally still runs the three KeepAlive calls.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (intent);
				global::System.GC.KeepAlive (fileUri);
			}
		}

		/// <java-name>
		/// isGifFormat
		/// </java-name>
		[global::Android.Runtime.Register ("isGifFormat", "(Lcom/renbelio/imagepicker/model/Image;)Z", "")]
		public unsafe bool IsGifFormat (global::Com.Renbelio.Imagepicker.Model.Image? image)
		{
			// Two IsGifFormat overloads share the Java name, and their signatures
			// "(Lcom/renbelio/imagepicker/model/Image;)Z" and "(Ljava/lang/String;)Z" pick which
			// one runs. Z is the JNI code for boolean.
			const string __id = "isGifFormat.(Lcom/renbelio/imagepicker/model/Image;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				// The boolean comes back as a plain value, so unlike object results there is no
				// reference to take ownership of.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (image);
			}
		}

		/// <java-name>
		/// isGifFormat
		/// </java-name>
		[global::Android.Runtime.Register ("isGifFormat", "(Ljava/lang/String;)Z", "")]
		public unsafe bool IsGifFormat (string? path)
		{
			const string __id = "isGifFormat.(Ljava/lang/String;)Z";
			// The path becomes a Java local reference that only this call uses and that the
			// finally deletes. No managed object is passed here, so there is no KeepAlive.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_path);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
			}
		}

		/// <java-name>
		/// isVideoFormat
		/// </java-name>
		[global::Android.Runtime.Register ("isVideoFormat", "(Lcom/renbelio/imagepicker/model/Image;)Z", "")]
		public unsafe bool IsVideoFormat (global::Com.Renbelio.Imagepicker.Model.Image? image)
		{
			// Uses the same Image descriptor as the Image overload of IsGifFormat, and a null
			// image reaches Java as null.
			const string __id = "isVideoFormat.(Lcom/renbelio/imagepicker/model/Image;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (image);
			}
		}

		/// <java-name>
		/// revokeAppPermission
		/// </java-name>
		[global::Android.Runtime.Register ("revokeAppPermission", "(Landroid/content/Context;Landroid/net/Uri;)V", "")]
		public unsafe void RevokeAppPermission (global::Android.Content.Context? context, global::Android.Net.Uri? fileUri)
		{
			// Follows GrantAppPermission without the Intent argument: two object slots and a void
			// return.
			const string __id = "revokeAppPermission.(Landroid/content/Context;Landroid/net/Uri;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((fileUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileUri).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (fileUri);
			}
		}

		/// <summary>
		/// Each wrapper class has its own table, keyed by its Java class path, and every method
		/// here resolves its Java method through it using the given __id.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/helper/ImagePickerUtils", typeof (ImagePickerUtils));
	}

	/// <java-name>
	/// com/renbelio/imagepicker/helper/IpLogger
	/// </java-name>
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/helper/IpLogger", DoNotGenerateAcw=true)]
	public sealed class IpLogger : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Renbelio.Imagepicker.Helper.IpLogger Instance {
			get {
				// Like ImagePickerUtils.Instance, this reads the Java INSTANCE field on every
				// access.
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Helper.IpLogger>(_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/renbelio/imagepicker/helper/IpLogger;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Because this is internal, managed code reaches the Java object only through Instance.
		/// </summary>
		internal IpLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// d
		/// </java-name>
		[global::Android.Runtime.Register ("d", "(Ljava/lang/String;)V", "")]
		public unsafe void D (string? message)
		{
			// Each of D, E and W passes one string to the Java method with the same single-letter
			// name and returns nothing, as the signature "(Ljava/lang/String;)V" shows.
			const string __id = "d.(Ljava/lang/String;)V";
			// A fresh Java string is made on each call and deleted in the finally, so repeated
			// calls do not pile up local references.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <java-name>
		/// e
		/// </java-name>
		[global::Android.Runtime.Register ("e", "(Ljava/lang/String;)V", "")]
		public unsafe void E (string? message)
		{
			const string __id = "e.(Ljava/lang/String;)V";
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <java-name>
		/// setEnable
		/// </java-name>
		[global::Android.Runtime.Register ("setEnable", "(Z)V", "")]
		public unsafe void SetEnable (bool enable)
		{
			// setEnable takes a JNI boolean (Z) directly, so there is no temporary reference to
			// free and no try/finally is needed.
			const string __id = "setEnable.(Z)V";
			var __args = stackalloc JniArgumentValue [1];
			// The managed bool goes straight into the argument slot as a JNI boolean value.
			__args [0] = new JniArgumentValue (enable);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <java-name>
		/// w
		/// </java-name>
		[global::Android.Runtime.Register ("w", "(Ljava/lang/String;)V", "")]
		public unsafe void W (string? message)
		{
			const string __id = "w.(Ljava/lang/String;)V";
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// This table is separate from the one in ImagePickerUtils. Sharing a table across classes
		/// would resolve method IDs against the wrong Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/helper/IpLogger", typeof (IpLogger));
	}

	/// <java-name>
	/// com/renbelio/imagepicker/helper/LocaleManager
	/// </java-name>
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/helper/LocaleManager", DoNotGenerateAcw=true)]
	public sealed class LocaleManager : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Renbelio.Imagepicker.Helper.LocaleManager Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Helper.LocaleManager>(_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/renbelio/imagepicker/helper/LocaleManager;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal LocaleManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// getLanguage
		/// </java-name>
		public unsafe string Language {
			// The getter and the setter each carry their own Register attribute, so this one C#
			// property maps to two Java methods, getLanguage and setLanguage.
			[global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLanguage.()Ljava/lang/String;";
				// getLanguage takes no parameters, so null is passed in place of an argument
				// array.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setLanguage", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setLanguage.(Ljava/lang/String;)V";
				// The setter's implicit value becomes a Java string local reference, and the
				// finally deletes it even if setLanguage throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <java-name>
		/// updateResources
		/// </java-name>
		[global::Android.Runtime.Register ("updateResources", "(Landroid/content/Context;)Landroid/content/Context;", "")]
		public unsafe global::Android.Content.Context? UpdateResources (global::Android.Content.Context? context)
		{
			// The returned Context is wrapped from the handle Java returns, not from the context
			// argument, and it is null if Java returns null.
			const string __id = "updateResources.(Landroid/content/Context;)Landroid/content/Context;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Binds LocaleManager to its own Java class path, so getLanguage, setLanguage and
		/// updateResources resolve against that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/helper/LocaleManager", typeof (LocaleManager));
	}

	/// <java-name>
	/// com/renbelio/imagepicker/helper/UriUtils
	/// </java-name>
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/helper/UriUtils", DoNotGenerateAcw=true)]
	public sealed class UriUtils : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Renbelio.Imagepicker.Helper.UriUtils Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Helper.UriUtils>(_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/renbelio/imagepicker/helper/UriUtils;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal UriUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// uriForFile
		/// </java-name>
		[global::Android.Runtime.Register ("uriForFile", "(Landroid/content/Context;Ljava/io/File;)Landroid/net/Uri;", "")]
		public unsafe global::Android.Net.Uri? UriForFile (global::Android.Content.Context? context, global::Java.IO.File? file)
		{
			// Takes a Context and a java.io.File, the same type CreateImageFile returns, and wraps
			// the android.net.Uri that Java hands back.
			const string __id = "uriForFile.(Landroid/content/Context;Ljava/io/File;)Landroid/net/Uri;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
				// Keeps file alive until the call ends, because only its handle was placed in the
				// argument array.
				global::System.GC.KeepAlive (file);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/helper/UriUtils", typeof (UriUtils));
	}

	/// <java-name>
	/// com/renbelio/imagepicker/helper/ViewUtils
	/// </java-name>
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/helper/ViewUtils", DoNotGenerateAcw=true)]
	public sealed class ViewUtils : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Renbelio.Imagepicker.Helper.ViewUtils Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Helper.ViewUtils>(_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/renbelio/imagepicker/helper/ViewUtils;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal ViewUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>
		/// getArrowIcon
		/// </java-name>
		[global::Android.Runtime.Register ("getArrowIcon", "(Landroid/content/Context;)Landroid/graphics/drawable/Drawable;", "")]
		public unsafe global::Android.Graphics.Drawables.Drawable? GetArrowIcon (global::Android.Content.Context? context)
		{
			// Returns an android.graphics.drawable.Drawable wrapper that takes over the new local
			// reference from Java.
			const string __id = "getArrowIcon.(Landroid/content/Context;)Landroid/graphics/drawable/Drawable;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Ensures context is not collected while Java still holds its handle during the
				// call.
				global::System.GC.KeepAlive (context);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/helper/ViewUtils", typeof (ViewUtils));
	}
}

namespace Com.Renbelio.Imagepicker.Helper.State {

	/// <java-name>
	/// com/renbelio/imagepicker/helper/state/ObservableState
	/// </java-name>
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/helper/state/ObservableState", DoNotGenerateAcw=true)]
	internal class IObservableStateInvoker : global::Java.Lang.Object, global::Com.Renbelio.Imagepicker.Helper.State.IObservableState {
		/// <summary>
		/// The handle of the Java interface class, used by Validate for its type check. It is kept
		/// separate from the per-instance class_ref below.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// A global reference to the concrete Java class of the wrapped object, which may be any
		/// class implementing ObservableState. The constructor creates it and Dispose deletes it.
		/// </summary>
		nint class_ref;
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass { get { return class_ref; } }

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

		/// <summary>
		/// Wraps a raw handle as IObservableState, where transfer decides whether the wrapper takes
		/// ownership of handle.
		/// </summary>
		public static global::Com.Renbelio.Imagepicker.Helper.State.IObservableState? GetObject (nint handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Helper.State.IObservableState> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Rejects a handle whose object does not implement the Java interface, and puts the
			// object's actual class name in the InvalidCastException message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				             JNIEnv.GetClassNameFromInstance (handle), "com.renbelio.imagepicker.helper.state.ObservableState"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference once and then zeroes it, so a second Dispose skips
		/// the delete. base.Dispose then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs while the base constructor argument is evaluated, so a wrongly typed
		/// handle throws before the base wraps it.
		/// </summary>
		public IObservableStateInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is turned into a global one because
			// class_ref must outlive this constructor, and then the local reference is deleted.
			var c = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (c);
			JNIEnv.DeleteLocalRef (c);
		}

		/// <summary>
		/// Holds the marshalling delegate once it is created. Keeping it in a static field keeps it
		/// reachable for as long as Java may call through it.
		/// </summary>
		static Delegate? cb_get;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the cached one on later requests.
		/// </summary>
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Get));
			return cb_get;
		}

		/// <summary>
		/// Java calls this entry point when get is invoked on a Java object backed by a managed
		/// IObservableState. The this handle is borrowed (DoNotTransfer), and the managed result
		/// goes back as a new local reference for Java to own.
		/// </summary>
		static nint n_Get (nint jnienv, nint native__this)
		{
			global::Com.Renbelio.Imagepicker.Helper.State.IObservableState __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Helper.State.IObservableState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Get ());
		}
#pragma warning restore 0169

		IntPtr id_get;
		/// <summary>
		/// Calls get on the wrapped Java object, looking up the method ID against class_ref on the
		/// first call and caching it in id_get for later calls.
		/// </summary>
		public unsafe global::Java.Lang.Object Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/lang/Object;");
			// TransferLocalRef hands the returned local reference to the wrapper, and the ! does
			// not guard against a null result.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_get), JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_set_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetSet_Ljava_lang_Object_Handler ()
		{
			if (cb_set_Ljava_lang_Object_ == null)
				cb_set_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Set_Ljava_lang_Object_));
			return cb_set_Ljava_lang_Object_;
		}

		/// <summary>
		/// Both handles from Java are borrowed with DoNotTransfer, so this method deletes neither.
		/// The ! lets a null value pass through to Set unchanged.
		/// </summary>
		static void n_Set_Ljava_lang_Object_ (nint jnienv, nint native__this, nint native_value)
		{
			global::Com.Renbelio.Imagepicker.Helper.State.IObservableState __this = global::Java.Lang.Object.GetObject<global::Com.Renbelio.Imagepicker.Helper.State.IObservableState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Set (value!);
		}
#pragma warning restore 0169

		IntPtr id_set_Ljava_lang_Object_;
		/// <summary>
		/// Looks up set once per instance, then passes value as a temporary local reference that is
		/// deleted after the call.
		/// </summary>
		public unsafe void Set (global::Java.Lang.Object? value)
		{
			if (id_set_Ljava_lang_Object_ == IntPtr.Zero)
				id_set_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/Object;)V");
			// A null value becomes IntPtr.Zero, which Java sees as null.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			// Uses JValue with JNIEnv.CallVoidMethod, the call form that takes the raw method ID
			// cached above.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_value);
			JNIEnv.CallVoidMethod (Handle, id_set_Ljava_lang_Object_, __args);
			JNIEnv.DeleteLocalRef (native_value);
		}

		/// <summary>
		/// The managed peer type registered here is the invoker class, so ThresholdType reports
		/// IObservableStateInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/helper/state/ObservableState", typeof (IObservableStateInvoker));
	}

}
