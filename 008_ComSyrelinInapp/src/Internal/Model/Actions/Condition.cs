/*
 * Wraps a Java condition object that pairs a JSON attribute with a list of actions, so managed
 * code can read and replace both fields and create new instances through JNI. Each property looks
 * up its Java field by a "name.descriptor" id in the static _members table and converts between
 * managed values and JNI references on every access. The public constructor converts the managed
 * action list to a Java list, calls the two-argument Java constructor, and frees the temporary
 * reference afterwards. The protected constructor instead wraps a Java object that already exists.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Actions;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='Condition']"
[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/actions/Condition", DoNotGenerateAcw=true)]
public partial class Condition : global::Java.Lang.Object {

	// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='Condition']/field[@name='actions']"
	[Register ("actions")]
	public global::System.Collections.IList? Actions {
		// Nothing is cached: every read fetches the field again, and the returned local reference
		// is taken over by the wrapper through TransferLocalRef.
		get {
			const string __id = "actions.Ljava/util/List;";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		// The managed list becomes a Java list held by a local reference. Once SetValue stores it,
		// the Java field keeps its own reference, so the finally block can free the local one,
		// even when SetValue throws.
		set {
			const string __id = "actions.Ljava/util/List;";
			var __v = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			} } }

	// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='Condition']/field[@name='conditionAttribute']"
	[Register ("conditionAttribute")]
	public global::Org.Json.JSONObject ConditionAttribute {
		get {
			const string __id = "conditionAttribute.Lorg/json/JSONObject;";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			// Wraps the field's current object and takes over its local reference. The trailing !
			// only quiets the nullable warning and does not change the value returned.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "conditionAttribute.Lorg/json/JSONObject;";
			var __v = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			} } }

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected Condition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Every property and constructor of this class looks up its field and method ids through this
	/// one table, keyed by the JNI class name given here.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/actions/Condition", typeof (Condition));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='Condition']/constructor[@name='Condition' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.util.List&lt;com.syrelin.inapp.model.actions.Action&gt;']]"
	[Register (".ctor", "(Lorg/json/JSONObject;Ljava/util/List;)V", "")]
	public unsafe Condition (global::Org.Json.JSONObject? conditionAttribute, global::System.Collections.Generic.IList<global::Com.Syrelin.Inapp.Model.Actions.Action?>? actions)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means this peer is already bound to a Java object, so no second Java
		// instance is created.
		if (Handle != IntPtr.Zero)
			return;

		var native_actions = global::Android.Runtime.JavaList<global::Com.Syrelin.Inapp.Model.Actions.Action>.ToLocalJniHandle (actions);
		try {
		// The argument order must match the descriptor: index 0 is the JSONObject and index 1 is
		// the java.util.List. A null attribute is passed as a Java null.
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (conditionAttribute == null ? IntPtr.Zero : ((global::Java.Lang.Object) conditionAttribute).Handle);
		__args [1] = new JniArgumentValue (native_actions);
		var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;Ljava/util/List;)V", ((object) this).GetType (), __args);
		// The handle is bound before FinishCreateInstance runs the Java constructor, so the object
		// Java initializes is the one this peer holds.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;Ljava/util/List;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_actions);
			// Keeps the managed arguments reachable until the JNI calls end, so their handles stay
			// valid while Java uses them.
			GC.KeepAlive (conditionAttribute);
			GC.KeepAlive (actions);
		}
	}

}
