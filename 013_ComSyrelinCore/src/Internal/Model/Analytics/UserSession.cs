/*
 * Wraps a Java UserSession object whose fields hold a session id, a start time kept as a string, a
 * TrafficSource, and a last-interaction value stored as a Java long. The accessors read and write
 * those fields through JNI on every call. They use the same static _members table and
 * local-reference handling as TrafficSource, and the trafficSource field is returned as a
 * TrafficSource peer. The public constructor fills all four values in one call, and the protected
 * one wraps a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Model.Analytics {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/analytics/UserSession", DoNotGenerateAcw=true)]
	public class UserSession : global::Java.Lang.Object {

		/// <summary>
		/// The descriptor J is a Java long, which maps to a C# long with the same 64-bit range. As
		/// a primitive it is passed by value, so there is no reference to release.
		/// </summary>
		[global::Android.Runtime.Register ("lastInteractionTime")]
		public long LastInteractionTime {
			get {
				return _members.InstanceFields.GetInt64Value ("lastInteractionTime.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("lastInteractionTime.J", this, value);
			}
		}

		[global::Android.Runtime.Register ("sessionId")]
		public string? SessionId {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("sessionId.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("sessionId.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// StartTime is a String field, not a number like LastInteractionTime. No parsing or format
		/// check is done here, so any text passed in is stored as given.
		/// </summary>
		[global::Android.Runtime.Register ("startTime")]
		public string? StartTime {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("startTime.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("startTime.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("trafficSource")]
		public global::Com.Syrelin.Core.Internal.Model.Analytics.TrafficSource? TrafficSource {
			get {
				// GetObject takes ownership of the returned local reference and gives back a
				// TrafficSource peer, whose fields can then be read through that class's
				// properties.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Analytics.TrafficSource> (_members.InstanceFields.GetObjectValue ("trafficSource.Lcom/syrelin/core/internal/model/analytics/TrafficSource;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a new local reference to the peer's Java object, separate
				// from the peer's own handle. Deleting it in finally leaves the TrafficSource
				// instance usable.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("trafficSource.Lcom/syrelin/core/internal/model/analytics/TrafficSource;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '_members.JniPeerType' could break functionality when trimming application code", Justification = "_members has DynamicallyAccessedMembers") ]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '_members.JniPeerType' could break functionality when trimming application code", Justification = "_members has DynamicallyAccessedMembers") ]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '_members.ManagedPeerType' could break functionality when trimming application code", Justification = "_members has DynamicallyAccessedMembers") ]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected UserSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This is the only constructor here that creates a new Java instance, so every UserSession
		/// created from managed code supplies all four values at once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/analytics/UserSession", typeof (UserSession));
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/core/internal/model/analytics/TrafficSource;J)V", "")]
		public unsafe UserSession (string? sessionId, string? startTime, global::Com.Syrelin.Core.Internal.Model.Analytics.TrafficSource? trafficSource, long lastInteractionTime) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_sessionId = JNIEnv.NewString (sessionId);
			IntPtr native_startTime = JNIEnv.NewString (startTime);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_sessionId);
				__args [1] = new JniArgumentValue (native_startTime);
				// The TrafficSource is passed through its existing Handle rather than a new local
				// reference, so finally has nothing of it to delete. A null trafficSource becomes
				// IntPtr.Zero, which JNI treats as a Java null.
				__args [2] = new JniArgumentValue ((trafficSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trafficSource).Handle);
				// lastInteractionTime goes in as a primitive long, matching the trailing J in the
				// descriptor.
				__args [3] = new JniArgumentValue (lastInteractionTime);
				var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/core/internal/model/analytics/TrafficSource;J)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/core/internal/model/analytics/TrafficSource;J)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sessionId);
				JNIEnv.DeleteLocalRef (native_startTime);
				// KeepAlive keeps trafficSource reachable until the Java constructor has returned,
				// so the handle borrowed in slot 2 stays valid during the call.
				GC.KeepAlive (trafficSource);
			}
		}
	}
}
