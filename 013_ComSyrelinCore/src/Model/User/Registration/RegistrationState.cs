/*
 * Binds a Java enum with six constants describing a registration state, each exposed as a static
 * property that reads the matching Java static field through JNI. ValueOf maps a constant name to
 * its value by calling the enum's valueOf, and Values returns every constant as a managed array.
 * The getters, ValueOf and Values all resolve against the one static _members table built for the
 * Java class name. There is no public constructor, so managed instances arise only by wrapping
 * Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model.User.Registration {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/model/user/registration/RegistrationState", DoNotGenerateAcw=true)]
	public sealed class RegistrationState : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationState']/field[@name='FLOW_NOT_ENABLED']"
		[Register ("FLOW_NOT_ENABLED")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationState FlowNotEnabled {
			get {
				const string __id = "FLOW_NOT_ENABLED.Lcom/syrelin/core/model/user/registration/RegistrationState;";
				// The field is read on every access rather than cached in managed code. The
				// descriptor after the dot must name this enum type, or the field lookup fails.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationState> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationState']/field[@name='INVALID_DATA']"
		[Register ("INVALID_DATA")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationState InvalidData {
			get {
				const string __id = "INVALID_DATA.Lcom/syrelin/core/model/user/registration/RegistrationState;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationState> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationState']/field[@name='REGISTERED']"
		[Register ("REGISTERED")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationState Registered {
			get {
				const string __id = "REGISTERED.Lcom/syrelin/core/model/user/registration/RegistrationState;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationState> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationState']/field[@name='SDK_OR_ACCOUNT_DISABLED']"
		[Register ("SDK_OR_ACCOUNT_DISABLED")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationState SdkOrAccountDisabled {
			get {
				const string __id = "SDK_OR_ACCOUNT_DISABLED.Lcom/syrelin/core/model/user/registration/RegistrationState;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationState> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationState']/field[@name='UNREGISTERED']"
		[Register ("UNREGISTERED")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationState Unregistered {
			get {
				const string __id = "UNREGISTERED.Lcom/syrelin/core/model/user/registration/RegistrationState;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationState> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationState']/field[@name='USER_NOT_REGISTERED']"
		[Register ("USER_NOT_REGISTERED")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationState UserNotRegistered {
			get {
				const string __id = "USER_NOT_REGISTERED.Lcom/syrelin/core/model/user/registration/RegistrationState;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationState> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Raw JNI handle of the Java enum class, cached in _members and shared by all six constant
		/// getters.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer tells whether the peer now owns it
		/// (TransferLocalRef from the getters) or must not release it.
		/// </summary>
		internal RegistrationState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once, when the type is first used. ValueOf, Values and the constant getters all
		/// look up their IDs through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/model/user/registration/RegistrationState", typeof (RegistrationState));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/core/model/user/registration/RegistrationState;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationState ValueOf (string value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/core/model/user/registration/RegistrationState;";
			// A null name becomes a Java null reference. Java's enum valueOf rejects a null or
			// unknown name with an exception, which reaches the managed caller.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// This is a static call, so no instance is involved: only the class cached in
				// _members and the one string argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the string's local reference even when valueOf throws for a name that
				// matches no constant.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/core/model/user/registration/RegistrationState;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationState[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/core/model/user/registration/RegistrationState;";
			// The returned Java array is copied element by element into managed wrappers, and the
			// cast gives it the RegistrationState element type.
			return (global::Com.Syrelin.Core.Model.User.Registration.RegistrationState[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Core.Model.User.Registration.RegistrationState));
		}

	}
}
