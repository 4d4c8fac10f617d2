/*
 * Exposes a Java enum of widget kinds to .NET. It offers CONTAINER and WIDGET constants, a static
 * setValue that maps a string to a WidgetType in Java code, and the standard valueOf and values
 * lookups. Each member caches its JNI ID in a static field on first use and calls through
 * class_ref from the shared _members table. Java results are wrapped with TransferLocalRef, so the
 * wrapper takes ownership of each returned local reference.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums {
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='WidgetType']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/WidgetType", DoNotGenerateAcw=true)]
	public sealed partial class WidgetType : global::Java.Lang.Enum {

		/// <summary>
		/// Cached field ID for CONTAINER, IntPtr.Zero until Container is first read.
		/// </summary>
		static IntPtr CONTAINER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='WidgetType']/field[@name='CONTAINER']"
		[Register ("CONTAINER")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType Container {
			get {
				if (CONTAINER_jfieldId == IntPtr.Zero)
					CONTAINER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTAINER", "Lcom/syrelin/inapp/internal/model/enums/WidgetType;");
				// The static field is read and wrapped on every access; only the ID is reused.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType> (JNIEnv.GetStaticObjectField (class_ref, CONTAINER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for WIDGET, filled on the first read of Widget.
		/// </summary>
		static IntPtr WIDGET_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='WidgetType']/field[@name='WIDGET']"
		[Register ("WIDGET")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType Widget {
			get {
				if (WIDGET_jfieldId == IntPtr.Zero)
					WIDGET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WIDGET", "Lcom/syrelin/inapp/internal/model/enums/WidgetType;");
				// Same read-and-wrap path as Container, against the WIDGET field.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType> (JNIEnv.GetStaticObjectField (class_ref, WIDGET_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type once; class_ref and the overrides below
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/WidgetType", typeof (WidgetType));

		/// <summary>
		/// JNI class handle passed to every lookup and call in this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base enum wrapper this type's member table; ThresholdClass and ThresholdType
		/// report its Java class and managed type.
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
		internal WidgetType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// Cached ID for the static setValue(String) method.
		/// </summary>
		static IntPtr id_setValue_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='WidgetType']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setValue", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/WidgetType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType SetValue (string value)
		{
			if (id_setValue_Ljava_lang_String_ == IntPtr.Zero)
				id_setValue_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setValue", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/WidgetType;");
			// The string is passed to the static Java setValue and the WidgetType it returns is
			// wrapped. The mapping from string to constant, including what an unmatched string
			// gives, lives in the Java code.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_setValue_Ljava_lang_String_, new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the argument string even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached ID for the standard static valueOf(String) method.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='WidgetType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/WidgetType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/WidgetType;");
			// valueOf needs an exact constant name. ValueOf("WIDGET") returns the Widget constant,
			// while "Widget" matches nothing and the Java call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the local string reference on both the normal and the throwing path.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached ID for the static values() method.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='WidgetType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/WidgetType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/syrelin/inapp/internal/model/enums/WidgetType;");
			// Copies the Java array of constants, in declaration order, into a managed WidgetType
			// array and releases the local array reference.
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.WidgetType));
		}

	}
}
