/*
 * Exposes a Java enum of user input kinds to .NET, with a RATING constant and the standard valueOf
 * and values lookups. Each member caches its JNI ID in a static field on first use and calls
 * through class_ref from the shared _members table. Java results are wrapped with
 * TransferLocalRef, so the wrapper owns the returned local reference.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums {
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='UserInputType']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/UserInputType", DoNotGenerateAcw=true)]
	public sealed partial class UserInputType : global::Java.Lang.Enum {

		/// <summary>
		/// Cached field ID for RATING, IntPtr.Zero until Rating is first read.
		/// </summary>
		static IntPtr RATING_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='UserInputType']/field[@name='RATING']"
		[Register ("RATING")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.UserInputType Rating {
			get {
				if (RATING_jfieldId == IntPtr.Zero)
					RATING_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RATING", "Lcom/syrelin/inapp/internal/model/enums/UserInputType;");
				// Reads the static field on every access and wraps it. This Rating belongs to a
				// different Java enum than ViewType.Rating, so the two are never equal or
				// interchangeable.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.UserInputType> (JNIEnv.GetStaticObjectField (class_ref, RATING_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type; class_ref and the overrides below use
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/UserInputType", typeof (UserInputType));

		/// <summary>
		/// JNI class handle for every ID lookup and call in this type.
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
		internal UserInputType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	
		/// <summary>
		/// Cached ID for the static valueOf(String) method.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='UserInputType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/UserInputType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.UserInputType ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/UserInputType;");
			// The name is converted to a Java string. ValueOf("RATING") returns the Rating
			// constant, while a name matching no constant makes the Java call throw.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				global::Com.Syrelin.Inapp.Internal.Model.Enums.UserInputType __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.UserInputType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the argument string on both the normal and the throwing path.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Cached ID for the static values() method.
		/// </summary>
		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/enum[@name='UserInputType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/UserInputType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.UserInputType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/syrelin/inapp/internal/model/enums/UserInputType;");
			// Copies the Java array of constants, in declaration order, into a managed
			// UserInputType array and releases the local array reference.
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.UserInputType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.UserInputType));
		}

	}
}
