/*
 * Wraps a sealed Java action whose only data is the action type passed in at construction. It
 * binds the Java class by name through the static _members table and creates new instances with
 * the one-argument Java constructor. The runtime uses the internal constructor to wrap Java
 * instances that already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Actions;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='NavigateToSettingsAction']"
[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/actions/NavigateToSettingsAction", DoNotGenerateAcw=true)]
public sealed partial class NavigateToSettingsAction : global::Com.Syrelin.Inapp.Model.Actions.Action {

	/// <summary>
	/// Hides the base class's class_ref and returns this type's own Java class handle.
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
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// This constructor is internal rather than protected because the class is sealed, so no
	/// managed subclass can call it.
	/// </summary>
	internal NavigateToSettingsAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/actions/NavigateToSettingsAction", typeof (NavigateToSettingsAction));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='NavigateToSettingsAction']/constructor[@name='NavigateToSettingsAction' and count(parameter)=1 and parameter[1][@type='com.syrelin.inapp.model.enums.ActionType']]"
	[Register (".ctor", "(Lcom/syrelin/inapp/model/enums/ActionType;)V", "")]
	public unsafe NavigateToSettingsAction (global::Com.Syrelin.Inapp.Model.Enums.ActionType? action)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// When a Java object is already bound to this peer, returning here keeps the constructor
		// from building a second one.
		if (Handle != IntPtr.Zero)
			return;

		try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
		var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;)V", ((object) this).GetType (), __args);
		// TransferLocalRef hands the new object's local reference to the peer, which keeps a
		// lasting reference in its place.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;)V", this, __args);
		} finally {
			// action is the only managed argument whose handle the Java call reads.
			GC.KeepAlive (action);
		}
	}

}
