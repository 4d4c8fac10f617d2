/*
 * Wraps a Java object that holds an AccountMeta, a RegistrationType, a RegistrationState and a
 * RegistrationResult, so managed code can build and read it through JNI. The public constructor
 * packs the handles of the four wrappers into a JNI argument block and asks the Java side to
 * create the object. From then on the managed instance owns a reference to that object. The
 * getters and the componentN methods each call a fixed Java method on the object without virtual
 * dispatch and wrap the reference it returns; Copy does the same with four arguments. All members
 * share the one static _members table, which caches the Java class and its method IDs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model.User.Registration {

	/// <summary>
	/// Maps this sealed type to the named Java class. DoNotGenerateAcw stops the build from
	/// emitting a Java callable wrapper, because the Java class already exists and is bound here,
	/// not extended.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/syrelin/core/model/user/registration/RegistrationData", DoNotGenerateAcw=true)]
	public sealed class RegistrationData : global::Java.Lang.Object {
		/// <summary>
		/// Gives the JNI handle of the Java class, read from the shared member table, to code that
		/// needs the raw class reference. The new modifier hides the base class's own class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's member table, so calls made through base-class code
		/// resolve against this Java class rather than java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java instance that already exists, for example when
		/// GetObject turns a returned reference into a RegistrationData. transfer says whether this
		/// peer takes over the given reference or leaves it with the caller.
		/// </summary>
		internal RegistrationData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class this binding corresponds to, taken from the same cached peer
			// type as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass: the managed type registered with _members,
			// which here is RegistrationData itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once per type from the Java class name and the managed type. Every method ID and
		/// field lookup below goes through it, so the name string must match the Java class exactly
		/// or every call fails to resolve.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/syrelin/core/model/user/registration/RegistrationData", typeof (RegistrationData));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/constructor[@name='RegistrationData' and count(parameter)=4 and parameter[1][@type='com.syrelin.core.model.AccountMeta'] and parameter[2][@type='com.syrelin.core.model.user.registration.RegistrationType'] and parameter[3][@type='com.syrelin.core.model.user.registration.RegistrationState'] and parameter[4][@type='com.syrelin.core.model.user.registration.RegistrationResult']]"
		[Register (".ctor", "(Lcom/syrelin/core/model/AccountMeta;Lcom/syrelin/core/model/user/registration/RegistrationType;Lcom/syrelin/core/model/user/registration/RegistrationState;Lcom/syrelin/core/model/user/registration/RegistrationResult;)V", "")]
		public unsafe RegistrationData (global::Com.Syrelin.Core.Model.AccountMeta accountMeta, global::Com.Syrelin.Core.Model.User.Registration.RegistrationType type, global::Com.Syrelin.Core.Model.User.Registration.RegistrationState state, global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult result) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given a zero handle, so a nonzero Handle here means the
			// peer is already attached to a Java object. This happens when the Java side activates
			// this managed instance, and creating a second Java object would not match it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The four argument slots live on the stack and disappear when the constructor
				// returns, so they are valid only for the two create calls below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null managed argument is passed to Java as a null reference (IntPtr.Zero)
				// instead of failing on the managed side. Whether null is accepted is up to the
				// Java constructor.
				__args [0] = new JniArgumentValue ((accountMeta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accountMeta).Handle);
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [2] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				__args [3] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// StartCreateInstance creates the Java object from the signature and arguments.
				// SetHandle then turns the returned local reference into one owned by this peer,
				// and FinishCreateInstance completes construction. Swapping these steps would
				// leave the peer without a handle while the object is being finished.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/core/model/AccountMeta;Lcom/syrelin/core/model/user/registration/RegistrationType;Lcom/syrelin/core/model/user/registration/RegistrationState;Lcom/syrelin/core/model/user/registration/RegistrationResult;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/core/model/AccountMeta;Lcom/syrelin/core/model/user/registration/RegistrationType;Lcom/syrelin/core/model/user/registration/RegistrationState;Lcom/syrelin/core/model/user/registration/RegistrationResult;)V", this, __args);
			} finally {
				// Keeps the argument wrappers reachable until the JNI calls have used their
				// handles, so a garbage collection during construction cannot release a Java
				// object that is still being passed. Running in finally covers the throwing path
				// too.
				GC.KeepAlive (accountMeta);
				GC.KeepAlive (type);
				GC.KeepAlive (state);
				GC.KeepAlive (result);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/method[@name='getAccountMeta' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Core.Model.AccountMeta AccountMeta {
			[Register ("getAccountMeta", "()Lcom/syrelin/core/model/AccountMeta;", "")]
			get {
				const string __id = "getAccountMeta.()Lcom/syrelin/core/model/AccountMeta;";
				// The id string pairs the Java method name with its signature, which is used to
				// look up and cache the method ID. The nonvirtual call runs this class's getter.
				// GetObject takes ownership of the returned local reference and gives null when
				// Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AccountMeta> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/method[@name='getResult' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult Result {
			[Register ("getResult", "()Lcom/syrelin/core/model/user/registration/RegistrationResult;", "")]
			get {
				const string __id = "getResult.()Lcom/syrelin/core/model/user/registration/RegistrationResult;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/method[@name='getState' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationState State {
			[Register ("getState", "()Lcom/syrelin/core/model/user/registration/RegistrationState;", "")]
			get {
				const string __id = "getState.()Lcom/syrelin/core/model/user/registration/RegistrationState;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationState> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/method[@name='getType' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationType Type {
			[Register ("getType", "()Lcom/syrelin/core/model/user/registration/RegistrationType;", "")]
			get {
				const string __id = "getType.()Lcom/syrelin/core/model/user/registration/RegistrationType;";
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/syrelin/core/model/AccountMeta;", "")]
		public unsafe global::Com.Syrelin.Core.Model.AccountMeta Component1 ()
		{
			const string __id = "component1.()Lcom/syrelin/core/model/AccountMeta;";
			// Returns the same type as the first constructor parameter, using the same nonvirtual
			// call and wrapping as the AccountMeta property, but through the Java method
			// component1.
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AccountMeta> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lcom/syrelin/core/model/user/registration/RegistrationType;", "")]
		public unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationType Component2 ()
		{
			const string __id = "component2.()Lcom/syrelin/core/model/user/registration/RegistrationType;";
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Lcom/syrelin/core/model/user/registration/RegistrationState;", "")]
		public unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationState Component3 ()
		{
			const string __id = "component3.()Lcom/syrelin/core/model/user/registration/RegistrationState;";
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationState> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Lcom/syrelin/core/model/user/registration/RegistrationResult;", "")]
		public unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult Component4 ()
		{
			const string __id = "component4.()Lcom/syrelin/core/model/user/registration/RegistrationResult;";
			return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model.user.registration']/class[@name='RegistrationData']/method[@name='copy' and count(parameter)=4 and parameter[1][@type='com.syrelin.core.model.AccountMeta'] and parameter[2][@type='com.syrelin.core.model.user.registration.RegistrationType'] and parameter[3][@type='com.syrelin.core.model.user.registration.RegistrationState'] and parameter[4][@type='com.syrelin.core.model.user.registration.RegistrationResult']]"
		[Register ("copy", "(Lcom/syrelin/core/model/AccountMeta;Lcom/syrelin/core/model/user/registration/RegistrationType;Lcom/syrelin/core/model/user/registration/RegistrationState;Lcom/syrelin/core/model/user/registration/RegistrationResult;)Lcom/syrelin/core/model/user/registration/RegistrationData;", "")]
		public unsafe global::Com.Syrelin.Core.Model.User.Registration.RegistrationData Copy (global::Com.Syrelin.Core.Model.AccountMeta accountMeta, global::Com.Syrelin.Core.Model.User.Registration.RegistrationType type, global::Com.Syrelin.Core.Model.User.Registration.RegistrationState state, global::Com.Syrelin.Core.Model.User.Registration.RegistrationResult result)
		{
			const string __id = "copy.(Lcom/syrelin/core/model/AccountMeta;Lcom/syrelin/core/model/user/registration/RegistrationType;Lcom/syrelin/core/model/user/registration/RegistrationState;Lcom/syrelin/core/model/user/registration/RegistrationResult;)Lcom/syrelin/core/model/user/registration/RegistrationData;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((accountMeta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accountMeta).Handle);
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [2] = new JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				__args [3] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// Calls the Java copy method on this instance with the four handles, passing null
				// ones as Java null, and wraps whatever object copy returns as a RegistrationData.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.User.Registration.RegistrationData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// As in the constructor, the wrappers stay alive until copy has returned.
				GC.KeepAlive (accountMeta);
				GC.KeepAlive (type);
				GC.KeepAlive (state);
				GC.KeepAlive (result);
			}
		}

	}
}
