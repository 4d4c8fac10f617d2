/*
 * Exposes the DISABLED and ENABLED constants of a Java enum as a sealed C# wrapper. The constants
 * are read from Java static fields, and ValueOf and Values forward to the enum's static methods.
 * All of these go through the single _members cache and cross JNI on every call. Instances are
 * only wrapped from Java references; C# cannot construct new ones.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='SdkState']"
	[global::Android.Runtime.Register ("com/syrelin/core/model/SdkState", DoNotGenerateAcw=true)]
	public sealed partial class SdkState : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='SdkState']/field[@name='DISABLED']"
		[Register ("DISABLED")]
		public static global::Com.Syrelin.Core.Model.SdkState Disabled {
			get {
				// Reads DISABLED from Java each time it is accessed. The wrapper takes over the
				// local reference that the field read returned.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.SdkState> (_members.StaticFields.GetObjectValue ("DISABLED.Lcom/syrelin/core/model/SdkState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='SdkState']/field[@name='ENABLED']"
		[Register ("ENABLED")]
		public static global::Com.Syrelin.Core.Model.SdkState Enabled {
			get {
				// Same pattern for ENABLED. The key joins the field name to its JNI type
				// signature, so both must match the Java declaration.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.SdkState> (_members.StaticFields.GetObjectValue ("ENABLED.Lcom/syrelin/core/model/SdkState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// JNI class handle for SdkState. It hides the inherited enum member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Supplies the SdkState member cache to binding code inherited from Java.Lang.Enum.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Used with ThresholdType by the runtime to tell whether an instance belongs to
			// exactly this bound class.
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
		/// Created once per type. Every lookup in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/model/SdkState", typeof (SdkState));

		/// <summary>
		/// Called when the runtime wraps a Java SdkState reference; no Java constructor runs.
		/// </summary>
		internal SdkState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='SdkState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/core/model/SdkState;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.SdkState ValueOf (string? value)
		{
			// Converts the name into a Java string. Java's valueOf throws for null or for any name
			// that does not exactly match a constant; for example "enabled" fails where "ENABLED"
			// succeeds.
			var __id_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__id_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/syrelin/core/model/SdkState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.SdkState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Releases the temporary string whether valueOf returns or throws.
				JNIEnv.DeleteLocalRef (__id_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='SdkState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/core/model/SdkState;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.SdkState[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/core/model/SdkState;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The Java array returned by values() is new on every call. Its elements are
				// copied into a managed array, and the Java reference is freed.
				return (global::Com.Syrelin.Core.Model.SdkState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Core.Model.SdkState));
			} finally {
			}
		}

	}
}
