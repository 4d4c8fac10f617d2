/*
 * Wraps a sealed Java campaign object: a constructor builds it from two strings, a long and two
 * object references, and the accessors read the type, status, deletion time, meta and state, with
 * setters for status and state only. Each accessor calls the matching Java getter or setter
 * through the shared _members table on every use, so the Java object is the only place values
 * live. Strings cross as Java string local references that are made just before each call and
 * deleted right after it.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model.Meta {
	/// <summary>
	/// The class is sealed and its accessors invoke the Java methods nonvirtually, so each call
	/// reaches this class's own Java implementation.
	/// </summary>
	[Register ("com/syrelin/inapp/internal/model/meta/InAppCampaign", DoNotGenerateAcw=true)]
	public sealed class InAppCampaign : global::Java.Lang.Object {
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
		/// Internal, so only the runtime and this assembly can wrap an existing Java reference with
		/// it.
		/// </summary>
		internal InAppCampaign (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;JLcom/syrelin/inapp/internal/model/meta/CampaignMeta;Lcom/syrelin/inapp/internal/model/meta/CampaignState;)V", "")]
		public unsafe InAppCampaign (string? campaignType, string? status, long deletionTime, global::Com.Syrelin.Inapp.Internal.Model.Meta.CampaignMeta? campaignMeta, global::Com.Syrelin.Inapp.Internal.Model.Meta.CampaignState? campaignState)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Set when the Java object already exists and this peer is being attached to it; no
			// new Java object may be created then.
			if (Handle != IntPtr.Zero)
				return;

			// NewString turns each managed string into a Java string local reference, a null
			// string giving a null reference. Both are made before the try so the finally can
			// delete them whether construction succeeds or throws.
			IntPtr native_campaignType = JNIEnv.NewString (campaignType);
			IntPtr native_status = JNIEnv.NewString (status);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_campaignType);
				__args [1] = new JniArgumentValue (native_status);
				// deletionTime travels as a Java long, the J in the signature; argument order must
				// match the signature exactly, strings first, then the long, then the two objects.
				__args [2] = new JniArgumentValue (deletionTime);
				__args [3] = new JniArgumentValue ((campaignMeta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignMeta).Handle);
				__args [4] = new JniArgumentValue ((campaignState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignState).Handle);
				// The handle is bound between StartCreateInstance and FinishCreateInstance, so the
				// Java constructor runs on an object that already has this peer; TransferLocalRef
				// hands the local reference to the peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;JLcom/syrelin/inapp/internal/model/meta/CampaignMeta;Lcom/syrelin/inapp/internal/model/meta/CampaignState;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;JLcom/syrelin/inapp/internal/model/meta/CampaignMeta;Lcom/syrelin/inapp/internal/model/meta/CampaignState;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignType);
				JNIEnv.DeleteLocalRef (native_status);
				// Keeps the meta and state wrappers alive until the Java constructor has returned,
				// since only their raw handles were passed.
				GC.KeepAlive (campaignMeta);
				GC.KeepAlive (campaignState);
			}
		}

		/// <summary>
		/// Static and shared by every instance; each accessor below looks its Java method up here
		/// by its name-and-signature string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/meta/InAppCampaign", typeof (InAppCampaign));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.meta']/class[@name='InAppCampaign']/method[@name='getCampaignMeta' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Inapp.Internal.Model.Meta.CampaignMeta CampaignMeta {
			[Register ("getCampaignMeta", "()Lcom/syrelin/inapp/internal/model/meta/CampaignMeta;", "")]
			get {
				const string __id = "getCampaignMeta.()Lcom/syrelin/inapp/internal/model/meta/CampaignMeta;";
				// Java returns a local reference, which GetObject wraps and takes ownership of.
				// Nothing is cached on the managed side, so each read calls the Java getter again.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Meta.CampaignMeta> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.meta']/class[@name='InAppCampaign']/method[@name='getCampaignState' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Inapp.Internal.Model.Meta.CampaignState CampaignState {
			[Register ("getCampaignState", "()Lcom/syrelin/inapp/internal/model/meta/CampaignState;", "")]
			get {
				const string __id = "getCampaignState.()Lcom/syrelin/inapp/internal/model/meta/CampaignState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Meta.CampaignState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCampaignState", "(Lcom/syrelin/inapp/internal/model/meta/CampaignState;)V", "")]
			set {
				const string __id = "setCampaignState.(Lcom/syrelin/inapp/internal/model/meta/CampaignState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed to Java as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.meta']/class[@name='InAppCampaign']/method[@name='getCampaignType' and count(parameter)=0]"
		public unsafe string? CampaignType {
			[Register ("getCampaignType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCampaignType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString builds a managed string and releases the local reference; a null Java
				// string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.meta']/class[@name='InAppCampaign']/method[@name='getDeletionTime' and count(parameter)=0]"
		public unsafe long DeletionTime {
			[Register ("getDeletionTime", "()J", "")]
			get {
				const string __id = "getDeletionTime.()J";
				// A primitive long comes back directly, so there is no reference to release.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model.meta']/class[@name='InAppCampaign']/method[@name='getStatus' and count(parameter)=0]"
		public unsafe string? Status {
			[Register ("getStatus", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getStatus.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setStatus", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setStatus.(Ljava/lang/String;)V";
				// The Java string is a local reference; the finally deletes it even if the Java
				// setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
