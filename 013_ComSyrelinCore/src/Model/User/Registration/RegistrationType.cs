/*
 * Binds a two-constant Java enum, REGISTER and UNREGISTER, and exposes the constants as static
 * properties that read the Java static fields on each access. ValueOf and Values reach the enum's
 * static valueOf and values methods through the shared _members table. They convert the name
 * argument and the result array between Java and managed forms.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model.User.Registration {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/model/user/registration/RegistrationType", DoNotGenerateAcw=true)]
	public sealed class RegistrationType : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationType']/field[@name='REGISTER']"
		[Register ("REGISTER")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationType Register {
			get {
				const string __id = "REGISTER.Lcom/syrelin/core/model/user/registration/RegistrationType;";
				// GetObject takes over the local reference returned by the field read. The
				// property named Register is separate from the Register attribute applied to it.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationType> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationType']/field[@name='UNREGISTER']"
		[Register ("UNREGISTER")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationType Unregister {
			get {
				const string __id = "UNREGISTER.Lcom/syrelin/core/model/user/registration/RegistrationType;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationType> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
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
		/// The runtime calls this when wrapping a Java constant; there is no public constructor.
		/// </summary>
		internal RegistrationType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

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

		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/model/user/registration/RegistrationType", typeof (RegistrationType));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/core/model/user/registration/RegistrationType;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationType ValueOf (string value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/core/model/user/registration/RegistrationType;";
			// The Java string is created before the try, so the finally block always has a valid
			// reference to delete.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Runs the static valueOf with the one string argument. A name that matches no
				// constant raises a Java exception that propagates to the caller, and the finally
				// block still runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/core/model/user/registration/RegistrationType;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationType[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/core/model/user/registration/RegistrationType;";
			// The arguments are null because values takes none. The cast is needed because
			// GetArray returns a general Array built with the requested element type.
			return (global::Com.Syrelin.Core.Model.User.Registration.RegistrationType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Core.Model.User.Registration.RegistrationType));
		}

	}
}
