/*
 * Binds the Java FileManagerKt class for managed code. It has no callable methods, only the class
 * handle, member table and threshold properties that the Java.Lang.Object base needs to wrap an
 * instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Storage;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.storage']/class[@name='FileManagerKt']"
[global::Android.Runtime.Register ("com/syrelin/core/internal/storage/FileManagerKt", DoNotGenerateAcw=true)]
public sealed class FileManagerKt : global::Java.Lang.Object {
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/storage/FileManagerKt", typeof (FileManagerKt));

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
	/// This is the only constructor, and it wraps an existing Java reference; managed code cannot
	/// create a new FileManagerKt.
	/// </summary>
	internal FileManagerKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

}
