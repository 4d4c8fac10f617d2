/*
 * Exposes the FEMALE, MALE and OTHER constants of a Java enum through a sealed managed wrapper.
 * Each constant property reads its Java static field, ValueOf maps a name to a constant, and
 * Values returns the constants that Java holds. Each of these calls crosses JNI and goes through
 * the shared _members cache, with no values stored in managed code. Instances are never created
 * from C#; they are only wrapped from Java references by the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='UserGender']"
	[global::Android.Runtime.Register ("com/syrelin/core/model/UserGender", DoNotGenerateAcw=true)]
	public sealed partial class UserGender : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='UserGender']/field[@name='FEMALE']"
		[Register ("FEMALE")]
		public static global::Com.Syrelin.Core.Model.UserGender Female {
			get {
				// Reads the FEMALE field afresh on each access. The returned wrapper owns the
				// local reference from the field read and releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.UserGender> (_members.StaticFields.GetObjectValue ("FEMALE.Lcom/syrelin/core/model/UserGender;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='UserGender']/field[@name='MALE']"
		[Register ("MALE")]
		public static global::Com.Syrelin.Core.Model.UserGender Male {
			get {
				// Same lookup for MALE. The field name and signature in the key must match the
				// Java enum declaration exactly.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.UserGender> (_members.StaticFields.GetObjectValue ("MALE.Lcom/syrelin/core/model/UserGender;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='UserGender']/field[@name='OTHER']"
		[Register ("OTHER")]
		public static global::Com.Syrelin.Core.Model.UserGender Other {
			get {
				// Same lookup for OTHER.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.UserGender> (_members.StaticFields.GetObjectValue ("OTHER.Lcom/syrelin/core/model/UserGender;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// JNI class handle for UserGender. It hides the inherited Java.Lang.Enum one so that
		/// lookups target this class.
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
			// Returns the UserGender member cache, so that base binding code resolves fields and
			// methods on this Java class.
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
			// this binding represents when it picks how to dispatch calls.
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
		/// Built at type initialization from the JNI class name and shared by all static and
		/// instance members above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/model/UserGender", typeof (UserGender));

		/// <summary>
		/// Wraps a Java UserGender reference; transfer decides whether the wrapper takes ownership
		/// of it.
		/// </summary>
		internal UserGender (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='UserGender']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/core/model/UserGender;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.UserGender ValueOf (string? value)
		{
			// Converts the managed name into a Java string for valueOf. A null name, or one that
			// does not exactly match a constant, makes Java throw, and the exception reaches the
			// caller. For example "MALE" resolves, while "male" or "Male" does not.
			var __id_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__id_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/syrelin/core/model/UserGender;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.UserGender> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the temporary Java string even when valueOf throws.
				JNIEnv.DeleteLocalRef (__id_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='UserGender']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/core/model/UserGender;", "")]
		public static unsafe global::Com.Syrelin.Core.Model.UserGender[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/core/model/UserGender;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// values() yields a new Java array on every call. GetArray turns it into a managed
				// array of UserGender wrappers, and TransferLocalRef releases the Java array
				// reference.
				return (global::Com.Syrelin.Core.Model.UserGender[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Core.Model.UserGender));
			} finally {
			}
		}

	}
}
