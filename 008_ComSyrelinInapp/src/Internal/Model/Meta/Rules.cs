/*
 * Wraps a Java rules object holding a screen name string and a context Set, mapping both straight
 * to the Java instance fields and serializing an instance through the Java static toJson. The
 * constructor turns a managed string collection into a Java Set. Every conversion makes a
 * temporary local reference that is deleted once the field or call has taken the value.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Meta {
	[Register ("com/syrelin/inapp/internal/model/meta/Rules", DoNotGenerateAcw=true)]
	public class Rules : global::Java.Lang.Object {
		[Register ("context")]
		public global::System.Collections.ICollection Context {
			get {
				// The field holds a java.util.Set; the getter wraps the returned reference as a
				// JavaSet and exposes it as a non-generic ICollection, so element types are not
				// checked here.
				return global::Android.Runtime.JavaSet.FromJniHandle (_members.InstanceFields.GetObjectValue ("context.Ljava/util/Set;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a Java Set local reference from the managed collection.
				// Once the field holds the object, the local reference is no longer needed and is
				// deleted, even if SetValue throws.
				IntPtr local_value = global::Android.Runtime.JavaSet.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("context.Ljava/util/Set;", this, new JniObjectReference (local_value));
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		[Register ("screenName")]
		public string? ScreenName {
			get {
				// GetString converts the field value and releases its local reference; a null
				// field gives null.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("screenName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A null value gives a null reference, which clears the Java field.
				IntPtr local_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("screenName.Ljava/lang/String;", this, new JniObjectReference (local_value));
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
		/// The runtime uses this to wrap an existing Java rules object.
		/// </summary>
		protected Rules (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register (".ctor", "(Ljava/lang/String;Ljava/util/Set;)V", "")]
		public unsafe Rules (string? screenName, global::System.Collections.Generic.ICollection<string?>? context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set when this peer is being attached to an existing Java object; no new one may be
			// created then.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments become local references before the try, and the finally deletes them
			// on every path, including when the Java constructor throws.
			IntPtr native_screenName = JNIEnv.NewString (screenName);
			IntPtr native_context = global::Android.Runtime.JavaSet<string?>.ToLocalJniHandle (context);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_screenName);
				__args [1] = new JniArgumentValue (native_context);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Set;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Set;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_screenName);
				JNIEnv.DeleteLocalRef (native_context);
				// Keeps the managed collection reachable until the Java constructor has returned.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.meta']/class[@name='Rules']/method[@name='toJson' and count(parameter)=1 and parameter[1][@type='com.syrelin.inapp.internal.model.meta.Rules']]"
		[Register ("toJson", "(Lcom/syrelin/inapp/internal/model/meta/Rules;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? ToJson (global::Com.Syrelin.Inapp.Internal.Model.Meta.Rules? rules)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null rules reaches Java as a null reference; what toJson does with it is up to
				// the Java side.
				__args [0] = new JniArgumentValue ((rules == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rules).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/syrelin/inapp/internal/model/meta/Rules;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's wrapper alive until the JNI call is done, so its handle
				// stays valid.
				GC.KeepAlive (rules);
			}
		}

		/// <summary>
		/// Static table shared by all instances; field names and method signatures above are
		/// resolved against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/meta/Rules", typeof (Rules));
	}
}
