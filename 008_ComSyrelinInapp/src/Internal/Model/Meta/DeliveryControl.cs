/*
 * Wraps a Java delivery-control object that pairs a long priority with a FrequencyCapping object.
 * Both values sit in Java instance fields that the properties read and write directly over JNI. An
 * instance comes either from the two-argument constructor, which creates the Java object, or from
 * the protected handle constructor when a getter such as CampaignMeta.DeliveryControl returns an
 * existing one. ToJson passes one instance to a static Java method and wraps the JSONObject it
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Json;

namespace Com.Syrelin.Inapp.Internal.Model.Meta
{
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/meta/DeliveryControl", DoNotGenerateAcw=true)]
	public class DeliveryControl : global::Java.Lang.Object {
		[Android.Runtime.Register("frequencyCapping")]
		public Com.Syrelin.Inapp.Internal.Model.Meta.FrequencyCapping FrequencyCapping {
			// Reads the field as a local reference and hands it to GetObject, which takes
			// ownership and returns the matching wrapper, or null when the field is Java null.
			get { return global::Java.Lang.Object.GetObject<Com.Syrelin.Inapp.Internal.Model.Meta.FrequencyCapping>(_members.InstanceFields.GetObjectValue("frequencyCapping.Lcom/syrelin/inapp/internal/model/meta/FrequencyCapping;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// A local reference is made only for the duration of SetValue. The Java field
				// keeps its own reference afterwards, so the local one is deleted in finally even
				// when SetValue throws.
				var __v = JNIEnv.ToLocalJniHandle ( value );
				try {
					_members.InstanceFields.SetValue("frequencyCapping.Lcom/syrelin/inapp/internal/model/meta/FrequencyCapping;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		[Android.Runtime.Register("priority")]
		public long Priority {
			// "J" marks a Java long field, read and written by value without any reference
			// handling.
			get { return _members.InstanceFields.GetInt64Value("priority.J", this); }
			set { _members.InstanceFields.SetValue("priority.J", this, value); }
		}

		/// <summary>
		/// One table shared by all instances, keyed by the Java class name and this managed type;
		/// every field and method lookup here goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/meta/DeliveryControl", typeof (DeliveryControl));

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
		/// Used when a Java reference to an existing DeliveryControl has to be wrapped; no new Java
		/// object is constructed.
		/// </summary>
		protected DeliveryControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
		[Register (".ctor", "(JLcom/syrelin/inapp/internal/model/meta/FrequencyCapping;)V", "")]
		public unsafe DeliveryControl (long priority, global::Com.Syrelin.Inapp.Internal.Model.Meta.FrequencyCapping frequencyCapping) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was called with IntPtr.Zero, so a nonzero Handle means a Java object is
			// already bound and must not be created again.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (priority);
				// Slot order follows the signature: priority as a Java long first, then the
				// FrequencyCapping handle, or Java null when frequencyCapping is null.
				__args [1] = new JniArgumentValue ((frequencyCapping == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frequencyCapping).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(JLcom/syrelin/inapp/internal/model/meta/FrequencyCapping;)V", GetType (), __args);
				// Binds the new Java object to this wrapper and takes over the local reference
				// before FinishCreateInstance completes construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JLcom/syrelin/inapp/internal/model/meta/FrequencyCapping;)V", this, __args);
			} finally {
				// Keeps frequencyCapping reachable until the JNI call is over, so the raw handle
				// in __args stays valid.
				if (frequencyCapping != null)
					GC.KeepAlive (frequencyCapping);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
		[Register ("toJson", "(Lcom/syrelin/inapp/internal/model/meta/DeliveryControl;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJson (global::Com.Syrelin.Inapp.Internal.Model.Meta.DeliveryControl deliveryControl)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent to Java as null.
				__args [0] = new JniArgumentValue ((deliveryControl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deliveryControl).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/syrelin/inapp/internal/model/meta/DeliveryControl;)Lorg/json/JSONObject;", __args);
				// Wraps the JSONObject the Java method returns and releases the local reference it
				// arrived in.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (deliveryControl != null)
					GC.KeepAlive (deliveryControl);
			}
		}
	}
}
