/*
 * Wraps the Java class com/syrelin/core/Properties, which collects named attributes. The public
 * constructor creates a new Java instance and binds it to this wrapper, and AddAttribute sends one
 * name and value pair to Java and returns the Properties object Java hands back, so calls can be
 * chained.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core']/class[@name='Properties']"
	[global::Android.Runtime.Register ("com/syrelin/core/Properties", DoNotGenerateAcw=true)]
	public partial class Properties : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the constructor and addAttribute by their JNI ids for every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/Properties", typeof (Properties));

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
		/// Wraps an existing Java Properties reference without creating a new Java object.
		/// </summary>
		protected Properties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core']/class[@name='Properties']/constructor[@name='Properties' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Properties () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle already set means a Java object is already bound, so creating a second one
			// is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type lets a managed subclass be created as its own Java type
			// instead of as plain Properties.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The wrapper takes over the new local reference before FinishCreateInstance completes
			// construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='Properties']/method[@name='addAttribute' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object']]"
		[Register ("addAttribute", "(Ljava/lang/String;Ljava/lang/Object;)Lcom/syrelin/core/Properties;", "")]
		public unsafe global::Com.Syrelin.Core.Properties AddAttribute (string attributeName, global::Java.Lang.Object? attributeValue)
		{
			const string __id = "addAttribute.(Ljava/lang/String;Ljava/lang/Object;)Lcom/syrelin/core/Properties;";
			IntPtr native_attributeName = JNIEnv.NewString (attributeName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_attributeName);
				// A null attributeValue reaches Java as a null reference.
				__args [1] = new JniArgumentValue ((attributeValue == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attributeValue).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned local reference is handed over to the wrapper, which allows chains
				// such as new Properties().AddAttribute("a", x).AddAttribute("b", y).
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Properties> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees only the name string, since the returned reference was already
				// transferred; attributeValue is kept alive until here so its handle stays valid
				// during the call.
				JNIEnv.DeleteLocalRef (native_attributeName);
				global::System.GC.KeepAlive (attributeValue);
			}
		}
	}
}
