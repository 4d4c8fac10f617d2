/*
 * Exposes the Java enum CampaignSubType to C# as a sealed wrapper whose two constants, General and
 * PushOptIn, are read from Java static fields each time they are accessed. Every member goes
 * through the shared _members table, which finds the Java class, its static fields and its static
 * methods by JNI name and signature. ValueOf turns a constant's name into the matching wrapper,
 * and Values returns all constants; both call the Java enum's own static methods. Instances come
 * only from the Java side, and the runtime wraps them through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='CampaignSubType']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/CampaignSubType", DoNotGenerateAcw=true)]
	public sealed class CampaignSubType : global::Java.Lang.Enum
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='CampaignSubType']/field[@name='GENERAL']"
		[Register ("GENERAL")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType General {
			get {
				// Fetches the GENERAL static field through JNI. The key is the field name, a dot,
				// then the field's JNI type signature. GetObject wraps the returned local
				// reference, and TransferLocalRef makes the wrapper responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType> (_members.StaticFields.GetObjectValue ("GENERAL.Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='CampaignSubType']/field[@name='PUSH_OPT_IN']"
		[Register ("PUSH_OPT_IN")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType PushOptIn {
			get {
				// Same lookup as General, but for PUSH_OPT_IN. A misspelt key or signature is not
				// caught at compile time and fails only when the property is read.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType> (_members.StaticFields.GetObjectValue ("PUSH_OPT_IN.Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Created once by the type initializer and shared by every member below. The class name
		/// must match the Java class exactly, or every field and method lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/CampaignSubType", typeof (CampaignSubType));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The binding runtime uses this to wrap an existing Java object. The transfer argument
		/// says who becomes responsible for releasing the passed handle.
		/// </summary>
		internal CampaignSubType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='CampaignSubType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType ValueOf (string value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;";
			// Builds a Java string for the argument. ValueOf("GENERAL") yields the same constant
			// as General. Java's valueOf matches names exactly, so "general" matches no constant
			// and the Java call throws.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the temporary string's local reference
				// is released on every path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='CampaignSubType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;";
			// Passes null as the argument pointer because values() takes no parameters. GetArray
			// then wraps each element as a CampaignSubType and takes over the returned array
			// reference; the cast is needed because it returns a plain System.Array.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType));
		}
	}
}
