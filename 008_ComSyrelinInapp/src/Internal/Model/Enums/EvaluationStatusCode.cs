/*
 * Makes the Java enum EvaluationStatusCode usable from C#, with twelve static properties, one for
 * each Java constant this wrapper names. Each property reads its Java static field through the
 * shared _members table every time it is called, and wraps the returned reference as an
 * EvaluationStatusCode. ValueOf maps a constant's exact Java name to its wrapper, and Values
 * returns every constant in Java declaration order. Each call goes through JNI; no result is kept
 * on the managed side. The internal constructor is how the runtime wraps Java objects it returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Enums
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/enums/EvaluationStatusCode", DoNotGenerateAcw=true)]
	public sealed class EvaluationStatusCode : global::Java.Lang.Enum
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='BLOCKED_ON_SCREEN']"
		[Register ("BLOCKED_ON_SCREEN")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode BlockedOnScreen {
			get {
				// Reads BLOCKED_ON_SCREEN through JNI. The key joins the field name and its JNI
				// type descriptor with a dot, and both must match the Java class.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("BLOCKED_ON_SCREEN.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='CAMPAIGN_DELAY']"
		[Register ("CAMPAIGN_DELAY")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode CampaignDelay {
			get {
				// CAMPAIGN_DELAY is read fresh on each access. Reading it inside a loop repeats
				// the JNI round trip every time.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("CAMPAIGN_DELAY.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='CAMPAIGN_PURPOSE_SERVED']"
		[Register ("CAMPAIGN_PURPOSE_SERVED")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode CampaignPurposeServed {
			get {
				// Gets CAMPAIGN_PURPOSE_SERVED; TransferLocalRef hands the returned local
				// reference to the new wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("CAMPAIGN_PURPOSE_SERVED.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='CANCELLED_BEFORE_DELAY']"
		[Register ("CANCELLED_BEFORE_DELAY")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode CancelledBeforeDelay {
			get {
				// CANCELLED_BEFORE_DELAY comes from the same lookup table as every other constant
				// here.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("CANCELLED_BEFORE_DELAY.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='EXPIRY']"
		[Register ("EXPIRY")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode Expiry {
			get {
				// Reads EXPIRY. ValueOf("EXPIRY") reaches the same Java constant by name instead
				// of by field.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("EXPIRY.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='GLOBAL_DELAY']"
		[Register ("GLOBAL_DELAY")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode GlobalDelay {
			get {
				// GLOBAL_DELAY is read like the others. The PascalCase property name exists only
				// on the C# side; JNI uses the Register name.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("GLOBAL_DELAY.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='INVALID_CONTEXT']"
		[Register ("INVALID_CONTEXT")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode InvalidContext {
			get {
				// Fetches INVALID_CONTEXT. A key that does not match a Java field fails only when
				// this getter runs.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("INVALID_CONTEXT.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='INVALID_SCREEN']"
		[Register ("INVALID_SCREEN")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode InvalidScreen {
			get {
				// INVALID_SCREEN is another field read that goes through _members.StaticFields.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("INVALID_SCREEN.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='MAX_COUNT']"
		[Register ("MAX_COUNT")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode MaxCount {
			get {
				// Reads MAX_COUNT. Its position in the array from Values follows Java declaration
				// order, which the alphabetical order of these properties does not have to follow.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("MAX_COUNT.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='ORIENTATION_NOT_SUPPORTED']"
		[Register ("ORIENTATION_NOT_SUPPORTED")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode OrientationNotSupported {
			get {
				// Fetches ORIENTATION_NOT_SUPPORTED, with the same key format and ownership
				// transfer as the other constants.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("ORIENTATION_NOT_SUPPORTED.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='PERSISTENT']"
		[Register ("PERSISTENT")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode Persistent {
			get {
				// PERSISTENT is read through JNI on each call, like the rest.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("PERSISTENT.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/field[@name='SUCCESS']"
		[Register ("SUCCESS")]
		public static global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode Success {
			get {
				// Reads SUCCESS. Like every constant here, it is a Java enum singleton, so each
				// read reaches the same Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (_members.StaticFields.GetObjectValue ("SUCCESS.Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// One lookup table for all twelve properties and both static methods. The type initializer
		/// builds it from the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/enums/EvaluationStatusCode", typeof (EvaluationStatusCode));

		/// <summary>
		/// Hides the inherited class_ref so it gives this enum's JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared table so the Java.Lang.Object base uses the same lookups as the
			// members above.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports this binding's Java class to the base class; ThresholdType below reports its
			// managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java EvaluationStatusCode it receives; transfer decides who
		/// releases the handle.
		/// </summary>
		internal EvaluationStatusCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;";
			// Creates a local Java string from the name. For example, "MAX_COUNT" returns
			// MaxCount's constant, while "MaxCount" matches no Java constant name and makes
			// valueOf throw.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// One stack slot holds the string argument and is freed automatically when the
				// method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Resolves valueOf by the name and signature in __id and calls it as a static
				// method.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the temporary string reference whether the call returned or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.enums']/class[@name='EvaluationStatusCode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;", "")]
		public static unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode[] Values ()
		{
			const string __id = "values.()[Lcom/syrelin/inapp/internal/model/enums/EvaluationStatusCode;";
			// Calls values() with a null argument pointer because it takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the Java array into a managed array of wrappers and takes ownership of the
			// array reference; the cast is needed because GetArray returns System.Array.
			return (global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Inapp.Internal.Model.Enums.EvaluationStatusCode));
		}
	}
}
