/*
 * Exposes the Java enum InAppType to C# through two static properties, Html and Native, which read
 * the Java static fields on each call. The shared _members table resolves those fields, as well as
 * the static valueOf and values methods, by JNI name and signature. ValueOf looks up a constant by
 * its exact Java name, and Values lists every constant. Returned Java references are always
 * wrapped with TransferLocalRef, so the wrappers release them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='InAppType']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/InAppType", DoNotGenerateAcw=true)]
	public sealed class InAppType : global::Java.Lang.Enum
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='InAppType']/field[@name='HTML']"
		[Register ("HTML")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType Html {
			get {
				// Reads the HTML static field; the key is the field name, a dot, then the
				// InAppType JNI descriptor.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType> (_members.StaticFields.GetObjectValue ("HTML.Lcom/syrelin/inapp/internal/model/enums/InAppType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='InAppType']/field[@name='NATIVE']"
		[Register ("NATIVE")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType Native {
			get {
				// NATIVE is fetched the same way; each call is a new JNI field read.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType> (_members.StaticFields.GetObjectValue ("NATIVE.Lcom/syrelin/inapp/internal/model/enums/InAppType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Built once by the type initializer and used by every member of this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/InAppType", typeof (InAppType));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry point for wrapping an existing Java InAppType handle; not meant for making
		/// new constants.
		/// </summary>
		internal InAppType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='InAppType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/InAppType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType ValueOf (string value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/InAppType;";
			// Passes a temporary Java string to valueOf. "HTML" gives Html's constant, and an
			// unknown or wrongly cased name makes the Java call throw.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary string even when valueOf throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='InAppType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/InAppType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/inapp/internal/model/enums/InAppType;";
			// No parameters, so a null argument pointer is passed. The array result is wrapped
			// element by element in Java declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType));
		}
	}
}
