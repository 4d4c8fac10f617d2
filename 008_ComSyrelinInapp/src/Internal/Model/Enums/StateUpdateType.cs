/*
 * Exposes a Java enum of state update kinds to .NET, with a SHOWN constant and the standard
 * valueOf and values lookups. Every member looks up its JNI ID once, keeps it in a static field,
 * and goes through class_ref from the shared _members table. Results are wrapped with
 * TransferLocalRef, so the wrapper owns the returned local reference.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums {
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='StateUpdateType']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/StateUpdateType", DoNotGenerateAcw=true)]
	public sealed partial class StateUpdateType : global::Java.Lang.Enum {

		/// <summary>
		/// Cached field ID for SHOWN, IntPtr.Zero until Shown is first read.
		/// </summary>
		static IntPtr SHOWN_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='StateUpdateType']/field[@name='SHOWN']"
		[Register ("SHOWN")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.StateUpdateType Shown {
			get {
				if (SHOWN_jfieldId == IntPtr.Zero)
					SHOWN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SHOWN", "Lcom/syrelin/inapp/internal/model/enums/StateUpdateType;");
				// Reads the static field on each access and wraps the Java constant; after the
				// first call only the ID lookup is skipped.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.StateUpdateType> (JNIEnv.GetStaticObjectField (class_ref, SHOWN_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Single binding of the Java class name to this managed type, behind class_ref and the
		/// overrides below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/StateUpdateType", typeof (StateUpdateType));

		/// <summary>
		/// JNI class handle used by every lookup and call in this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base enum wrapper use the same member table; ThresholdClass and ThresholdType
		/// report this binding's Java class and managed type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1016:MethodOverrideShouldNotChangeParamterName", Justification = "When overriding an Enum subclass constructor, the parameter names cannot be controlled")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1017:MethodOverrideShouldNotChangeParamterType", Justification = "When overriding an Enum subclass constructor, the parameter types cannot be controlled")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1016:MethodOverrideShouldNotChangeParamterName", Justification = "When overriding an Enum subclass constructor, the parameter names cannot be controlled")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1017:MethodOverrideShouldNotChangeParamterType", Justification = "When overriding an Enum subclass constructor, the parameter types cannot be controlled")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1016:MethodOverrideShouldNotChangeParamterName", Justification = "When overriding an Enum subclass constructor, the parameter names cannot be controlled")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1017:MethodOverrideShouldNotChangeParamterType", Justification = "When overriding an Enum subclass constructor, the parameter types cannot be controlled")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		// This constructor is used by the runtime. When altering, see Runtime.MarshalMembers.cs
		internal StateUpdateType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// Cached ID for the static valueOf(String) method.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='StateUpdateType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/StateUpdateType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.StateUpdateType ValueOf (string name)
		{
			// The first call resolves the method ID against class_ref; later calls go straight to
			// the call.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/StateUpdateType;");
			// The name becomes a Java string for the call. valueOf needs an exact constant name,
			// so ValueOf("SHOWN") returns the Shown constant, while a name matching no constant
			// makes the Java call throw.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Syrelin.Inapp.Internal.Model.Enums.StateUpdateType __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.StateUpdateType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the argument string's local reference on both the normal and the throwing
				// path.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached ID for the static values() method.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='StateUpdateType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/StateUpdateType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.StateUpdateType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/syrelin/inapp/internal/model/enums/StateUpdateType;");
			// Converts the Java array returned by values(), which holds the constants in
			// declaration order, into a managed array and releases the local array reference.
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.StateUpdateType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.StateUpdateType));
		}

	}
}
