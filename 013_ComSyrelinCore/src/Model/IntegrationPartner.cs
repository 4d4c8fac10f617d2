/*
 * Exposes the SEGMENT constant of a Java enum as a sealed managed wrapper. Segment reads the Java
 * static field, ValueOf resolves a constant by name, and Values lists the constants that Java
 * holds. Each of them crosses JNI on every call and relies on the shared _members cache. Instances
 * come only from Java references, through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='IntegrationPartner']"
	[global::Android.Runtime.Register ("com/syrelin/core/model/IntegrationPartner", DoNotGenerateAcw=true)]
	public sealed partial class IntegrationPartner : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='IntegrationPartner']/field[@name='SEGMENT']"
		[Register ("SEGMENT")]
		public static global::Com.Syrelin.Core.Model.IntegrationPartner Segment {
			get {
				// Looks up the SEGMENT static field on each access and wraps the result, which
				// takes ownership of the local reference that JNI returned.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.IntegrationPartner> (_members.StaticFields.GetObjectValue ("SEGMENT.Lcom/syrelin/core/model/IntegrationPartner;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// JNI class handle for IntegrationPartner. It hides the inherited Java.Lang.Enum handle.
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
			// Returns this enum's member cache, so that lookups from shared binding code target
			// the IntegrationPartner class.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the runtime which Java class and managed type
			// this binding stands for.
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
		/// One cache per type, created at type initialization and keyed by the JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/model/IntegrationPartner", typeof (IntegrationPartner));

		/// <summary>
		/// Only used to wrap existing Java constants; the transfer argument sets who owns the
		/// passed reference.
		/// </summary>
		internal IntegrationPartner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='IntegrationPartner']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/core/model/IntegrationPartner;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.IntegrationPartner ValueOf (string? value)
		{
			// Creates a temporary Java string from the name. An unknown or null name makes Java's
			// valueOf throw, and the exception propagates to the caller; matching is exact and
			// case-sensitive, so "SEGMENT" succeeds and "Segment" fails.
			var __id_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__id_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/syrelin/core/model/IntegrationPartner;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.IntegrationPartner> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the temporary string in every case, including when valueOf throws.
				JNIEnv.DeleteLocalRef (__id_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='IntegrationPartner']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/core/model/IntegrationPartner;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.IntegrationPartner[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/core/model/IntegrationPartner;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Each call gets a new Java array from values() and converts it into a managed
				// array. The Java array's local reference is released during the conversion.
				return (global::Com.Syrelin.Core.Model.IntegrationPartner[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Core.Model.IntegrationPartner));
			} finally {
			}
		}

	}
}
