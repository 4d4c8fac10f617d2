/*
 * Wraps a non-sealed Java class that holds an AccountMeta; LogoutData extends it. One constructor
 * builds a BaseData from an AccountMeta and another builds one from an existing BaseData. Both
 * create the Java object with the same start, bind, finish sequence on the static _members cache.
 * The AccountMeta property reads the value back through a JNI call on each access. A protected
 * handle constructor lets subclasses and the runtime wrap Java instances that already exist.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='BaseData']"
	[global::Android.Runtime.Register ("com/syrelin/core/model/BaseData", DoNotGenerateAcw=true)]
	public partial class BaseData : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle for BaseData. It hides the base Java.Lang.Object member so that lookups
		/// made through this class use the right Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns BaseData's own member cache. LogoutData overrides this again with its own cache.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Identifies BaseData's Java class and managed type to the runtime, which uses them to
		/// decide how calls on subclass instances are dispatched.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private member", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Conditional code generation.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Static and shared by every BaseData instance. The class name here must agree with the
		/// Register attribute on the type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/model/BaseData", typeof (BaseData));

		/// <summary>
		/// Protected rather than internal, so that subclasses such as LogoutData can chain to it
		/// when they wrap a Java reference.
		/// </summary>
		protected BaseData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='BaseData']/constructor"
		[Register (".ctor", "(Lcom/syrelin/core/model/AccountMeta;)V", "")]
		public unsafe BaseData (global::Com.Syrelin.Core.Model.AccountMeta accountMeta) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already backs this instance, for example
			// when the runtime wraps one created on the Java side. Returning here avoids creating
			// a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null accountMeta is passed to Java as null; what happens next depends on the
				// Java constructor.
				__args [0] = new JniArgumentValue ((accountMeta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accountMeta).Handle);
				// Passing GetType() means the runtime type is used, so a managed subclass gets an
				// instance of its own Java class rather than a plain BaseData.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/core/model/AccountMeta;)V", GetType (), __args);
				// The handle must be bound before FinishCreateInstance, which runs the Java
				// constructor on this very object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/core/model/AccountMeta;)V", this, __args);
			} finally {
				// Keeps the argument's wrapper reachable until the JNI calls return, so its handle
				// is not released while Java still uses it.
				global::System.GC.KeepAlive (accountMeta);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='BaseData']/constructor"
		[Register (".ctor", "(Lcom/syrelin/core/model/BaseData;)V", "")]
		public unsafe BaseData (global::Com.Syrelin.Core.Model.BaseData baseData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard and sequence as the AccountMeta constructor. Only the signature differs,
			// and it selects which Java constructor runs.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null baseData is likewise passed to Java as null.
				__args [0] = new JniArgumentValue ((baseData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseData).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/core/model/BaseData;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/core/model/BaseData;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (baseData);
			}
		}

		public unsafe global::Com.Syrelin.Core.Model.AccountMeta? AccountMeta {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.model']/class[@name='BaseData']/method[@name='getAccountMeta' and count(parameter)=0]"
			[Register ("getAccountMeta", "()Lcom/syrelin/core/model/AccountMeta;", "")]
			get {
				const string __id = "getAccountMeta.()Lcom/syrelin/core/model/AccountMeta;";
				try {
					// A nonvirtual call, so BaseData's getAccountMeta runs even on a subclass
					// instance that overrides it in Java. A Java null becomes a null AccountMeta,
					// and each read makes a fresh JNI call.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Model.AccountMeta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
