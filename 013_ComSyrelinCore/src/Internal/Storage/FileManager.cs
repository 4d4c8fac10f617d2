/*
 * Wraps a Java FileManager object so that managed code can call its storage methods through JNI.
 * Every instance shares one static member table, keyed by the Java class name. That table resolves
 * each method from the "name.(signature)" string passed to it. The constructor binds a Java peer
 * through StartCreateInstance, SetHandle and FinishCreateInstance before any method runs. Each
 * method copies its strings into JNI local references, packs them into a stack-allocated argument
 * array, invokes the Java method nonvirtually on that peer and converts any result back. A finally
 * block frees those local references, so they are released even when the Java call throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Storage;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']"
[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/FileManager", DoNotGenerateAcw=true)]
public sealed class FileManager : global::Java.Lang.Object {
	/// <summary>
	/// Shared by all FileManager wrappers and by the class-level properties below. Lookups here
	/// match the exact JNI name and signature strings used in this class, so a string that names no
	/// Java member fails only when that call runs.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/storage/FileManager", typeof (FileManager));

	/// <summary>
	/// JNI handle of the Java class itself, not of any instance; "new" hides the base member of the
	/// same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Hands the Java.Lang.Object base this class's member table, so base operations resolve
	/// against the FileManager Java class.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	/// <summary>
	/// Together with ThresholdType, tells the base class which Java class and managed type this
	/// binding stands for.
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
	/// Used when an existing Java FileManager reference is wrapped rather than created, as when the
	/// runtime turns a returned handle into a managed object; transfer says whether the wrapper
	/// takes over that reference.
	/// </summary>
	internal FileManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']/constructor[@name='FileManager' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
	[Register (".ctor", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
	public unsafe FileManager (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already set means a Java peer exists for this object, so the
		// constructor returns without creating a second Java object.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// context and sdkInstance are passed as their existing handles, with null sent as a
			// null JNI reference; no new local references are made for them, so the finally block
			// only keeps them alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
			// Allocates the Java object for this constructor signature; the constructor body runs
			// only in FinishCreateInstance, after SetHandle has bound the new reference to this
			// wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", this.GetType (), __args);
			// TransferLocalRef makes the wrapper take ownership of the returned local reference;
			// this must come before FinishCreateInstance, which works on this.Handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", this, __args);
		} finally {
			// Keeps the managed peers reachable until the JNI calls finish, so the handles passed
			// above are not finalized mid-call.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (sdkInstance);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']/method[@name='createDirectory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("createDirectory", "(Ljava/lang/String;)Z", "")]
	public unsafe bool CreateDirectory (string? directoryName)
	{
		// Copies the managed string into a new Java string local reference that this method owns
		// and must delete.
		var native_directoryName = JNIEnv.NewString (directoryName);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_directoryName);
			// The nonvirtual call runs the FileManager implementation directly and returns the
			// Java boolean as is.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("createDirectory.(Ljava/lang/String;)Z", this, __args);
		} finally {
			// Runs whether the call returns or throws, so repeated calls do not pile up local
			// references in the current JNI frame.
			JNIEnv.DeleteLocalRef (native_directoryName);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']/method[@name='deleteFolder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("deleteFolder", "(Ljava/lang/String;)V", "")]
	public unsafe void DeleteFolder (string? folder)
	{
		// DeleteFolder returns nothing, so the only way a Java-side error reaches the caller is as
		// an exception raised through the JNI call.
		var native_folder = JNIEnv.NewString (folder);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_folder);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("deleteFolder.(Ljava/lang/String;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_folder);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']/method[@name='doesDirectoryExists' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("doesDirectoryExists", "(Ljava/lang/String;)Z", "")]
	public unsafe bool DoesDirectoryExists (string? directoryName)
	{
		// Same string-to-local-reference pattern as CreateDirectory; the result comes straight
		// from the Java boolean method.
		var native_directoryName = JNIEnv.NewString (directoryName);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_directoryName);
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("doesDirectoryExists.(Ljava/lang/String;)Z", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_directoryName);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']/method[@name='fileExistsInDirectory' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[Register ("fileExistsInDirectory", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
	public unsafe bool FileExistsInDirectory (string? directoryName, string? fileName)
	{
		var native_directoryName = JNIEnv.NewString (directoryName);
		var native_fileName = JNIEnv.NewString (fileName);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_directoryName);
			__args [1] = new JniArgumentValue (native_fileName);
			// The Java signature takes directory first and file name second; because both are
			// strings, swapping the arguments would still match the signature and go unnoticed.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("fileExistsInDirectory.(Ljava/lang/String;Ljava/lang/String;)Z", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_directoryName);
			JNIEnv.DeleteLocalRef (native_fileName);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']/method[@name='getFileByName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[Register ("getFileByName", "(Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", "")]
	public unsafe global::Java.IO.File? GetFileByName (string? directory, string? fileName)
	{
		var native_directory = JNIEnv.NewString (directory);
		var native_fileName = JNIEnv.NewString (fileName);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_directory);
			__args [1] = new JniArgumentValue (native_fileName);
			// The result is a local reference to a java.io.File, or a null reference.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFileByName.(Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", this, __args);
			// With TransferLocalRef, GetObject takes over the returned local reference, so it is
			// not deleted here; a null reference yields null.
			return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_directory);
			JNIEnv.DeleteLocalRef (native_fileName);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']/method[@name='getPathForFile' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[Register ("getPathForFile", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
	public unsafe string? GetPathForFile (string? directoryName, string? fileName)
	{
		var native_directoryName = JNIEnv.NewString (directoryName);
		var native_fileName = JNIEnv.NewString (fileName);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_directoryName);
			__args [1] = new JniArgumentValue (native_fileName);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPathForFile.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", this, __args);
			// GetString copies the Java string into a managed string and releases the returned
			// local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_directoryName);
			JNIEnv.DeleteLocalRef (native_fileName);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']/method[@name='saveFile' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.InputStream']]"
	[Register ("saveFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/io/InputStream;)Ljava/io/File;", "")]
	public unsafe global::Java.IO.File? SaveFile (string? directoryName, string? filePath, global::System.IO.Stream? inputStream)
	{
		var native_directoryName = JNIEnv.NewString (directoryName);
		var native_filePath = JNIEnv.NewString (filePath);
		// Wraps the .NET stream in an adapter and returns a local reference to it, so the Java
		// method receives a java.io.InputStream that reads from the managed stream.
		var native_inputStream = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (inputStream);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_directoryName);
			__args [1] = new JniArgumentValue (native_filePath);
			__args [2] = new JniArgumentValue (native_inputStream);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("saveFile.(Ljava/lang/String;Ljava/lang/String;Ljava/io/InputStream;)Ljava/io/File;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_directoryName);
			JNIEnv.DeleteLocalRef (native_filePath);
			// The adapter's local reference is deleted, and the next line keeps the managed stream
			// alive until the call is done, since the adapter reads from it.
			JNIEnv.DeleteLocalRef (native_inputStream);
			global::System.GC.KeepAlive (inputStream);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManager']/method[@name='saveImageFile' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.graphics.Bitmap']]"
	[Register ("saveImageFile", "(Ljava/lang/String;Ljava/lang/String;Landroid/graphics/Bitmap;)V", "")]
	public unsafe void SaveImageFile (string? directoryName, string? fileName, global::Android.Graphics.Bitmap? bitmap)
	{
		var native_directoryName = JNIEnv.NewString (directoryName);
		var native_fileName = JNIEnv.NewString (fileName);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_directoryName);
			__args [1] = new JniArgumentValue (native_fileName);
			// The bitmap is passed as its own handle with no new local reference, so the finally
			// block only keeps it alive and deletes nothing for it.
			__args [2] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("saveImageFile.(Ljava/lang/String;Ljava/lang/String;Landroid/graphics/Bitmap;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_directoryName);
			JNIEnv.DeleteLocalRef (native_fileName);
			global::System.GC.KeepAlive (bitmap);
		}
	}

}
