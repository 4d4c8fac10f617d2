/*
 * Wraps a Java SMS action that holds a phone number and a message as strings, on top of the shared
 * Action base. The two properties read and write those Java fields through JNI and convert the
 * strings on each access. The constructor converts both strings and passes them after the action
 * type to the three-argument Java constructor. It frees both local references in its finally
 * block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Actions;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='SmsAction']"
[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/actions/SmsAction", DoNotGenerateAcw=true)]
public partial class SmsAction : global::Com.Syrelin.Inapp.Model.Actions.Action {

	// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='SmsAction']/field[@name='message']"
	[Register ("message")]
	public string? Message {
		// The field id pairs the Java field name with its JNI type, here java.lang.String.
		get {
			const string __id = "message.Ljava/lang/String;";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "message.Ljava/lang/String;";
			var __v = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			} } }

	// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='SmsAction']/field[@name='phoneNumber']"
	[Register ("phoneNumber")]
	public string? PhoneNumber {
		// Same access pattern as Message, applied to the phoneNumber field. No value is stored on
		// the managed side.
		get {
			const string __id = "phoneNumber.Ljava/lang/String;";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		// The local reference from NewString is released after the field stores the value.
		set {
			const string __id = "phoneNumber.Ljava/lang/String;";
			var __v = global::Android.Runtime.JNIEnv.NewString (value);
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

	/// <summary>
	/// Wraps an existing Java SmsAction, as when one arrives from Java code.
	/// </summary>
	protected SmsAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/actions/SmsAction", typeof (SmsAction));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='SmsAction']/constructor[@name='SmsAction' and count(parameter)=3 and parameter[1][@type='com.syrelin.inapp.model.enums.ActionType'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
	[Register (".ctor", "(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe SmsAction (global::Com.Syrelin.Inapp.Model.Enums.ActionType? action, string? phoneNumber, string? message)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returning early keeps a peer that is already bound to a Java object from creating
		// another.
		if (Handle != IntPtr.Zero)
			return;

		// The constructor takes phoneNumber before message, while the properties are declared with
		// message first. The arguments below follow the descriptor, not the property order.
		var native_phoneNumber = global::Android.Runtime.JNIEnv.NewString (phoneNumber);
		var native_message = global::Android.Runtime.JNIEnv.NewString (message);
		try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [3];
		__args [0] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
		// Argument 1 is the phone number and argument 2 is the message. Both are String in the
		// descriptor, so swapping them would still pass the JNI type check and the values would
		// silently change places.
		__args [1] = new JniArgumentValue (native_phoneNumber);
		__args [2] = new JniArgumentValue (native_message);
		var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// Runs the Java constructor after SetHandle has bound this peer, so the object Java
		// initializes is the one this wrapper holds.
		_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
		} finally {
			// Both local string references are freed here, on success or failure. Only action, a
			// managed peer, needs KeepAlive.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_phoneNumber);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
			GC.KeepAlive (action);
		}
	}

}
