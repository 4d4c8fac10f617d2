/*
 * Exposes a Java enum of template alignments to .NET. It offers a CENTER constant, a static
 * setValue that maps a string to a TemplateAlignment in Java code, and the standard valueOf and
 * values lookups. Each member caches its JNI ID in a static field on first use and calls through
 * class_ref from the shared _members table. Returned Java objects are wrapped with
 * TransferLocalRef, which hands ownership of the local reference to the wrapper.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums {
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='TemplateAlignment']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/TemplateAlignment", DoNotGenerateAcw=true)]
	public sealed partial class TemplateAlignment : global::Java.Lang.Enum {

		/// <summary>
		/// Cached field ID for CENTER, IntPtr.Zero until Center is first read.
		/// </summary>
		static IntPtr CENTER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='TemplateAlignment']/field[@name='CENTER']"
		[Register ("CENTER")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment Center {
			get {
				if (CENTER_jfieldId == IntPtr.Zero)
					CENTER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CENTER", "Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;");
				// The static field itself is read every time; only the ID is reused.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment> (JNIEnv.GetStaticObjectField (class_ref, CENTER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type once; class_ref and the overrides below
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/TemplateAlignment", typeof (TemplateAlignment));

		/// <summary>
		/// JNI class handle passed to every ID lookup and call in this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base enum wrapper use this type's member table; ThresholdClass and
		/// ThresholdType report the same Java class and managed type.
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
		internal TemplateAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// Cached ID for the static setValue(String) method.
		/// </summary>
		static IntPtr id_setValue_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='TemplateAlignment']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setValue", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment SetValue (string value)
		{
			// Resolved on the first call only; later calls reuse the stored ID.
			if (id_setValue_Ljava_lang_String_ == IntPtr.Zero)
				id_setValue_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setValue", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;");
			// setValue is a static Java method: the string is passed in and the TemplateAlignment
			// it returns is wrapped. How strings map to constants, and what happens for one that
			// matches nothing, is decided by the Java code.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_setValue_Ljava_lang_String_, new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the argument string even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached ID for the standard static valueOf(String) method.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='TemplateAlignment']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;");
			// valueOf compares against constant names exactly, so ValueOf("CENTER") returns the
			// Center constant, while "center" or any name matching no constant makes the Java call
			// throw.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the local string reference whether valueOf returns or throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached ID for the static values() method.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='TemplateAlignment']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;");
			// The Java array of constants, in declaration order, is copied into a managed
			// TemplateAlignment array, and the local array reference is released.
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment));
		}

	}
}
