/*
 * Exposes a Java enum of screen orientations to .NET: two constants as static properties, an
 * integer value per constant, and the standard valueOf and values lookups. Each member resolves
 * its JNI field or method ID on first use, caches it in a static field, and then reads or calls
 * through class_ref, which comes from the shared _members table. Returned Java objects are wrapped
 * with TransferLocalRef, so the wrapper takes ownership of the local reference and callers release
 * nothing themselves.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums {
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ScreenOrientation']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/ScreenOrientation", DoNotGenerateAcw=true)]
	public sealed partial class ScreenOrientation : global::Java.Lang.Enum {

		/// <summary>
		/// Cached JNI field ID for LANDSCAPE; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		static IntPtr LANDSCAPE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ScreenOrientation']/field[@name='LANDSCAPE']"
		[Register ("LANDSCAPE")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation Landscape {
			get {
				if (LANDSCAPE_jfieldId == IntPtr.Zero)
					LANDSCAPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LANDSCAPE", "Lcom/syrelin/inapp/internal/model/enums/ScreenOrientation;");
				// The static field is read again on every access; only the field ID is cached, not
				// the constant's wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation> (JNIEnv.GetStaticObjectField (class_ref, LANDSCAPE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy cache as above, for the PORTRAIT field.
		/// </summary>
		static IntPtr PORTRAIT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ScreenOrientation']/field[@name='PORTRAIT']"
		[Register ("PORTRAIT")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation Portrait {
			get {
				if (PORTRAIT_jfieldId == IntPtr.Zero)
					PORTRAIT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PORTRAIT", "Lcom/syrelin/inapp/internal/model/enums/ScreenOrientation;");
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation> (JNIEnv.GetStaticObjectField (class_ref, PORTRAIT_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Names the Java class once; class_ref and the three overrides below all read from this
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/ScreenOrientation", typeof (ScreenOrientation));

		/// <summary>
		/// JNI handle of the Java class, passed to every ID lookup and call in this type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the base enum wrapper; ThresholdClass and ThresholdType
		/// below report this binding's Java class and managed type.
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
		internal ScreenOrientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// Cached method ID for getOrientation, resolved on the first read of Orientation.
		/// </summary>
		static IntPtr id_getOrientation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ScreenOrientation']/method[@name='getOrientation' and count(parameter)=0]"
		public unsafe int Orientation {
			[Register ("getOrientation", "()I", "")]
			get {
				if (id_getOrientation == IntPtr.Zero)
					id_getOrientation = JNIEnv.GetMethodID (class_ref, "getOrientation", "()I");
				// A non-virtual call runs the getOrientation body declared on this enum class
				// itself, so a constant whose Java class overrides the method still gets this
				// class's version.
				return JNIEnv.CallNonvirtualIntMethod (((global::Java.Lang.Object) this).Handle, class_ref, id_getOrientation);
			}
		}

		/// <summary>
		/// Cached ID for the static valueOf(String) method.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ScreenOrientation']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ScreenOrientation;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation ValueOf (string value)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/ScreenOrientation;");
			// Converts the name to a Java string. valueOf matches it exactly against constant
			// names, so ValueOf("PORTRAIT") yields the same constant as Portrait, while "portrait"
			// matches nothing and the Java call throws.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_value)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the argument string even when valueOf throws.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached ID for the static values() method.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='ScreenOrientation']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/ScreenOrientation;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/syrelin/inapp/internal/model/enums/ScreenOrientation;");
			// values() returns a Java array of the constants in declaration order. GetArray copies
			// it into a managed ScreenOrientation array and releases the local array reference.
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation));
		}

	}
}
