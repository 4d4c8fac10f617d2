/*
 * Wraps a Java trigger that holds a single primary TriggerCondition reference, exposed as a
 * read-write property over the Java field, with a constructor taking that condition and a static
 * toJson. The condition travels between managed and Java code only as an object reference, so the
 * Java trigger and the managed property always refer to the same Java condition object.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Meta {
	[Register ("com/syrelin/inapp/internal/model/meta/Trigger", DoNotGenerateAcw=true)]
	public class Trigger : global::Java.Lang.Object {
		[Register ("primaryCondition")]
		public global::Com.Syrelin.Inapp.Internal.Model.Meta.TriggerCondition? PrimaryCondition {
			get {
				// The field reference is wrapped as a TriggerCondition peer that owns the local
				// reference; a null field gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Meta.TriggerCondition> (_members.InstanceFields.GetObjectValue ("primaryCondition.Lcom/syrelin/inapp/internal/model/meta/TriggerCondition;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle gives a new local reference to the condition's Java object, or
				// a null reference for null. It is deleted after the field is set, since the field
				// then holds the object on its own.
				IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("primaryCondition.Lcom/syrelin/inapp/internal/model/meta/TriggerCondition;", this, new JniObjectReference (local_value));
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
		/// The runtime uses this to wrap an existing Java trigger; transfer says who owns the
		/// reference.
		/// </summary>
		protected Trigger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register (".ctor", "(Lcom/syrelin/inapp/internal/model/meta/TriggerCondition;)V", "")]
		public unsafe Trigger (global::Com.Syrelin.Inapp.Internal.Model.Meta.TriggerCondition? primaryCondition)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, so constructing another
			// is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null condition is passed as a null reference; the Java constructor decides how
				// to handle it.
				__args [0] = new JniArgumentValue ((primaryCondition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) primaryCondition).Handle);
				// The handle is bound before FinishCreateInstance runs the Java constructor, and
				// the peer takes ownership of the new local reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/internal/model/meta/TriggerCondition;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/internal/model/meta/TriggerCondition;)V", this, __args);
			} finally {
				// Keeps the condition wrapper alive until construction ends, as only its raw
				// handle was passed.
				GC.KeepAlive (primaryCondition);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.meta']/class[@name='Trigger']/method[@name='toJson' and count(parameter)=1 and parameter[1][@type='com.syrelin.inapp.internal.model.meta.Trigger']]"
		[Register ("toJson", "(Lcom/syrelin/inapp/internal/model/meta/Trigger;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? ToJson (global::Com.Syrelin.Inapp.Internal.Model.Meta.Trigger? trigger)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null trigger reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((trigger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trigger).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/syrelin/inapp/internal/model/meta/Trigger;)Lorg/json/JSONObject;", __args);
				// GetObject wraps the returned JSONObject and takes its local reference; a null
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the trigger wrapper reachable until toJson returns.
				GC.KeepAlive (trigger);
			}
		}

		/// <summary>
		/// Shared by all instances; every member above resolves its Java field or method through
		/// this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/meta/Trigger", typeof (Trigger));
	}
}
