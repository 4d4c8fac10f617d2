/*
 * Exposes a Java build-settings class to .NET as a wrapper object plus three compile-time
 * constants. The static _members table names the Java class. It backs the class handle, the
 * threshold properties and the parameterless constructor, which creates a matching Java object
 * through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Renbelio.Imagepicker
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.renbelio.imagepicker']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/renbelio/imagepicker/BuildConfig", DoNotGenerateAcw=true)]
	public sealed partial class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// Hides the base class_ref and returns the JNI class reference held by the peer type in
		/// _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so lookups resolve against
		/// this Java class and not an ancestor.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "<Pending>")]
		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the Java class and managed
		/// type they report stay in step with the Register name.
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
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the incoming reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/renbelio/imagepicker/BuildConfig", typeof (BuildConfig));
		/// <summary>
		/// These are C# constants, so their values are copied into calling assemblies when those
		/// are compiled; a change here reaches a caller only after it is rebuilt. Register ties
		/// each one to its Java field name.
		/// </summary>
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;

		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.renbelio.imagepicker";

		[global::System.Runtime.Versioning.SupportedOSPlatform ("android23.0")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1406:Avoid InconsistentNaming when overriding or implementing native members", Justification = "https://github.com/android/xamarin-android-support-codegen/issues/6")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already attached a Java peer, stop here so no second Java
			// object is created.
			if ((Handle != IntPtr.Zero))
				return;

			// Creates the Java object for the runtime type with signature ()V. SetHandle must bind
			// it and take over the local reference before FinishCreateInstance, which is handed
			// this.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
