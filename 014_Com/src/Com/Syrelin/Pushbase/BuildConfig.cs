/*
 * Exposes the Java library's build constants as C# const fields and binds the Java class so
 * managed code can wrap or create instances of it. The constant values are copied into calling
 * code when it is built, so reading them never crosses JNI. Only the constructors and the peer
 * members do, and all of them read the one shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Pushbase
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/syrelin/pushbase/BuildConfig", DoNotGenerateAcw = true)]
	public sealed class BuildConfig : global::Java.Lang.Object
	{
		[global::Android.Runtime.Register("BUILD_TYPE")]
		public const string BuildType = "release";

		[global::Android.Runtime.Register("DEBUG")]
		public const bool Debug = false;

		[global::Android.Runtime.Register("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.syrelin.pushbase";

		[global::Android.Runtime.Register("SYRELIN_PUSH_BASE_VERSION")]
		public const string SyrelinPushBaseVersion = "6.9.1";

		/// <summary>
		/// Caches the JNI class lookup for the Java type, and every peer property below reads from
		/// it. It must name the same Java class as the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/pushbase/BuildConfig", typeof(global::Com.Syrelin.Pushbase.BuildConfig));
		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;
		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the wrapper takes over the
		/// reference it is given.
		/// </summary>
		internal BuildConfig(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.pushbase']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe BuildConfig() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor already left a handle in place, the Java object exists and
			// no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try
			{
				JniObjectReference peerReference;
				// For a managed subclass, StartCreateInstance may only allocate the object and
				// FinishCreateInstance then runs the ()V constructor on it. SetHandle has to come
				// between the two so that the finishing call targets this wrapper.
				peerReference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
				SetHandle(peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
			}
			finally
			{
			}
		}
	}
}
