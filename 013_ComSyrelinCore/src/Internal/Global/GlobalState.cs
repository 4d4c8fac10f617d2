/*
 * Reads three boolean flags from the Java GlobalState singleton, exposed as IsDebugBuild,
 * IsForeground and IsLoggingEnabled. Each property calls its Java getter non-virtually on every
 * read, so values reflect the Java object's current state rather than a managed copy.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace Com.Syrelin.Core.Internal.Global {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/global/GlobalState", DoNotGenerateAcw=true)]
	public sealed class GlobalState : global::Java.Lang.Object {
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Global.GlobalState? Instance {
			// Resolved through the static INSTANCE field each time; null when the Java field is
			// null.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Global.GlobalState> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/syrelin/core/internal/global/GlobalState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/global/GlobalState", typeof (GlobalState));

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
		/// This is the only constructor and it wraps a handle, so instances come from Instance
		/// rather than from new.
		/// </summary>
		internal GlobalState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe bool IsDebugBuild {
			[global::Android.Runtime.Register ("isDebugBuild", "()Z", "")]
			get {
				// The ID string carries the method name and its ()Z signature, meaning no
				// arguments and a boolean result, hence null for the argument pointer.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isDebugBuild.()Z", this, null);
				return __rm;
			}
		}

		public unsafe bool IsForeground {
			[global::Android.Runtime.Register ("isForeground", "()Z", "")]
			get {
				// The value is read live on each access, so two reads can differ if the Java value
				// changes between them.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isForeground.()Z", this, null);
				return __rm;
			}
		}

		public unsafe bool IsLoggingEnabled {
			[global::Android.Runtime.Register ("isLoggingEnabled", "()Z", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isLoggingEnabled.()Z", this, null);
				return __rm;
			}
		}

	}
}
