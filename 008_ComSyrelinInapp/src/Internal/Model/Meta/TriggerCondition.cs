/*
 * Wraps a Java trigger condition made of an event name and a JSONObject of attributes, both
 * exposed as read-write properties that go straight to the Java instance fields. A constructor
 * builds the Java object from the two values and a static toJson serializes one. The attributes
 * are shared by reference with Java, while the event name is copied into a new Java string on each
 * write.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Meta {
	[Register ("com/syrelin/inapp/internal/model/meta/TriggerCondition", DoNotGenerateAcw=true)]
	public class TriggerCondition : global::Java.Lang.Object {
		[Register ("attributes")]
		public global::Org.Json.JSONObject? Attributes {
			get {
				// Wraps the attributes field as a JSONObject peer; a null field gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceFields.GetObjectValue ("attributes.Lorg/json/JSONObject;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle gives a local reference to the JSONObject's Java object,
				// deleted once the field holds it; a null value clears the field.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("attributes.Lorg/json/JSONObject;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		[Register ("eventName")]
		public string? EventName {
			get {
				// GetString converts the field value and releases its local reference; a null
				// field gives null.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("eventName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A new Java string is made on each write and its local reference is deleted after
				// SetValue, even if that throws.
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("eventName.Ljava/lang/String;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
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
		/// The runtime uses this to wrap an existing Java condition object.
		/// </summary>
		protected TriggerCondition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register (".ctor", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
		public unsafe TriggerCondition (string? eventName, global::Org.Json.JSONObject? attributes)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set when a Java object is already attached to this peer; no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Made before the try so the finally can delete it on every path.
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_eventName);
				// A null attributes object is passed as a null reference.
				__args [1] = new JniArgumentValue ((attributes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributes).Handle);
				// (Ljava/lang/String;Lorg/json/JSONObject;)V selects the constructor taking the
				// name then the attributes. The handle is bound before FinishCreateInstance runs
				// the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lorg/json/JSONObject;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lorg/json/JSONObject;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_eventName);
				// Keeps the attributes wrapper alive until construction ends, as only its raw
				// handle was passed.
				GC.KeepAlive (attributes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.meta']/class[@name='TriggerCondition']/method[@name='toJson' and count(parameter)=1 and parameter[1][@type='com.syrelin.inapp.internal.model.meta.TriggerCondition']]"
		[Register ("toJson", "(Lcom/syrelin/inapp/internal/model/meta/TriggerCondition;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? ToJson (global::Com.Syrelin.Inapp.Internal.Model.Meta.TriggerCondition? trigger)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null condition reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((trigger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trigger).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/syrelin/inapp/internal/model/meta/TriggerCondition;)Lorg/json/JSONObject;", __args);
				// The returned local reference is wrapped and owned by the JSONObject peer; a null
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's wrapper reachable until the JNI call returns.
				GC.KeepAlive (trigger);
			}
		}

		/// <summary>
		/// Static table shared by every instance, keyed by the Java class name; all field and
		/// method lookups above go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/meta/TriggerCondition", typeof (TriggerCondition));
	}
}
