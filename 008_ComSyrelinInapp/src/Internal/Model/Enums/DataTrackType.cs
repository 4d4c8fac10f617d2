/*
 * Binds the Java enum DataTrackType for C#, with its EVENT and USER_ATTRIBUTE constants available
 * as static properties. Every property and method resolves its Java member through the one shared
 * _members table, keyed by JNI name and signature, and wraps the returned local reference.
 * SetValue and ValueOf each take a string, pass it to a static Java method as a temporary Java
 * string, and release that string afterwards. Values returns every constant as a managed array.
 * The runtime creates instances through the internal handle constructor; callers never construct
 * them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='DataTrackType']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/DataTrackType", DoNotGenerateAcw=true)]
	public sealed class DataTrackType : global::Java.Lang.Enum
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='DataTrackType']/field[@name='EVENT']"
		[Register ("EVENT")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType Event {
			get {
				// Reads the EVENT static field through JNI each time the property is accessed. The
				// key pairs the field name with its JNI type descriptor.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType> (_members.StaticFields.GetObjectValue ("EVENT.Lcom/syrelin/inapp/internal/model/enums/DataTrackType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='DataTrackType']/field[@name='USER_ATTRIBUTE']"
		[Register ("USER_ATTRIBUTE")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType UserAttribute {
			get {
				// USER_ATTRIBUTE is fetched the same way. Its C# name is only the converted Java
				// name; the Register attribute holds the Java spelling used at run time.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType> (_members.StaticFields.GetObjectValue ("USER_ATTRIBUTE.Lcom/syrelin/inapp/internal/model/enums/DataTrackType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Shared lookup table for this class, set up once by the type initializer. The string must
		/// be the slash-separated Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/DataTrackType", typeof (DataTrackType));

		/// <summary>
		/// Hides the base class_ref so code using this type gets the DataTrackType JNI class
		/// handle.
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
			// Gives the Java.Lang.Object base this binding's Java class; ThresholdType below gives
			// the matching managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java DataTrackType; transfer tells the wrapper whether it now owns the
		/// given handle.
		/// </summary>
		internal DataTrackType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='DataTrackType']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setValue", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/DataTrackType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType SetValue (string value)
		{
			const string __id = "setValue.(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/DataTrackType;";
			// Converts the C# string into a local Java string reference that must be freed. The
			// finally block below makes sure that happens.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				// Stack memory for the one JNI argument; it needs no cleanup and lasts only for
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Calls the static Java setValue method. What it does with the string, and what it
				// returns, is decided on the Java side.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the temporary string even if the Java call threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='DataTrackType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/DataTrackType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/DataTrackType;";
			// Same marshalling as SetValue, but calls Java's valueOf. For example, "EVENT" returns
			// the constant behind Event, and a string that names no constant makes the Java call
			// throw.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary name string on every path out of the method.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='DataTrackType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/DataTrackType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/inapp/internal/model/enums/DataTrackType;";
			// No arguments are sent, so the pointer is null. The result is converted into a
			// managed DataTrackType array, one wrapper per Java constant, in declaration order.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.DataTrackType));
		}
	}
}
