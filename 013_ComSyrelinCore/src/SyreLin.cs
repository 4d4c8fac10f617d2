/*
 * Binds the Java class com/syrelin/core/SyreLin. Its instances come from SyreLin.Builder.Build,
 * and its static methods take such an instance for the initialise calls or report whether the SDK
 * is initialised. Static members call through _members.StaticMethods against the class handle, so
 * they need no SyreLin instance. The nested Builder and Companion belong to this same partial
 * class. Each object argument is kept alive with GC.KeepAlive, and each created string reference
 * is deleted in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin']"
	[global::Android.Runtime.Register("com/syrelin/core/SyreLin", DoNotGenerateAcw=true)]
	public sealed partial class SyreLin : global::Java.Lang.Object {

		/// <summary>
		/// Handle of the Java class com/syrelin/core/SyreLin. It comes from the cached peer
		/// members, so no second class lookup happens here.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table, so its lookups resolve against
		/// com/syrelin/core/SyreLin.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the class handle and managed type recorded in
		/// _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor. It wraps an existing Java SyreLin reference, which is how
		/// GetObject in Builder.Build produces a SyreLin. Being internal, it cannot be called from
		/// outside this assembly.
		/// </summary>
		internal SyreLin (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared by every static member. Static calls resolve against this class handle, so no
		/// SyreLin object is involved in them.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/core/SyreLin", typeof (global::Com.Syrelin.Core.SyreLin));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin']/method[@name='isSdkInitialised' and count(parameter)=0]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		public unsafe static bool IsSdkInitialised {
			// Static isSdkInitialised()Z is called on the class with no arguments. It is marked
			// Obsolete, so reads compile with a warning.
			[global::Android.Runtime.Register ("isSdkInitialised", "()Z", "")]
			get {
				const string __id = "isSdkInitialised.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin']/method[@name='initialise' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.SyreLin']]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("initialise", "(Lcom/syrelin/core/SyreLin;)V", "")]
		public unsafe static void Initialise (global::Com.Syrelin.Core.SyreLin? syreLin)
		{
			// Static call with no receiver. A null syreLin reaches Java as a null reference, with
			// no check made here.
			const string __id = "initialise.(Lcom/syrelin/core/SyreLin;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (syreLin);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin']/method[@name='initialiseDefaultInstance' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.SyreLin']]"
		[global::Android.Runtime.Register ("initialiseDefaultInstance", "(Lcom/syrelin/core/SyreLin;)V", "")]
		public unsafe static void InitialiseDefaultInstance (global::Com.Syrelin.Core.SyreLin? syreLin)
		{
			// Same JNI shape as Initialise but a different Java method. The overload below adds an
			// SdkState.
			const string __id = "initialiseDefaultInstance.(Lcom/syrelin/core/SyreLin;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (syreLin);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin']/method[@name='initialiseDefaultInstance' and count(parameter)=2 and parameter[1][@type='com.syrelin.core.SyreLin'] and parameter[2][@type='com.syrelin.core.model.SdkState']]"
		[global::Android.Runtime.Register ("initialiseDefaultInstance", "(Lcom/syrelin/core/SyreLin;Lcom/syrelin/core/model/SdkState;)V", "")]
		public unsafe static void InitialiseDefaultInstance (global::Com.Syrelin.Core.SyreLin? syreLin, global::Com.Syrelin.Core.Model.SdkState? sdkState)
		{
			// The SdkState handle goes in the second slot, matching the order in the signature.
			const string __id = "initialiseDefaultInstance.(Lcom/syrelin/core/SyreLin;Lcom/syrelin/core/model/SdkState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
				__args [1] = new JniArgumentValue ((sdkState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkState).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (syreLin);
				global::System.GC.KeepAlive (sdkState);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin']/method[@name='initialiseInstance' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.SyreLin']]"
		[global::Android.Runtime.Register ("initialiseInstance", "(Lcom/syrelin/core/SyreLin;)V", "")]
		public unsafe static void InitialiseInstance (global::Com.Syrelin.Core.SyreLin? syreLin)
		{
			// Static counterpart of Companion.InitialiseInstance with the same key, resolved
			// against SyreLin's class instead.
			const string __id = "initialiseInstance.(Lcom/syrelin/core/SyreLin;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (syreLin);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin']/method[@name='initialiseInstance' and count(parameter)=2 and parameter[1][@type='com.syrelin.core.SyreLin'] and parameter[2][@type='com.syrelin.core.model.SdkState']]"
		[global::Android.Runtime.Register ("initialiseInstance", "(Lcom/syrelin/core/SyreLin;Lcom/syrelin/core/model/SdkState;)V", "")]
		public unsafe static void InitialiseInstance (global::Com.Syrelin.Core.SyreLin? syreLin, global::Com.Syrelin.Core.Model.SdkState? sdkState)
		{
			// Two-argument static form. Both wrappers are kept alive in the finally until Java
			// returns.
			const string __id = "initialiseInstance.(Lcom/syrelin/core/SyreLin;Lcom/syrelin/core/model/SdkState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((syreLin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) syreLin).Handle);
				__args [1] = new JniArgumentValue ((sdkState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkState).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::System.GC.KeepAlive (syreLin);
				global::System.GC.KeepAlive (sdkState);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core']/class[@name='SyreLin']/method[@name='isSdkInitialised' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::System.ObsoleteAttribute (@"deprecated")]
		[global::Android.Runtime.Register ("isSdkInitialised", "(Ljava/lang/String;)Z", "")]
		public unsafe static bool InvokeIsSdkInitialised (string? appId)
		{
			// Named with Invoke because IsSdkInitialised is already a property of this class, and
			// C# does not allow a method of the same name.
			const string __id = "isSdkInitialised.(Ljava/lang/String;)Z";
			// The local string reference is made before the try, so the finally can delete it once
			// the boolean has come back or the call has thrown.
			var native_appId = JNIEnv.NewString (appId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_appId);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_appId);
			}
		}

	}
}
