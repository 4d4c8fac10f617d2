/*
 * Binds a Java enum with two constants, FAILURE and SUCCESS, exposed as static properties that
 * read the Java static fields through JNI. ValueOf and Values call the enum's static valueOf and
 * values methods. All lookups go through the static _members table keyed to the Java class name.
 * There is no public constructor, so managed instances come from wrapping existing Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model.User.Registration {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/model/user/registration/RegistrationResult", DoNotGenerateAcw=true)]
	public sealed class RegistrationResult : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationResult']/field[@name='FAILURE']"
		[Register ("FAILURE")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult Failure {
			get {
				const string __id = "FAILURE.Lcom/syrelin/core/model/user/registration/RegistrationResult;";
				// Each access reads the Java static field again and wraps the returned reference.
				// The id joins the field name with its type descriptor.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationResult']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public static global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult Success {
			get {
				const string __id = "SUCCESS.Lcom/syrelin/core/model/user/registration/RegistrationResult;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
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
		/// Wraps an existing Java enum constant, as GetObject does for the field getters above.
		/// </summary>
		internal RegistrationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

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
			new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/model/user/registration/RegistrationResult", typeof (RegistrationResult));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/core/model/user/registration/RegistrationResult;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult ValueOf (string value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/core/model/user/registration/RegistrationResult;";
			// Converts the managed name into a local reference to a Java string; a null value
			// becomes a null reference (IntPtr.Zero) that is passed on to Java.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary Java string whether or not valueOf threw, so repeated
				// calls do not pile up local references.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationResult']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/core/model/user/registration/RegistrationResult;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/core/model/user/registration/RegistrationResult;";
			// The Java values method returns an array of the constants. GetArray copies it into a
			// managed array of RegistrationResult wrappers and takes ownership of the array's
			// local reference.
			return (global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult));
		}

	}
}
