/*
 * Wraps the Java enum ClosePosition for C#, exposing its LEFT and RIGHT constants as static
 * properties that read the Java fields again on each access. All lookups share the _members table,
 * which is built from the Java class name and finds static fields and methods by name and JNI
 * signature. Besides the usual ValueOf and Values, SetValue passes a string to a static Java
 * method of that name and wraps the constant it returns. Each method that takes a string turns it
 * into a temporary Java string and frees it in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='ClosePosition']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/ClosePosition", DoNotGenerateAcw=true)]
	public sealed class ClosePosition : global::Java.Lang.Enum
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='ClosePosition']/field[@name='LEFT']"
		[Register ("LEFT")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition Left {
			get {
				// Each read makes a JNI call to the LEFT field and wraps the returned local
				// reference. TransferLocalRef hands that reference to the wrapper to release.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition> (_members.StaticFields.GetObjectValue ("LEFT.Lcom/syrelin/inapp/internal/model/enums/ClosePosition;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='ClosePosition']/field[@name='RIGHT']"
		[Register ("RIGHT")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition Right {
			get {
				// RIGHT is read the same way. The key must give both the field name and its exact
				// JNI type, which here is the ClosePosition class descriptor.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition> (_members.StaticFields.GetObjectValue ("RIGHT.Lcom/syrelin/inapp/internal/model/enums/ClosePosition;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Initialized once for this type and used by every field read and method call in the
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/ClosePosition", typeof (ClosePosition));

		/// <summary>
		/// Hides the inherited class_ref and returns this class's own JNI class handle instead.
		/// </summary>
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
			// ThresholdClass and ThresholdType report this binding's Java class and managed type
			// to the Java.Lang.Object base class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so outside code cannot make new constants; wrappers come only from the static
		/// properties, SetValue, ValueOf or Values.
		/// </summary>
		internal ClosePosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='ClosePosition']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setValue", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ClosePosition;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition SetValue (string value)
		{
			const string __id = "setValue.(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ClosePosition;";
			// The string goes to the Java setValue method, and its result is wrapped as a
			// ClosePosition. The Java code, not this wrapper, decides which strings it accepts and
			// what it returns for the rest.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				// A single argument slot on the stack holds the JNI string reference and is freed
				// when the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string whether or not the call succeeded.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='ClosePosition']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ClosePosition;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ClosePosition;";
			// valueOf matches the exact constant name. "LEFT" gives the same constant as Left. A
			// name that matches nothing makes the Java call throw before anything is wrapped.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='ClosePosition']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/ClosePosition;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/inapp/internal/model/enums/ClosePosition;";
			// values() takes no parameters, so null is passed. The Java array is turned into a
			// managed ClosePosition array, one wrapper per constant, in Java declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.ClosePosition));
		}
	}
}
