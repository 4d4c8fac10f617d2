/*
 * Wraps a Java action that carries nothing beyond its action type. It exposes no fields of its
 * own, only the binding plumbing and two constructors. The public constructor passes the
 * ActionType to the one-argument Java constructor, and the protected one wraps a Java instance
 * that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Actions;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='DismissAction']"
[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/actions/DismissAction", DoNotGenerateAcw=true)]
public partial class DismissAction : global::Com.Syrelin.Inapp.Model.Actions.Action {

	/// <summary>
	/// Returns the JNI class handle that _members resolved from the class name. The new keyword
	/// hides the base class's member of the same name.
	/// </summary>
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
		// ThresholdClass and ThresholdType give the base class this binding's own Java class and
		// managed type. The runtime uses them when it decides how to dispatch calls for derived
		// types.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected DismissAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/actions/DismissAction", typeof (DismissAction));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='DismissAction']/constructor[@name='DismissAction' and count(parameter)=1 and parameter[1][@type='com.syrelin.inapp.model.enums.ActionType']]"
	[Register (".ctor", "(Lcom/syrelin/inapp/model/enums/ActionType;)V", "")]
	public unsafe DismissAction (global::Com.Syrelin.Inapp.Model.Enums.ActionType? action)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// There are no converted arguments to free, so the finally block only has to keep action
		// alive.
		try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
		// The descriptor (Lcom/syrelin/inapp/model/enums/ActionType;)V takes one object and
		// returns void, so the argument array holds exactly one entry.
		var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;)V", this, __args);
		} finally {
			GC.KeepAlive (action);
		}
	}

}
