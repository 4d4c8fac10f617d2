/*
 * Wraps a Java display-control object that holds a Rules object and a long delay. Both live in
 * Java instance fields that the properties access directly over JNI. The public constructor
 * creates the Java object, taking rules first and delay second to match the Java signature. The
 * protected handle constructor wraps an object that already exists, for example one returned by
 * CampaignMeta.DisplayControl. ToJson converts one instance through a static Java method and wraps
 * the resulting JSONObject.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Syrelin.Inapp.Internal.Model.Meta
{
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/meta/DisplayControl", DoNotGenerateAcw=true)]
	public class DisplayControl : global::Java.Lang.Object {
		[Android.Runtime.Register("delay")]
		public long Delay {
			// delay is a Java long field ("J"), read and written by value, so no JNI references
			// are created.
			get { return _members.InstanceFields.GetInt64Value("delay.J", this); }
			set { _members.InstanceFields.SetValue("delay.J", this, value); }
		}

		[Android.Runtime.Register("rules")]
		public Com.Syrelin.Inapp.Internal.Model.Meta.Rules Rules {
			// GetObject takes ownership of the local reference returned for the field and yields
			// the Rules wrapper, or null when the field holds Java null.
			get { return global::Java.Lang.Object.GetObject<Com.Syrelin.Inapp.Internal.Model.Meta.Rules>(_members.InstanceFields.GetObjectValue("rules.Lcom/syrelin/inapp/internal/model/meta/Rules;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The local reference exists only so SetValue can store the object; the field
				// keeps its own reference, so the local one is released in finally even if storing
				// fails.
				var __v = JNIEnv.ToLocalJniHandle ( value );
				try {
					_members.InstanceFields.SetValue("rules.Lcom/syrelin/inapp/internal/model/meta/Rules;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Shared per-class table, keyed by the Java class name and this managed type, through
		/// which every field and method in this class is resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/meta/DisplayControl", typeof (DisplayControl));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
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
		/// Activation path for wrapping an existing Java DisplayControl reference; it creates no
		/// new Java object.
		/// </summary>
		protected DisplayControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
		[Register (".ctor", "(Lcom/syrelin/inapp/internal/model/meta/Rules;J)V", "")]
		public unsafe DisplayControl (global::Com.Syrelin.Inapp.Internal.Model.Meta.Rules rules, long delay) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object was already bound during base construction, so
			// creating another is skipped.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 is the Rules handle, or Java null for a null rules, and slot 1 is delay,
				// matching the (Rules, long) signature order.
				__args [0] = new JniArgumentValue ((rules == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rules).Handle);
				__args [1] = new JniArgumentValue (delay);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/internal/model/meta/Rules;J)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs only after SetHandle has bound the new Java object to this wrapper, and
				// uses the same signature and arguments that started construction.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/internal/model/meta/Rules;J)V", this, __args);
			} finally {
				// Keeps rules reachable until construction has finished, so the handle copied into
				// __args is not invalidated while Java uses it.
				if (rules != null)
					GC.KeepAlive (rules);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
		[Register ("toJson", "(Lcom/syrelin/inapp/internal/model/meta/DisplayControl;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJson (global::Com.Syrelin.Inapp.Internal.Model.Meta.DisplayControl displayControl)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null displayControl reaches the Java method as null.
				__args [0] = new JniArgumentValue ((displayControl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) displayControl).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/syrelin/inapp/internal/model/meta/DisplayControl;)Lorg/json/JSONObject;", __args);
				// Wraps the returned JSONObject and takes over, then releases, the local reference
				// it came in.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (displayControl != null)
					GC.KeepAlive (displayControl);
			}
		}
	}
}
