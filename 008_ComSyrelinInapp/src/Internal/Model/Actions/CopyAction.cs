/*
 * Wraps a Java action that carries two strings, a message and the text to copy, on top of the
 * shared Action base. Each string property converts between .NET strings and Java strings on every
 * get and set, so no value is kept on the managed side. The constructor builds two Java strings
 * and hands them, together with the action type, to the matching Java constructor. It deletes both
 * local string references afterwards, whether or not construction succeeds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Actions;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='CopyAction']"
[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/actions/CopyAction", DoNotGenerateAcw=true)]
public partial class CopyAction : global::Com.Syrelin.Inapp.Model.Actions.Action {

	// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='CopyAction']/field[@name='message']"
	[Register ("message")]
	public string? Message {
		get {
			const string __id = "message.Ljava/lang/String;";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			// Under TransferLocalRef, GetString reads the Java string into a .NET string and
			// releases the local reference it was given.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "message.Ljava/lang/String;";
			// NewString makes a new Java string local reference for this one store. The finally
			// block below deletes it after the field holds the value.
			var __v = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (__v));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);
			} } }

	// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='CopyAction']/field[@name='textToCopy']"
	[Register ("textToCopy")]
	public string? TextToCopy {
		// Same pattern as Message, applied to the textToCopy field.
		get {
			const string __id = "textToCopy.Ljava/lang/String;";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "textToCopy.Ljava/lang/String;";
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
	/// Wraps an existing Java CopyAction. It is protected so that bound subclasses can pass the
	/// reference through.
	/// </summary>
	protected CopyAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/actions/CopyAction", typeof (CopyAction));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='CopyAction']/constructor[@name='CopyAction' and count(parameter)=3 and parameter[1][@type='com.syrelin.inapp.model.enums.ActionType'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
	[Register (".ctor", "(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe CopyAction (global::Com.Syrelin.Inapp.Model.Enums.ActionType? action, string? message, string? textToCopy)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// The two strings are converted in parameter order and passed as arguments 1 and 2,
		// matching the two String entries of the descriptor.
		var native_message = global::Android.Runtime.JNIEnv.NewString (message);
		var native_textToCopy = global::Android.Runtime.JNIEnv.NewString (textToCopy);
		try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [3];
		// Argument 0 is the ActionType peer's handle, or a Java null when no type is given.
		__args [0] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
		__args [1] = new JniArgumentValue (native_message);
		__args [2] = new JniArgumentValue (native_textToCopy);
		var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		// Runs the Java constructor on the object that SetHandle has already bound to this peer.
		_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
		} finally {
			// Both string references belong to this call only. They are freed here even when the
			// Java constructor throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_textToCopy);
			// Only action needs KeepAlive, because the strings were already converted to Java
			// references above.
			GC.KeepAlive (action);
		}
	}

}
