/*
 * Exposes the Java InAppManager singleton: HasModule returns a boolean from the Java side, and
 * GenerateMetaForV2Campaign converts an InAppV2Meta object into an InAppV3Meta object. Both are
 * reached through Instance, which reads the static INSTANCE field. They then call the Java method
 * non-virtually on that object's handle.
 */
using System;
using Android.Runtime;
using Com.Syrelin.Core.Internal.Model;
using Java.Interop;
namespace Com.Syrelin.Core.Internal.Inapp {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/inapp/InAppManager", DoNotGenerateAcw=true)]
	public sealed class InAppManager : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Inapp.InAppManager? Instance {
			get {
				// Each access reads the field again and yields null if it is null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inapp.InAppManager> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/syrelin/core/internal/inapp/InAppManager;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/inapp/InAppManager", typeof (InAppManager));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap Java references such as the one read from INSTANCE;
		/// managed code cannot construct this class with new.
		/// </summary>
		internal InAppManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe bool HasModule {
			[global::Android.Runtime.Register ("hasModule", "()Z", "")]
			get {
				// The boolean comes straight from the Java method; nothing is cached on the
				// managed side.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("hasModule.()Z", this, null);
				return __rm;
			}
		}

		[global::Android.Runtime.Register ("generateMetaForV2Campaign", "(Lcom/syrelin/core/internal/model/InAppV2Meta;)Lcom/syrelin/core/internal/model/InAppV3Meta;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.InAppV3Meta? GenerateMetaForV2Campaign (global::Com.Syrelin.Core.Internal.Model.InAppV2Meta? inAppV2Meta)
		{
			const string __id = "generateMetaForV2Campaign.(Lcom/syrelin/core/internal/model/InAppV2Meta;)Lcom/syrelin/core/internal/model/InAppV3Meta;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null input is passed as a null Java reference.
				__args [0] = new JniArgumentValue ((inAppV2Meta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppV2Meta).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The result is wrapped and takes over the local reference; a null return from
				// Java becomes null here.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.InAppV3Meta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the input's peer alive until Java has finished with its handle.
				GC.KeepAlive (inAppV2Meta);
			}
		}

	}
}
