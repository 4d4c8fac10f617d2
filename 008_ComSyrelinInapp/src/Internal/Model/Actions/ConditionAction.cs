/*
 * Wraps a Java action that holds a list of Condition objects and an integer widget id, and builds
 * on the shared Action base. Both fields are read and written directly through JNI on each access.
 * The list is converted to and from java.util.List, and the int is passed as a primitive. The
 * three-argument constructor sends the action type, the converted condition list and the widget id
 * to the matching Java constructor. It releases the temporary list reference in every case.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Actions;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='ConditionAction']"
[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/actions/ConditionAction", DoNotGenerateAcw=true)]
public partial class ConditionAction : global::Com.Syrelin.Inapp.Model.Actions.Action {

	// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='ConditionAction']/field[@name='conditions']"
	[Register ("conditions")]
	public global::System.Collections.IList? Conditions {
		// Each read asks Java for the field again, so a value set from the Java side shows up on
		// the next read.
		get {
			const string __id = "conditions.Ljava/util/List;";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		// The temporary Java list reference is freed in finally once the field holds its own
		// reference.
		set {
			const string __id = "conditions.Ljava/util/List;";
			var __v = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			} } }

	// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='ConditionAction']/field[@name='widgetId']"
	[Register ("widgetId")]
	public int WidgetId {
		get {
			const string __id = "widgetId.I";
			return _members.InstanceFields.GetInt32Value (__id, this);
		}
		set {
			const string __id = "widgetId.I";
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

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

	/// <summary>
	/// The runtime uses this to wrap a Java ConditionAction that already exists. The transfer
	/// argument says whether the peer takes over the given reference.
	/// </summary>
	protected ConditionAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// This table is static and shared, so the JNI class and its member ids serve every instance of
	/// this binding.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/actions/ConditionAction", typeof (ConditionAction));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='ConditionAction']/constructor[@name='ConditionAction' and count(parameter)=3 and parameter[1][@type='com.syrelin.inapp.model.enums.ActionType'] and parameter[2][@type='java.util.List&lt;com.syrelin.inapp.internal.model.actions.Condition&gt;'] and parameter[3][@type='int']]"
	[Register (".ctor", "(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/util/List;I)V", "")]
	public unsafe ConditionAction (global::Com.Syrelin.Inapp.Model.Enums.ActionType? action, global::System.Collections.Generic.IList<global::Com.Syrelin.Inapp.Internal.Model.Actions.Condition?>? conditions, int widgetId)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Skips creation when the peer already has a Java object, as when Java itself created the
		// instance and the runtime built this wrapper.
		if (Handle != IntPtr.Zero)
			return;

		var native_conditions = global::Android.Runtime.JavaList<global::Com.Syrelin.Inapp.Internal.Model.Actions.Condition>.ToLocalJniHandle (conditions);
		try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
		__args [1] = new JniArgumentValue (native_conditions);
		__args [2] = new JniArgumentValue (widgetId);
		// Passing the runtime type lets a managed subclass be created as its own Java type rather
		// than as this one.
		var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/util/List;I)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/util/List;I)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_conditions);
			GC.KeepAlive (action);
			GC.KeepAlive (conditions);
		}
	}

}
