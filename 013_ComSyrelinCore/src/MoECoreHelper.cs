/*
 * Wraps the Java singleton com/syrelin/core/MoECoreHelper and exposes its logoutUser method.
 * Instance reads the Java static INSTANCE field through _members, and LogoutUser calls into that
 * Java object with a context and an app id, turning the string into a JNI local reference that is
 * freed once the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core']/class[@name='MoECoreHelper']"
	[global::Android.Runtime.Register ("com/syrelin/core/MoECoreHelper", DoNotGenerateAcw=true)]
	public sealed partial class MoECoreHelper : global::Java.Lang.Object {
		/// <summary>
		/// Used by Instance and LogoutUser to resolve the Java field and method by their JNI ids.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/MoECoreHelper", typeof (MoECoreHelper));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Internal, so outside code reaches this object only through Instance rather than wrapping
		/// a handle itself.
		/// </summary>
		internal MoECoreHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core']/class[@name='MoECoreHelper']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.MoECoreHelper Instance {
			get {
				// Field name and JNI type descriptor, which together identify the Java static
				// field.
				const string __id = "INSTANCE.Lcom/syrelin/core/MoECoreHelper;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets the wrapper take over the local reference from the field
				// read, so no separate delete is needed; each access repeats the JNI read.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.MoECoreHelper> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='MoECoreHelper']/method[@name='logoutUser' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("logoutUser", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe void LogoutUser (global::Android.Content.Context context, string appId)
		{
			const string __id = "logoutUser.(Landroid/content/Context;Ljava/lang/String;)V";
			// Java string copy of appId as a local reference; it is released in the finally block
			// whether or not the call throws.
			IntPtr native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is passed to Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
				// Keeps the managed context alive until the Java call has returned, so its handle
				// stays valid during the call.
				global::System.GC.KeepAlive (context);
			}
		}
	}
}
