/*
 * Gives managed code a Java singleton that receives a token string or a string-to-string map, each
 * along with an Android Context. Instance fetches the singleton through Java's static getInstance.
 * PassPushToken converts the string and PassPushPayload copies the dictionary into a Java map.
 * Both then fill a two-slot argument array on the stack and call the Java method nonvirtually by a
 * "name.signature" key. In finally, each deletes the local ref it created and keeps the managed
 * arguments alive until Java returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Firebase
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.firebase']/class[@name='MoEFireBaseHelper']"
	[global::Android.Runtime.Register ("com/syrelin/firebase/MoEFireBaseHelper", DoNotGenerateAcw=true)]
	public sealed class MoEFireBaseHelper : global::Java.Lang.Object {
		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name; every lookup below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/firebase/MoEFireBaseHelper", typeof (MoEFireBaseHelper));

		/// <summary>
		/// Returns the handle of the class resolved by _members; it is not a new reference, so
		/// callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Internal, so other assemblies reach the object only through Instance.
		/// </summary>
		internal MoEFireBaseHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Name and JNI signature of the static getInstance method, split at the dot by the lookup.
		/// </summary>
		const string id_getInstance = "getInstance.()Lcom/syrelin/firebase/MoEFireBaseHelper;";
		public static unsafe global::Com.Syrelin.Firebase.MoEFireBaseHelper Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.firebase']/class[@name='MoEFireBaseHelper']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/syrelin/firebase/MoEFireBaseHelper;", "")]
			get {
				// Calls getInstance on every read; TransferLocalRef makes GetObject take ownership
				// of the returned local ref so it is released.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Firebase.MoEFireBaseHelper> (_members.StaticMethods.InvokeObjectMethod (id_getInstance, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		const string id_passPushToken_Landroid_content_Context_Ljava_lang_String_ = "passPushToken.(Landroid/content/Context;Ljava/lang/String;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.firebase']/class[@name='MoEFireBaseHelper']/method[@name='passPushToken' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("passPushToken", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void PassPushToken (global::Android.Content.Context context, string token)
		{
			// A local ref to a new Java string; the finally block below releases it.
			IntPtr native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context reaches Java as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_token);
				// Nonvirtual dispatch suits a sealed class, which no managed subclass can
				// override.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_passPushToken_Landroid_content_Context_Ljava_lang_String_, this, __args);
			} finally {
				// Deleted whether the call returns or throws, so repeated calls do not pile up
				// local refs.
				JNIEnv.DeleteLocalRef (native_token);
				global::System.GC.KeepAlive (context);
			}
		}

		const string id_passPushPayload_Landroid_content_Context_Ljava_util_Map_ = "passPushPayload.(Landroid/content/Context;Ljava/util/Map;)V";
		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.firebase']/class[@name='MoEFireBaseHelper']/method[@name='passPushPayload' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("passPushPayload", "(Landroid/content/Context;Ljava/util/Map;)V", "")]
		public unsafe void PassPushPayload (global::Android.Content.Context context, global::System.Collections.Generic.IDictionary<string, string> payload)
		{
			// The payload is copied into a new Java map for the call.
			IntPtr native_payload = JavaDictionary<string, string>.ToLocalJniHandle (payload);
			// From here the map's local ref is released in finally even if the Java call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_payload);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id_passPushPayload_Landroid_content_Context_Ljava_util_Map_, this, __args);
			} finally {
				// Releases the map copy; Java keeps only what it retained during the call.
				JNIEnv.DeleteLocalRef (native_payload);
				global::System.GC.KeepAlive (context);
				// Keeps the managed dictionary reachable until the Java call has returned.
				global::System.GC.KeepAlive (payload);
			}
		}
	}
}
