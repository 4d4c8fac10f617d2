/*
 * Wraps a Java object that pairs an AccountMeta with a unique id string, and lets managed code
 * create, read and copy it over JNI. The constructor and Copy turn the id into a temporary Java
 * string, pass it along with the AccountMeta handle, and delete the string afterwards. The getters
 * and component methods call fixed Java methods nonvirtually and convert the results back, the
 * string ones through JNIEnv.GetString. All members resolve through the static _members table for
 * the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model.User.Registration {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/model/user/registration/UserInformation", DoNotGenerateAcw=true)]
	public sealed class UserInformation : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		internal UserInformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/model/user/registration/UserInformation", typeof (UserInformation));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='UserInformation']/constructor[@name='UserInformation' and count(parameter)=2 and parameter[1][@type='com.syrelin.core.model.AccountMeta'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/syrelin/core/model/AccountMeta;Ljava/lang/String;)V", "")]
		public unsafe UserInformation (global::Com.Syrelin.Core.Model.AccountMeta accountMeta, string uniqueId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle after the zero-handle base call means the Java object already
			// exists and this peer is being attached to it, so nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// Created before the try, so the finally block deletes only a reference that exists. A
			// null uniqueId becomes a Java null reference.
			IntPtr native_uniqueId = JNIEnv.NewString (uniqueId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((accountMeta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accountMeta).Handle);
				// The slot order must match the constructor signature: AccountMeta first, then the
				// String.
				__args [1] = new JniArgumentValue (native_uniqueId);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/core/model/AccountMeta;Ljava/lang/String;)V", GetType (), __args);
				// Between start and finish, the peer takes ownership of the new object's local
				// reference, so the handle is set before construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/core/model/AccountMeta;Ljava/lang/String;)V", this, __args);
			} finally {
				// The temporary string is freed, and the AccountMeta wrapper kept alive, until
				// after the JNI calls, on both normal and exceptional exit.
				JNIEnv.DeleteLocalRef (native_uniqueId);
				GC.KeepAlive (accountMeta);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='UserInformation']/method[@name='getAccountMeta' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Core.Model.AccountMeta AccountMeta {
			[Register ("getAccountMeta", "()Lcom/syrelin/core/model/AccountMeta;", "")]
			get {
				const string __id = "getAccountMeta.()Lcom/syrelin/core/model/AccountMeta;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AccountMeta> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='UserInformation']/method[@name='getUniqueId' and count(parameter)=0]"
		public unsafe string UniqueId {
			[Register ("getUniqueId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUniqueId.()Ljava/lang/String;";
				// GetString copies the Java string into a .NET string and releases the returned
				// local reference; a Java null gives a null string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='UserInformation']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/syrelin/core/model/AccountMeta;", "")]
		public unsafe global::Com.Syrelin.Core.Model.AccountMeta Component1 ()
		{
			const string __id = "component1.()Lcom/syrelin/core/model/AccountMeta;";
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AccountMeta> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='UserInformation']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Ljava/lang/String;", "")]
		public unsafe string Component2 ()
		{
			const string __id = "component2.()Ljava/lang/String;";
			// Like UniqueId, this converts a String-typed result, but it is fetched through the
			// Java method component2.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='UserInformation']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='com.syrelin.core.model.AccountMeta'] and parameter[2][@type='java.lang.String']]"
		[Register ("copy", "(Lcom/syrelin/core/model/AccountMeta;Ljava/lang/String;)Lcom/syrelin/core/model/user/registration/UserInformation;", "")]
		public unsafe global::Com.Syrelin.Core.Model.User.Registration.UserInformation Copy (global::Com.Syrelin.Core.Model.AccountMeta accountMeta, string uniqueId)
		{
			const string __id = "copy.(Lcom/syrelin/core/model/AccountMeta;Ljava/lang/String;)Lcom/syrelin/core/model/user/registration/UserInformation;";
			IntPtr native_uniqueId = JNIEnv.NewString (uniqueId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((accountMeta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accountMeta).Handle);
				__args [1] = new JniArgumentValue (native_uniqueId);
				// Calls copy nonvirtually on this object with the given AccountMeta handle and id
				// string, and GetObject wraps the returned UserInformation reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.UserInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_uniqueId);
				// Mirrors the constructor: the string reference is deleted and accountMeta is kept
				// reachable until copy has returned.
				GC.KeepAlive (accountMeta);
			}
		}

	}
}
