/*
 * Wraps a Java share action that holds one string, the text to share, on top of the shared Action
 * base. The ShareText property reads and writes that Java field directly through JNI and converts
 * the string each time. The constructor sends the action type and a freshly made Java string to
 * the two-argument Java constructor. Temporary Java string references are released in finally
 * blocks, so none outlive the call that made them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Actions;

// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='ShareAction']"
[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/actions/ShareAction", DoNotGenerateAcw=true)]
public partial class ShareAction : global::Com.Syrelin.Inapp.Model.Actions.Action {

	// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='ShareAction']/field[@name='shareText']"
	[Register ("shareText")]
	public string? ShareText {
		// Each read crosses into Java and builds a new .NET string, so repeated reads each pay
		// that cost.
		get {
			const string __id = "shareText.Ljava/lang/String;";
			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		// The local reference from NewString is deleted in finally once the Java field has been
		// set, even if SetValue throws.
		set {
			const string __id = "shareText.Ljava/lang/String;";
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
	/// The runtime calls this with a reference to an existing Java ShareAction. The transfer
	/// argument decides whether the new peer owns that reference.
	/// </summary>
	protected ShareAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Ties this binding to its Java class by JNI name. All field and constructor lookups go
	/// through this table.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/actions/ShareAction", typeof (ShareAction));

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='ShareAction']/constructor[@name='ShareAction' and count(parameter)=2 and parameter[1][@type='com.syrelin.inapp.model.enums.ActionType'] and parameter[2][@type='java.lang.String']]"
	[Register (".ctor", "(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;)V", "")]
	public unsafe ShareAction (global::Com.Syrelin.Inapp.Model.Enums.ActionType? action, string? shareText)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// Converted before the try block so that the variable is in scope in finally, which
		// deletes it.
		var native_shareText = global::Android.Runtime.JNIEnv.NewString (shareText);
		try {
		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
		__args [0] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
		__args [1] = new JniArgumentValue (native_shareText);
		// The descriptor lists ActionType and then String, matching __args[0] and __args[1]. Both
		// must change together.
		var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_shareText);
			GC.KeepAlive (action);
		}
	}

}
