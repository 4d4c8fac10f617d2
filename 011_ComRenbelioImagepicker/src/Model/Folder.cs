/*
 * Wraps a Java model class that pairs a folder name with a list of Image objects, so .NET code can
 * create one and read or write both values. Every access goes through JNI: arguments become Java
 * local references, the Java constructor, getter or setter is found by signature through _members,
 * and local references are released in finally blocks. No field other than _members is declared,
 * so every value is fetched or sent on each call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker.model']/class[@name='Folder']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/model/Folder", DoNotGenerateAcw=true)]
	public sealed partial class Folder : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base class_ref and returns the JNI reference for the Java Folder class from
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, which the constructor and properties
		/// below use to find Java methods by signature.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this wrapper is
		/// bound to. Both derive from _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Folder; transfer decides who owns the incoming reference.
		/// </summary>
		internal Folder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Bound to the Java class com/renbelio/imagepicker/model/Folder; the name must stay in step
		/// with the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/model/Folder", typeof (Folder));

		/// <summary>
		/// Builds a new Java Folder through its (String) constructor. The name is converted to a
		/// local reference first. The object is then created and bound with SetHandle, and
		/// FinishCreateInstance runs with the same argument buffer.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "https://github.com/android/xamarin-android-support-codegen/issues/6")]
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Folder (string? folderName) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no new Java object is
			// made.
			if ((Handle != IntPtr.Zero))
				return;

			// The converted name is a JNI local reference owned by this method; the finally block
			// deletes it whether or not construction throws.
			IntPtr native_folderName = JNIEnv.NewString (folderName);
			try {
				// The one-slot argument buffer lives on the stack for this call only, which is why
				// the constructor is unsafe.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_folderName);
				global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_folderName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.model']/class[@name='Folder']/method[@name='getFolderName' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.model']/class[@name='Folder']/method[@name='setFolderName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		public unsafe string? FolderName {
			// Each get calls Java getFolderName again with a nonvirtual call, so it reflects the
			// Java object at that moment. GetString builds the .NET string, and TransferLocalRef
			// lets it release the returned local reference.
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
			[global::Android.Runtime.Register ("getFolderName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getFolderName.()Ljava/lang/String;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
			[global::Android.Runtime.Register ("setFolderName", "(Ljava/lang/String;)V", "")]
			set {
				// Each set converts value to a Java string and passes it to setFolderName. The
				// local reference is deleted in finally, so it is freed even if the Java call
				// throws.
				const string __id = "setFolderName.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.model']/class[@name='Folder']/method[@name='getImages' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.renbelio.imagepicker.model']/class[@name='Folder']/method[@name='setImages' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Renbelio.Imagepicker.Model.Image>? Images {
			// Calls getImages and wraps the returned Java list as IList<Image> with
			// JavaList.FromJniHandle, which takes over the local reference.
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
			[global::Android.Runtime.Register ("getImages", "()Ljava/util/List;", "")]
			get {
				const string __id = "getImages.()Ljava/util/List;";

				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Com.Renbelio.Imagepicker.Model.Image>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
			[global::Android.Runtime.Register ("setImages", "(Ljava/util/List;)V", "")]
			set {
				const string __id = "setImages.(Ljava/util/List;)V";
				// Converts value to a Java list local reference for setImages.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Renbelio.Imagepicker.Model.Image>.ToLocalJniHandle (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the reference here frees it even on failure. GC.KeepAlive keeps
					// value reachable until the Java call has returned.
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

	}
}
