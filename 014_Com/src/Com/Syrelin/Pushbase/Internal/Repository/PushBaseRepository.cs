/*
 * Exposes a Java-side store of push campaign data and settings to managed code through the
 * ILocalRepository interface. Every member forwards to the Java method of the same name through
 * _members using abstract invocation, so the call runs on the Java object's own runtime type.
 * Strings cross as temporary local references that are deleted in finally blocks. Wrapped objects
 * are kept alive until the call ends, and primitives are copied straight into the argument array.
 * The only constructor is internal, so instances exist only by wrapping a Java reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Pushbase.Internal.Repository
{
	/// <summary>
	/// Besides ILocalRepository, the interface list restates IJavaObject, IDisposable and
	/// IJavaPeerable, which Java.Lang.Object already provides.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/pushbase/internal/repository/PushBaseRepository", DoNotGenerateAcw=true)]
	public sealed class PushBaseRepository : global::Java.Lang.Object, global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository, global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{
		internal static new System.IntPtr class_ref
		{
			get
			{
				return PushBaseRepository._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return PushBaseRepository._members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass
		{
			get
			{
				return PushBaseRepository._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type? ThresholdType
		{
			get
			{
				return PushBaseRepository._members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Sole constructor: wraps a repository object that lives on the Java side, under the given
		/// ownership rule.
		/// </summary>
		internal PushBaseRepository(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Each read makes a new JNI call; nothing is stored on the managed side between reads.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Android.OS.Bundle> CampaignPayloadsForActiveCampaigns
		{
			[Android.Runtime.Register ("getCampaignPayloadsForActiveCampaigns", "()Ljava/util/List;", "")]
			get
			{
				const string __id = "getCampaignPayloadsForActiveCampaigns.()Ljava/util/List;";
				// Abstract invocation dispatches virtually, so whichever Java class backs this
				// object supplies the list.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The java.util.List handle is wrapped as a JavaList of Bundle, which takes over
				// the local reference.
				return global::Android.Runtime.JavaList<global::Android.OS.Bundle>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsSdkEnabled
		{
			[Android.Runtime.Register ("isSdkEnabled", "()Z", "")]
			get
			{
				const string __id = "isSdkEnabled.()Z";
				// The Java boolean result is converted to bool; no arguments are passed.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		public unsafe string LastShownCampaignId
		{
			[Android.Runtime.Register ("getLastShownCampaignId", "()Ljava/lang/String;", "")]
			get
			{
				const string __id = "getLastShownCampaignId.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString turns the Java string into a managed string and, under
				// TransferLocalRef, releases the local reference; a null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe int NotificationId
		{
			[Android.Runtime.Register ("getNotificationId", "()I", "")]
			get
			{
				const string __id = "getNotificationId.()I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		public unsafe int PushPermissionRequestCount
		{
			[Android.Runtime.Register ("getPushPermissionRequestCount", "()I", "")]
			get
			{
				const string __id = "getPushPermissionRequestCount.()I";
				// The count comes back as a Java int, so it is limited to the Int32 range.
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		[Android.Runtime.Register ("clearData", "()V", "")]
		public unsafe void ClearData ()
		{
			const string __id = "clearData.()V";
			// No arguments and no result; a Java exception thrown here surfaces as a managed
			// exception.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[Android.Runtime.Register ("doesCampaignExists", "(Ljava/lang/String;)Z", "")]
		public unsafe bool DoesCampaignExists (string? campaignId)
		{
			const string __id = "doesCampaignExists.(Ljava/lang/String;)Z";
			// NewString makes a Java string local reference that has to be deleted after the call;
			// the finally block does that even if Java throws.
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				// The answer comes from the Java side alone; no managed state is consulted.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		[Android.Runtime.Register ("getCampaignPayloadForCampaignId", "(Ljava/lang/String;)Landroid/os/Bundle;", "")]
		public unsafe global::Android.OS.Bundle? GetCampaignPayloadForCampaignId (string? campaignId)
		{
			const string __id = "getCampaignPayloadForCampaignId.(Ljava/lang/String;)Landroid/os/Bundle;";
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The Bundle wrapper takes over the returned local reference; a null result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		[Android.Runtime.Register ("getTemplatePayload", "(Ljava/lang/String;)Lcom/syrelin/pushbase/model/NotificationPayload;", "")]
		public unsafe global::Com.Syrelin.Pushbase.Model.NotificationPayload? GetTemplatePayload (string? campaignId)
		{
			const string __id = "getTemplatePayload.(Ljava/lang/String;)Lcom/syrelin/pushbase/model/NotificationPayload;";
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Same pattern as GetCampaignPayloadForCampaignId, with the Java result wrapped as
				// a NotificationPayload.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Model.NotificationPayload> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		[Android.Runtime.Register ("storeCampaign", "(Lcom/syrelin/pushbase/model/NotificationPayload;)J", "")]
		public unsafe long StoreCampaign (global::Com.Syrelin.Pushbase.Model.NotificationPayload? campaignPayload)
		{
			const string __id = "storeCampaign.(Lcom/syrelin/pushbase/model/NotificationPayload;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the payload's handle is passed, so GC.KeepAlive in the finally block holds
				// the wrapper until Java has returned.
				__args [0] = new JniArgumentValue ((campaignPayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignPayload).Handle);
				// The Java method's long result is read through the Int64 call and returned
				// unchanged.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
			} finally {
				GC.KeepAlive (campaignPayload);
			}
		}

		[Android.Runtime.Register ("storeCampaignId", "(Ljava/lang/String;)J", "")]
		public unsafe long StoreCampaignId (string? campaignId)
		{
			const string __id = "storeCampaignId.(Ljava/lang/String;)J";
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				// Same string handling as DoesCampaignExists, with a Java long returned as the
				// result.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		[Android.Runtime.Register ("storeLastShownCampaignId", "(Ljava/lang/String;)V", "")]
		public unsafe void StoreLastShownCampaignId (string? campaignId)
		{
			const string __id = "storeLastShownCampaignId.(Ljava/lang/String;)V";
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				// Void call; the temporary string reference is still freed in finally.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		[Android.Runtime.Register ("storeLogStatus", "(Z)V", "")]
		public unsafe void StoreLogStatus (bool status)
		{
			const string __id = "storeLogStatus.(Z)V";
			// A primitive argument is copied into the stack array, so no reference cleanup or
			// KeepAlive is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (status);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Android.Runtime.Register ("storeNotificationId", "(I)V", "")]
		public unsafe void StoreNotificationId (int id)
		{
			const string __id = "storeNotificationId.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The id travels as a Java int, the same type that NotificationId reads back.
			__args [0] = new JniArgumentValue (id);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[Android.Runtime.Register ("storeRepostCampaignPayload", "(Lcom/syrelin/pushbase/model/NotificationPayload;J)J", "")]
		public unsafe long StoreRepostCampaignPayload (global::Com.Syrelin.Pushbase.Model.NotificationPayload? notificationPayload, long expiryTime)
		{
			const string __id = "storeRepostCampaignPayload.(Lcom/syrelin/pushbase/model/NotificationPayload;J)J";
			try {
				// Two slots in JNI signature order: the payload handle first, then expiryTime as a
				// Java long.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((notificationPayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationPayload).Handle);
				__args [1] = new JniArgumentValue (expiryTime);
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
			} finally {
				GC.KeepAlive (notificationPayload);
			}
		}

		[Android.Runtime.Register ("updateNotificationClick", "(Landroid/os/Bundle;)I", "")]
		public unsafe int UpdateNotificationClick (global::Android.OS.Bundle? pushPayload)
		{
			const string __id = "updateNotificationClick.(Landroid/os/Bundle;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Bundle is sent as a Java null, and the int result is passed back as Java
				// returns it.
				__args [0] = new JniArgumentValue ((pushPayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushPayload).Handle);
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				GC.KeepAlive (pushPayload);
			}
		}

		[Android.Runtime.Register ("updatePushPermissionRequestCount", "(I)V", "")]
		public unsafe void UpdatePushPermissionRequestCount (int count)
		{
			const string __id = "updatePushPermissionRequestCount.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The count travels as a Java int, the same type that PushPermissionRequestCount reads
			// back.
			__args [0] = new JniArgumentValue (count);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Member table for the Java class; the method IDs for the id strings above are looked up
		/// and kept here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/pushbase/internal/repository/PushBaseRepository", typeof (global::Com.Syrelin.Pushbase.Internal.Repository.PushBaseRepository));
	}
}
