/*
 * Wraps a Java action object that carries a phone number, so .NET code can construct one and read
 * or write its phoneNumber field through JNI. All Java access goes through the shared static
 * _members table, which is bound to the Java class by name. The property reads and writes the
 * field directly rather than calling Java accessors. The public constructor creates the Java
 * instance and binds it to this wrapper before returning, while the protected constructor wraps a
 * Java object that already exists.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Actions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='CallAction']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/actions/CallAction", DoNotGenerateAcw=true)]
	public partial class CallAction : global::Com.Syrelin.Inapp.Model.Actions.Action {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='CallAction']/field[@name='phoneNumber']"
		[Register ("phoneNumber")]
		public string PhoneNumber {
			get {
				// Reads the Java String field and converts it to a .NET string; TransferLocalRef
				// hands the local reference from the field read to the conversion, which releases
				// it, so no JNI reference is left behind.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("phoneNumber.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The .NET string is copied into a new Java string held by a local reference. The
				// finally block deletes that reference even when the field write throws, while the
				// field itself keeps the Java string reachable.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("phoneNumber.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type; the field accesses, the constructor and
		/// class_ref all resolve through this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/actions/CallAction", typeof (CallAction));

		/// <summary>
		/// JNI handle of the Java class, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base wrapper reach the same member table used by the property and constructor
		/// here.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1016:MethodOverrideShouldNotChangeParamterName", Justification = "Automatically generated fix for ACW references. Parameter names may be incorrectly auto-generated")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1017:MethodOverrideShouldNotChangeParamterType", Justification = "Automatically generated fix for ACW references. Parameter types may be incorrectly auto-generated")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1016:MethodOverrideShouldNotChangeParamterName", Justification = "Automatically generated fix for ACW references. Parameter names may be incorrectly auto-generated")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1017:MethodOverrideShouldNotChangeParamterType", Justification = "Automatically generated fix for ACW references. Parameter types may be incorrectly auto-generated")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1016:MethodOverrideShouldNotChangeParamterName", Justification = "Automatically generated fix for ACW references. Parameter names may be incorrectly auto-generated")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1017:MethodOverrideShouldNotChangeParamterType", Justification = "Automatically generated fix for ACW references. Parameter types may be incorrectly auto-generated")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		// This constructor is used by the runtime. When altering, see Runtime.MarshalMembers.cs
		protected CallAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model.actions']/class[@name='CallAction']/constructor[@name='CallAction' and count(parameter)=2 and parameter[1][@type='com.syrelin.inapp.model.enums.ActionType'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;)V", "")]
		public unsafe CallAction (global::Com.Syrelin.Inapp.Model.Enums.ActionType action, string phoneNumber) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this instance is already bound to a Java object, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;
		
			IntPtr native_phoneNumber = JNIEnv.NewString (phoneNumber);
			try {
				// Two JNI arguments in stack memory, in the order of the Java constructor
				// signature: the action object, then the phone number string. A null action is
				// passed as a Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (action == null ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				__args [1] = new JniArgumentValue (native_phoneNumber);
				// Allocation and construction are split. StartCreateInstance yields the Java
				// object for the runtime type of this, which can be a managed subclass. SetHandle
				// binds it before FinishCreateInstance runs the Java constructor with the
				// arguments, because that step needs this already bound.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/enums/ActionType;Ljava/lang/String;)V", this, __args);
			} finally {
				// The local string reference is freed whether or not construction succeeds, and
				// KeepAlive stops the action wrapper from being collected before the JNI call has
				// used its handle.
				JNIEnv.DeleteLocalRef (native_phoneNumber);
				GC.KeepAlive (action);
			}
		}

	}
}
