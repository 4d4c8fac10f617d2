/*
 * Gives managed code the RemoteConfig returned by the Java class RemoteConfigDefaultKt. The static
 * DefaultRemoteConfig property calls the Java static method getDefaultRemoteConfig and wraps the
 * returned object as a RemoteConfig peer. Apart from the binding members, the class has no public
 * constructor and no members of its own, so it is used only through that static property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Remoteconfig {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfigDefaultKt']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/remoteconfig/RemoteConfigDefaultKt", DoNotGenerateAcw=true)]
	public sealed class RemoteConfigDefaultKt : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for RemoteConfigDefaultKt, read from the shared peer members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Exists so the runtime can wrap a Java handle. Managed code has no public way to create
		/// an instance.
		/// </summary>
		internal RemoteConfigDefaultKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.remoteconfig']/class[@name='RemoteConfigDefaultKt']/method[@name='getDefaultRemoteConfig' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		public static unsafe global::Com.Syrelin.Core.Internal.Remoteconfig.RemoteConfig DefaultRemoteConfig {
			[global::Android.Runtime.Register ("getDefaultRemoteConfig", "()Lcom/syrelin/core/internal/remoteconfig/RemoteConfig;", "")]
			get {
				const string __id = "getDefaultRemoteConfig.()Lcom/syrelin/core/internal/remoteconfig/RemoteConfig;";
				// Static call with a null argument pointer, because the Java method takes no
				// arguments and no instance handle is involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef moves the returned local reference into the RemoteConfig
				// wrapper. Each read of the property calls Java again, and a null result yields
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Remoteconfig.RemoteConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds this class to the Java class by its JNI name. The static property resolves
		/// getDefaultRemoteConfig through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/remoteconfig/RemoteConfigDefaultKt", typeof (RemoteConfigDefaultKt));
	}
}
