/*
 * Binds the Java enum Orientation, giving its HORIZONTAL and VERTICAL constants to C# as static
 * properties read through JNI on each access. Field and method lookups all use the one _members
 * table, keyed by Java name and JNI signature. SetValue and ValueOf share the same steps: make a
 * temporary Java string, call a static Java method with it, wrap the result, then free the string
 * in a finally block. Values returns all constants as a managed array, and the internal
 * constructor lets the runtime wrap Java instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='Orientation']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/Orientation", DoNotGenerateAcw=true)]
	public sealed class Orientation : global::Java.Lang.Enum
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='Orientation']/field[@name='HORIZONTAL']"
		[Register ("HORIZONTAL")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation Horizontal {
			get {
				// Fetches HORIZONTAL with a key made of the field name and its JNI type. The
				// wrapper takes over the local reference because of TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation> (_members.StaticFields.GetObjectValue ("HORIZONTAL.Lcom/syrelin/inapp/internal/model/enums/Orientation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='Orientation']/field[@name='VERTICAL']"
		[Register ("VERTICAL")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation Vertical {
			get {
				// VERTICAL is read the same way; nothing is stored between calls.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation> (_members.StaticFields.GetObjectValue ("VERTICAL.Lcom/syrelin/inapp/internal/model/enums/Orientation;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared lookup table for this type, created once. The class name has to match the Java
		/// Orientation class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/Orientation", typeof (Orientation));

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
			// Gives the Java.Lang.Object base this binding's JNI class; it always equals class_ref
			// above, because both read the same table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used only to wrap existing Java objects; transfer says whether the wrapper owns the
		/// handle.
		/// </summary>
		internal Orientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='Orientation']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setValue", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/Orientation;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation SetValue (string value)
		{
			const string __id = "setValue.(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/Orientation;";
			// The string is passed to the static Java setValue, which decides how it maps to an
			// Orientation. This wrapper only marshals the argument and wraps the result.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the local string reference on success and on exception alike.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='Orientation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/Orientation;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/Orientation;";
			// Java's valueOf needs the exact constant name: "VERTICAL" returns the constant behind
			// Vertical, and "vertical" makes the call throw.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned constant and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The temporary name string is freed whatever the outcome.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='Orientation']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/Orientation;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/inapp/internal/model/enums/Orientation;";
			// No arguments are passed, so null stands in for the argument pointer. The next line
			// turns the Java array into Orientation wrappers in Java declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.Orientation));
		}
	}
}
