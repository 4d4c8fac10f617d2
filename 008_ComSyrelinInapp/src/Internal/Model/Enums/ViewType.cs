/*
 * Exposes a Java enum of view kinds to .NET, with five constants as static properties, a static
 * setValue that maps a string to a ViewType in Java code, and the standard valueOf and values
 * lookups. Every member resolves its JNI field or method ID once, stores it in its own static
 * field, and works through class_ref from the shared _members table. Java results are wrapped with
 * TransferLocalRef, so ownership of each returned local reference passes to the wrapper and
 * callers need not release anything.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums {
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ViewType']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/ViewType", DoNotGenerateAcw=true)]
	public sealed partial class ViewType : global::Java.Lang.Enum {

		/// <summary>
		/// Cached field ID for BUTTON; IntPtr.Zero means Button has not been read yet.
		/// </summary>
		static IntPtr BUTTON_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ViewType']/field[@name='BUTTON']"
		[Register ("BUTTON")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType Button {
			get {
				if (BUTTON_jfieldId == IntPtr.Zero)
					BUTTON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BUTTON", "Lcom/syrelin/inapp/internal/model/enums/ViewType;");
				// The static field is fetched again on each read; only the ID lookup is saved.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType> (JNIEnv.GetStaticObjectField (class_ref, BUTTON_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for CLOSE_BUTTON. The Java name keeps its underscore, so lookups by name
		/// must use "CLOSE_BUTTON", not the .NET property name CloseButton.
		/// </summary>
		static IntPtr CLOSE_BUTTON_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ViewType']/field[@name='CLOSE_BUTTON']"
		[Register ("CLOSE_BUTTON")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType CloseButton {
			get {
				if (CLOSE_BUTTON_jfieldId == IntPtr.Zero)
					CLOSE_BUTTON_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CLOSE_BUTTON", "Lcom/syrelin/inapp/internal/model/enums/ViewType;");
				// Same read-and-wrap path as Button, against the CLOSE_BUTTON field.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType> (JNIEnv.GetStaticObjectField (class_ref, CLOSE_BUTTON_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for IMAGE, filled on the first read of Image.
		/// </summary>
		static IntPtr IMAGE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ViewType']/field[@name='IMAGE']"
		[Register ("IMAGE")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType Image {
			get {
				if (IMAGE_jfieldId == IntPtr.Zero)
					IMAGE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IMAGE", "Lcom/syrelin/inapp/internal/model/enums/ViewType;");
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType> (JNIEnv.GetStaticObjectField (class_ref, IMAGE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for RATING. This constant belongs to ViewType and is a different object
		/// from UserInputType.Rating.
		/// </summary>
		static IntPtr RATING_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ViewType']/field[@name='RATING']"
		[Register ("RATING")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType Rating {
			get {
				if (RATING_jfieldId == IntPtr.Zero)
					RATING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATING", "Lcom/syrelin/inapp/internal/model/enums/ViewType;");
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType> (JNIEnv.GetStaticObjectField (class_ref, RATING_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached field ID for TEXT, filled on the first read of Text.
		/// </summary>
		static IntPtr TEXT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ViewType']/field[@name='TEXT']"
		[Register ("TEXT")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType Text {
			get {
				if (TEXT_jfieldId == IntPtr.Zero)
					TEXT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TEXT", "Lcom/syrelin/inapp/internal/model/enums/ViewType;");
				// Reads and wraps the TEXT constant on every access.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType> (JNIEnv.GetStaticObjectField (class_ref, TEXT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type once; class_ref and the overrides below
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/ViewType", typeof (ViewType));

		/// <summary>
		/// JNI class handle passed to every field lookup, method lookup and call in this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base enum wrapper this type's member table; ThresholdClass and ThresholdType
		/// report the same Java class and managed type.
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
		internal ViewType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// Cached ID for the static setValue(String) method.
		/// </summary>
		static IntPtr id_setValue_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ViewType']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setValue", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ViewType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType SetValue (string value)
		{
			if (id_setValue_Ljava_lang_String_ == IntPtr.Zero)
				id_setValue_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setValue", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ViewType;");
			// The string goes to the static Java setValue and the ViewType it returns is wrapped.
			// Which constant a given string yields, and the result for one matching nothing, is
			// decided by the Java code.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_setValue_Ljava_lang_String_, new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the argument string even when setValue throws.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached ID for the standard static valueOf(String) method.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ViewType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ViewType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ViewType;");
			// valueOf matches constant names exactly. ValueOf("CLOSE_BUTTON") returns the
			// CloseButton constant, while "CloseButton" or "close_button" matches nothing and the
			// Java call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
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
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ViewType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/ViewType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/syrelin/inapp/internal/model/enums/ViewType;");
			// Copies the Java array of constants, in declaration order, into a managed ViewType
			// array and releases the local array reference.
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.ViewType));
		}

	}
}
