/*
 * Exposes the INSTALL and UPDATE constants of a Java enum to C# through a sealed wrapper type. The
 * constant properties read Java static fields, and ValueOf and Values call the enum's static
 * methods. Each of these members makes a JNI call every time and keeps no managed state besides
 * the shared _members lookup cache. Every Java reference that comes back is handed to a managed
 * wrapper, which takes ownership of that local reference. C# code never creates instances; they
 * are only wrapped from Java references through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='AppStatus']"
	[global::Android.Runtime.Register ("com/syrelin/core/model/AppStatus", DoNotGenerateAcw=true)]
	public sealed partial class AppStatus : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='AppStatus']/field[@name='INSTALL']"
		[Register ("INSTALL")]
		public static global::Com.Syrelin.Core.Model.AppStatus Install {
			get {
				// Reads the static field again on every access; nothing is cached in managed code.
				// The lookup key joins the field name to its JNI type signature. TransferLocalRef
				// lets the wrapper release the local reference that the read produced.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AppStatus> (_members.StaticFields.GetObjectValue ("INSTALL.Lcom/syrelin/core/model/AppStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='AppStatus']/field[@name='UPDATE']"
		[Register ("UPDATE")]
		public static global::Com.Syrelin.Core.Model.AppStatus Update {
			get {
				// Same lookup as Install, aimed at the UPDATE field; renaming the Java constant
				// would require changing both the Register name and this key.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AppStatus> (_members.StaticFields.GetObjectValue ("UPDATE.Lcom/syrelin/core/model/AppStatus;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// JNI class handle for AppStatus. It hides the inherited class_ref so that code bound to
		/// this class resolves against AppStatus and not the base Java.Lang.Enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the per-class member cache to inherited binding code, so that its lookups go to
		/// this Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this binding
		/// targets. The runtime compares an instance's type against them when it decides how to
		/// dispatch calls.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Created once when the type initializes. The JNI class name must match the Register
		/// attribute, because every field and method lookup above resolves against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/model/AppStatus", typeof (AppStatus));

		/// <summary>
		/// Wraps an existing Java reference, as GetObject does for the values returned above;
		/// transfer states whether the wrapper takes over that reference.
		/// </summary>
		internal AppStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='AppStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/core/model/AppStatus;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.AppStatus ValueOf (string? value)
		{
			// Turns the managed string into a Java string local reference. Java's enum valueOf
			// throws for a null name or for one that matches no constant exactly; for example
			// "install" fails where "INSTALL" succeeds. That exception reaches the caller.
			var __id_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__id_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/syrelin/core/model/AppStatus;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AppStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs even when valueOf throws, so the temporary string reference is always
				// released.
				JNIEnv.DeleteLocalRef (__id_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='AppStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/core/model/AppStatus;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.AppStatus[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/core/model/AppStatus;";
			try {
				// Java's values() returns a new array on every call. GetArray copies its elements
				// into a managed array of wrappers, and TransferLocalRef frees the Java array
				// reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Syrelin.Core.Model.AppStatus[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Core.Model.AppStatus));
			} finally {
			}
		}

	}
}
