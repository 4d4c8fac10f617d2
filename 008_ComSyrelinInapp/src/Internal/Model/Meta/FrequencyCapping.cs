/*
 * Wraps a Java object with one flag and two longs for frequency capping, so managed code can read
 * and write those fields through JNI and turn an instance into a JSONObject through the Java
 * static toJson. Field access, construction and the static call all go through the one shared
 * _members table for the Java class, which resolves each member by its name-and-signature string.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Meta {
	[Register ("com/syrelin/inapp/internal/model/meta/FrequencyCapping", DoNotGenerateAcw=true)]
	public class FrequencyCapping : global::Java.Lang.Object {
		[Register ("ignoreGlobalDelay")]
		public bool IgnoreGlobalDelay {
			get {
				// The key is the Java field name plus its JNI type code, Z for boolean. Each read
				// and write goes straight to the Java field, so there is no managed copy that can
				// fall out of date.
				return _members.InstanceFields.GetBooleanValue ("ignoreGlobalDelay.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("ignoreGlobalDelay.Z", this, value);
			}
		}

		[Register ("maxCount")]
		public long MaxCount {
			get {
				// J is the JNI code for a 64-bit long, so the full Java long range passes through
				// unchanged.
				return _members.InstanceFields.GetInt64Value ("maxCount.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("maxCount.J", this, value);
			}
		}

		[Register ("minimumDelay")]
		public long MinimumDelay {
			get {
				return _members.InstanceFields.GetInt64Value ("minimumDelay.J", this);
			}
			set {
				_members.InstanceFields.SetValue ("minimumDelay.J", this, value);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer says whether this peer
		/// takes over the reference it is given.
		/// </summary>
		protected FrequencyCapping (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register (".ctor", "(ZJJ)V", "")]
		public unsafe FrequencyCapping (bool ignoreGlobalDelay, long maxCount, long minimumDelay)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object exists first and this peer is being
			// attached to it. Creating a second Java object here would leave that first one
			// without its peer.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (ignoreGlobalDelay);
			__args [1] = new JniArgumentValue (maxCount);
			__args [2] = new JniArgumentValue (minimumDelay);
			// (ZJJ)V selects the Java constructor taking a boolean and two longs, in that order.
			// The handle is bound before FinishCreateInstance runs the Java constructor, and
			// TransferLocalRef makes this peer own the returned local reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("(ZJJ)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(ZJJ)V", this, __args);
		}

		[Register ("toJson", "(Lcom/syrelin/inapp/internal/model/meta/FrequencyCapping;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? ToJson (global::Com.Syrelin.Inapp.Internal.Model.Meta.FrequencyCapping? frequencyCapping)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument reaches Java as a null reference; the Java method decides what
				// that gives back.
				__args [0] = new JniArgumentValue ((frequencyCapping == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frequencyCapping).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/syrelin/inapp/internal/model/meta/FrequencyCapping;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the wrapper reachable until the JNI call returns, so its Java reference
				// cannot be released during the call.
				GC.KeepAlive (frequencyCapping);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/meta/FrequencyCapping", typeof (FrequencyCapping));
	}
}
