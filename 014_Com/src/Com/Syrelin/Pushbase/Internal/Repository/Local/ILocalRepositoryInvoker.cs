/*
 * Lets managed code call a Java object that implements the Java LocalRepository interface, and
 * lets Java call into a managed ILocalRepository implementation. Each interface member has two
 * halves. One is a managed member that looks up a JNI method ID on the instance's class the first
 * time it runs and then invokes it with marshaled arguments. The other is a static n_ callback
 * with a getter that caches a delegate for it, so a Java call is routed to the managed object
 * behind the incoming handle. The constructor checks the handle against the interface and keeps a
 * global reference to the instance's runtime class, which every method ID lookup uses and Dispose
 * releases. String arguments become new local references that are deleted right after the call,
 * and returned objects are taken with TransferLocalRef so the wrapper owns and releases them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using Android.Runtime;

namespace Com.Syrelin.Pushbase.Internal.Repository.Local {
	/// <summary>
	/// Registers this wrapper under the Java interface's JNI name. DoNotGenerateAcw=true means no
	/// Java callable wrapper is produced for it, because it only wraps Java objects that already
	/// exist.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/syrelin/pushbase/internal/repository/local/LocalRepository", DoNotGenerateAcw=true)]
	internal class ILocalRepositoryInvoker : global::Java.Lang.Object, global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository {
		/// <summary>
		/// Peer members keyed on the interface's JNI name. Its resolved class backs both
		/// java_class_ref and the JniPeerMembers override.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/syrelin/pushbase/internal/repository/local/LocalRepository", typeof (ILocalRepositoryInvoker));

		/// <summary>
		/// Class handle of the interface itself, not of the concrete implementation. Within this
		/// type only Validate reads it, to test whether an incoming handle implements the
		/// interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete runtime class captured in the constructor instead of the interface
		/// class. After Dispose this is IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed type that the peer members were built for, which is this invoker type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped instance's own class, owned by this wrapper. A local
		/// reference would stop being valid once the constructor's JNI frame ends, and the id_
		/// lookups below need it long after that.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle through Java.Lang.Object.GetObject, reusing one
		/// that already exists or creating one. transfer says whether the caller's reference passes
		/// to the result.
		/// </summary>
		public static new ILocalRepository? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ILocalRepository> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument, so a handle of the wrong class throws
		/// InvalidCastException before the base object takes ownership of it. The message names the
		/// handle's actual Java class and the interface's dotted name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.syrelin.pushbase.internal.repository.local.LocalRepository"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base class releases the instance handle. Zeroing
		/// the field makes a second Dispose skip the delete, and it also makes ThresholdClass
		/// report zero from then on.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) runs first, and only a handle that passes reaches the base constructor,
		/// which sets Handle to the instance used in the body.
		/// </summary>
		public ILocalRepositoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference. It is promoted to a global reference and the
			// local one is deleted at once, so the constructor leaves no extra entry in the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cached for the Java-to-managed path. Each cb_ field starts null and is filled
		/// the first time its handler getter runs, then reused for every later request.
		/// </summary>
		static Delegate? cb_getCampaignPayloadsForActiveCampaigns;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that the runtime binds to the Java method.
		/// JNINativeWrapper.CreateDelegate wraps the static callback so exceptions are handled at
		/// the native boundary. No C# code in this type calls these getters by name, hence the
		/// unused-member warning suppression around them.
		/// </summary>
		static Delegate GetGetCampaignPayloadsForActiveCampaignsHandler ()
		{
			if (cb_getCampaignPayloadsForActiveCampaigns == null)
				cb_getCampaignPayloadsForActiveCampaigns = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCampaignPayloadsForActiveCampaigns);
			return cb_getCampaignPayloadsForActiveCampaigns;
		}

		/// <summary>
		/// Called from Java with the Java object as native__this. DoNotTransfer leaves that
		/// reference with the Java caller. The managed list is converted to a new local JNI handle,
		/// which becomes the Java method's return value.
		/// </summary>
		static IntPtr n_GetCampaignPayloadsForActiveCampaigns (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Android.OS.Bundle>.ToLocalJniHandle (__this.CampaignPayloadsForActiveCampaigns);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID. IntPtr.Zero means it has not been looked up
		/// yet, so GetMethodID runs at most once per instance for each member unless the lookup
		/// returns zero.
		/// </summary>
		IntPtr id_getCampaignPayloadsForActiveCampaigns;
		public global::System.Collections.Generic.IList<global::Android.OS.Bundle> CampaignPayloadsForActiveCampaigns {
			get {
				// The signature "()Ljava/util/List;" must match the Java method exactly, or
				// GetMethodID finds nothing.
				if (id_getCampaignPayloadsForActiveCampaigns == IntPtr.Zero)
					id_getCampaignPayloadsForActiveCampaigns = JNIEnv.GetMethodID (class_ref, "getCampaignPayloadsForActiveCampaigns", "()Ljava/util/List;");
				// The returned local reference is wrapped in a JavaList with TransferLocalRef, so
				// the wrapper takes over its release. Element reads on the list still go through
				// JNI to the Java list.
				return global::Android.Runtime.JavaList<global::Android.OS.Bundle>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCampaignPayloadsForActiveCampaigns), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_isSdkEnabled;
#pragma warning disable 0169
		static Delegate GetIsSdkEnabledHandler ()
		{
			if (cb_isSdkEnabled == null)
				cb_isSdkEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSdkEnabled);
			return cb_isSdkEnabled;
		}

		/// <summary>
		/// Booleans cross JNI as primitives, so no reference is created or released in either
		/// direction.
		/// </summary>
		static bool n_IsSdkEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSdkEnabled;
		}
#pragma warning restore 0169

		IntPtr id_isSdkEnabled;
		public bool IsSdkEnabled {
			get {
				if (id_isSdkEnabled == IntPtr.Zero)
					id_isSdkEnabled = JNIEnv.GetMethodID (class_ref, "isSdkEnabled", "()Z");
				// Uses the instance Handle and the ID resolved against class_ref. Java
				// implementations of the interface are therefore dispatched on the object's real
				// class.
				return JNIEnv.CallBooleanMethod (Handle, id_isSdkEnabled);
			}
		}

		static Delegate? cb_getLastShownCampaignId;
#pragma warning disable 0169
		static Delegate GetGetLastShownCampaignIdHandler ()
		{
			if (cb_getLastShownCampaignId == null)
				cb_getLastShownCampaignId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastShownCampaignId);
			return cb_getLastShownCampaignId;
		}

		/// <summary>
		/// The managed string is copied into a new Java string. Its local reference is returned to
		/// Java rather than deleted here, because the Java caller receives it as the result.
		/// </summary>
		static IntPtr n_GetLastShownCampaignId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LastShownCampaignId);
		}
#pragma warning restore 0169

		IntPtr id_getLastShownCampaignId;
		public string? LastShownCampaignId {
			get {
				if (id_getLastShownCampaignId == IntPtr.Zero)
					id_getLastShownCampaignId = JNIEnv.GetMethodID (class_ref, "getLastShownCampaignId", "()Ljava/lang/String;");
				// GetString with TransferLocalRef reads the Java string into a managed string and
				// takes ownership of the local reference the call returned, so nothing is left
				// behind.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLastShownCampaignId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getNotificationId;
#pragma warning disable 0169
		static Delegate GetGetNotificationIdHandler ()
		{
			if (cb_getNotificationId == null)
				cb_getNotificationId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNotificationId);
			return cb_getNotificationId;
		}

		/// <summary>
		/// Int results pass back to Java unchanged, with no conversion.
		/// </summary>
		static int n_GetNotificationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NotificationId;
		}
#pragma warning restore 0169

		IntPtr id_getNotificationId;
		public int NotificationId {
			get {
				if (id_getNotificationId == IntPtr.Zero)
					id_getNotificationId = JNIEnv.GetMethodID (class_ref, "getNotificationId", "()I");
				// "()I" selects the int-returning getter. The value returned is whatever the Java
				// implementation produces.
				return JNIEnv.CallIntMethod (Handle, id_getNotificationId);
			}
		}

		static Delegate? cb_getPushPermissionRequestCount;
#pragma warning disable 0169
		static Delegate GetGetPushPermissionRequestCountHandler ()
		{
			if (cb_getPushPermissionRequestCount == null)
				cb_getPushPermissionRequestCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPushPermissionRequestCount);
			return cb_getPushPermissionRequestCount;
		}

		/// <summary>
		/// Same primitive pattern as n_GetNotificationId, forwarding to the
		/// PushPermissionRequestCount getter of the managed object.
		/// </summary>
		static int n_GetPushPermissionRequestCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PushPermissionRequestCount;
		}
#pragma warning restore 0169

		IntPtr id_getPushPermissionRequestCount;
		public int PushPermissionRequestCount {
			get {
				if (id_getPushPermissionRequestCount == IntPtr.Zero)
					id_getPushPermissionRequestCount = JNIEnv.GetMethodID (class_ref, "getPushPermissionRequestCount", "()I");
				// Looks up the ID once per instance, then each read calls the Java getter again,
				// so the value is never cached on the managed side.
				return JNIEnv.CallIntMethod (Handle, id_getPushPermissionRequestCount);
			}
		}

		static Delegate? cb_clearData;
#pragma warning disable 0169
		static Delegate GetClearDataHandler ()
		{
			if (cb_clearData == null)
				cb_clearData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearData);
			return cb_clearData;
		}

		/// <summary>
		/// A void Java call maps to a managed call with no return value. Any exception thrown by
		/// the managed ClearData is handled by the wrapper delegate, not here.
		/// </summary>
		static void n_ClearData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearData ();
		}
#pragma warning restore 0169

		IntPtr id_clearData;
		public void ClearData ()
		{
			if (id_clearData == IntPtr.Zero)
				id_clearData = JNIEnv.GetMethodID (class_ref, "clearData", "()V");
			// Calls with no argument array because the signature "()V" takes no parameters.
			JNIEnv.CallVoidMethod (Handle, id_clearData);
		}

		static Delegate? cb_doesCampaignExists_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDoesCampaignExists_Ljava_lang_String_Handler ()
		{
			if (cb_doesCampaignExists_Ljava_lang_String_ == null)
				cb_doesCampaignExists_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DoesCampaignExists_Ljava_lang_String_);
			return cb_doesCampaignExists_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string argument is read with DoNotTransfer because the reference belongs to the
		/// calling Java frame and must not be deleted here.
		/// </summary>
		static bool n_DoesCampaignExists_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? campaignId = JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			return __this.DoesCampaignExists (campaignId);
		}
#pragma warning restore 0169

		IntPtr id_doesCampaignExists_Ljava_lang_String_;
		/// <summary>
		/// The steps run in a fixed order: resolve the ID, make a Java string, pack it, call, then
		/// delete the string's local reference. The reference must stay alive for the whole call.
		/// </summary>
		public unsafe bool DoesCampaignExists (string? campaignId)
		{
			if (id_doesCampaignExists_Ljava_lang_String_ == IntPtr.Zero)
				id_doesCampaignExists_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "doesCampaignExists", "(Ljava/lang/String;)Z");
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			// A one-slot argument array on the stack. Java reads it only during the call, so it
			// does not need to outlive this method.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_campaignId);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_doesCampaignExists_Ljava_lang_String_, __args);
			// Deleted only after the result is read. Skipping this would leave one local reference
			// per call alive in the current JNI frame.
			JNIEnv.DeleteLocalRef (native_campaignId);
			return __ret;
		}

		static Delegate? cb_getCampaignPayloadForCampaignId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetCampaignPayloadForCampaignId_Ljava_lang_String_Handler ()
		{
			if (cb_getCampaignPayloadForCampaignId_Ljava_lang_String_ == null)
				cb_getCampaignPayloadForCampaignId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCampaignPayloadForCampaignId_Ljava_lang_String_);
			return cb_getCampaignPayloadForCampaignId_Ljava_lang_String_;
		}

		static IntPtr n_GetCampaignPayloadForCampaignId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? campaignId = JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			// The managed Bundle's handle is turned into a new local reference for Java to receive
			// as the return value.
			return JNIEnv.ToLocalJniHandle (__this.GetCampaignPayloadForCampaignId (campaignId));
		}
#pragma warning restore 0169

		IntPtr id_getCampaignPayloadForCampaignId_Ljava_lang_String_;
		/// <summary>
		/// Same string-marshaling steps as DoesCampaignExists. The result here is an object instead
		/// of a boolean.
		/// </summary>
		public unsafe global::Android.OS.Bundle GetCampaignPayloadForCampaignId (string? campaignId)
		{
			if (id_getCampaignPayloadForCampaignId_Ljava_lang_String_ == IntPtr.Zero)
				id_getCampaignPayloadForCampaignId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getCampaignPayloadForCampaignId", "(Ljava/lang/String;)Landroid/os/Bundle;");
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_campaignId);
			// GetObject with TransferLocalRef wraps the returned local reference as a managed
			// Bundle that owns it.
			global::Android.OS.Bundle __ret = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod (Handle, id_getCampaignPayloadForCampaignId_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			// The argument string is released after the result has been wrapped, so the order of
			// the two steps does not affect the returned Bundle.
			JNIEnv.DeleteLocalRef (native_campaignId);
			return __ret;
		}

		static Delegate? cb_getTemplatePayload_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetTemplatePayload_Ljava_lang_String_Handler ()
		{
			if (cb_getTemplatePayload_Ljava_lang_String_ == null)
				cb_getTemplatePayload_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTemplatePayload_Ljava_lang_String_);
			return cb_getTemplatePayload_Ljava_lang_String_;
		}

		static IntPtr n_GetTemplatePayload_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? campaignId = JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			// Returns the managed payload's handle as a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.GetTemplatePayload (campaignId));
		}
#pragma warning restore 0169

		IntPtr id_getTemplatePayload_Ljava_lang_String_;
		public unsafe global::Com.Syrelin.Pushbase.Model.NotificationPayload? GetTemplatePayload (string? campaignId)
		{
			if (id_getTemplatePayload_Ljava_lang_String_ == IntPtr.Zero)
				id_getTemplatePayload_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getTemplatePayload", "(Ljava/lang/String;)Lcom/syrelin/pushbase/model/NotificationPayload;");
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_campaignId);
			// The returned local reference is wrapped as a NotificationPayload with
			// TransferLocalRef, and then the campaign ID string is released on the next line.
			global::Com.Syrelin.Pushbase.Model.NotificationPayload __ret = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Model.NotificationPayload> (JNIEnv.CallObjectMethod (Handle, id_getTemplatePayload_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_campaignId);
			return __ret;
		}

		static Delegate? cb_storeCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_;
#pragma warning disable 0169
		static Delegate GetStoreCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_Handler ()
		{
			if (cb_storeCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_ == null)
				cb_storeCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_J) n_StoreCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_);
			return cb_storeCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_;
		}

		static long n_StoreCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignPayload)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The payload argument is wrapped with DoNotTransfer, so the managed view does not
			// take over the Java caller's reference.
			global::Com.Syrelin.Pushbase.Model.NotificationPayload? campaignPayload = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Model.NotificationPayload> (native_campaignPayload, JniHandleOwnership.DoNotTransfer);
			return __this.StoreCampaign (campaignPayload);
		}
#pragma warning restore 0169

		IntPtr id_storeCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_;
		/// <summary>
		/// Object arguments pass their existing handle, so no local reference is created and,
		/// unlike the string overloads, nothing is deleted afterward.
		/// </summary>
		public unsafe long StoreCampaign (global::Com.Syrelin.Pushbase.Model.NotificationPayload? campaignPayload)
		{
			if (id_storeCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_ == IntPtr.Zero)
				id_storeCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_ = JNIEnv.GetMethodID (class_ref, "storeCampaign", "(Lcom/syrelin/pushbase/model/NotificationPayload;)J");
			JValue* __args = stackalloc JValue [1];
			// A null payload becomes IntPtr.Zero, which Java receives as null. Otherwise the
			// wrapper's own Handle is passed through the Java.Lang.Object cast.
			__args [0] = new JValue (campaignPayload == null ? IntPtr.Zero : ((global::Java.Lang.Object) campaignPayload).Handle);
			// The long result comes back as a primitive with no ownership to manage.
			long __ret = JNIEnv.CallLongMethod (Handle, id_storeCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_, __args);
			return __ret;
		}

		static Delegate? cb_storeCampaignId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStoreCampaignId_Ljava_lang_String_Handler ()
		{
			if (cb_storeCampaignId_Ljava_lang_String_ == null)
				cb_storeCampaignId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_J) n_StoreCampaignId_Ljava_lang_String_);
			return cb_storeCampaignId_Ljava_lang_String_;
		}

		/// <summary>
		/// Same as the other string callbacks: read the argument without taking ownership, then
		/// return the managed long result to Java.
		/// </summary>
		static long n_StoreCampaignId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? campaignId = JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			return __this.StoreCampaignId (campaignId);
		}
#pragma warning restore 0169

		IntPtr id_storeCampaignId_Ljava_lang_String_;
		/// <summary>
		/// The ID string is created before the call and deleted after it. The long result is copied
		/// into __ret first so the delete cannot affect it.
		/// </summary>
		public unsafe long StoreCampaignId (string? campaignId)
		{
			if (id_storeCampaignId_Ljava_lang_String_ == IntPtr.Zero)
				id_storeCampaignId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "storeCampaignId", "(Ljava/lang/String;)J");
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_campaignId);
			long __ret = JNIEnv.CallLongMethod (Handle, id_storeCampaignId_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_campaignId);
			return __ret;
		}

		static Delegate? cb_storeLastShownCampaignId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetStoreLastShownCampaignId_Ljava_lang_String_Handler ()
		{
			if (cb_storeLastShownCampaignId_Ljava_lang_String_ == null)
				cb_storeLastShownCampaignId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StoreLastShownCampaignId_Ljava_lang_String_);
			return cb_storeLastShownCampaignId_Ljava_lang_String_;
		}

		/// <summary>
		/// Forwards the Java string to the managed StoreLastShownCampaignId. There is nothing to
		/// return, so no reference is handed back to Java.
		/// </summary>
		static void n_StoreLastShownCampaignId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? campaignId = JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			__this.StoreLastShownCampaignId (campaignId);
		}
#pragma warning restore 0169

		IntPtr id_storeLastShownCampaignId_Ljava_lang_String_;
		public unsafe void StoreLastShownCampaignId (string? campaignId)
		{
			if (id_storeLastShownCampaignId_Ljava_lang_String_ == IntPtr.Zero)
				id_storeLastShownCampaignId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "storeLastShownCampaignId", "(Ljava/lang/String;)V");
			// The Java string made here is deleted once CallVoidMethod returns, just as in the
			// value-returning string members.
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_campaignId);
			JNIEnv.CallVoidMethod (Handle, id_storeLastShownCampaignId_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_campaignId);
		}

		static Delegate? cb_storeLogStatus_Z;
#pragma warning disable 0169
		static Delegate GetStoreLogStatus_ZHandler ()
		{
			if (cb_storeLogStatus_Z == null)
				cb_storeLogStatus_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_StoreLogStatus_Z);
			return cb_storeLogStatus_Z;
		}

		/// <summary>
		/// The boolean argument arrives as a primitive and is forwarded as is.
		/// </summary>
		static void n_StoreLogStatus_Z (IntPtr jnienv, IntPtr native__this, bool status)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StoreLogStatus (status);
		}
#pragma warning restore 0169

		IntPtr id_storeLogStatus_Z;
		public unsafe void StoreLogStatus (bool status)
		{
			if (id_storeLogStatus_Z == IntPtr.Zero)
				id_storeLogStatus_Z = JNIEnv.GetMethodID (class_ref, "storeLogStatus", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// JValue(bool) packs the flag as a JNI boolean to match the "(Z)V" signature.
			__args [0] = new JValue (status);
			JNIEnv.CallVoidMethod (Handle, id_storeLogStatus_Z, __args);
		}

		static Delegate? cb_storeNotificationId_I;
#pragma warning disable 0169
		static Delegate GetStoreNotificationId_IHandler ()
		{
			if (cb_storeNotificationId_I == null)
				cb_storeNotificationId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_StoreNotificationId_I);
			return cb_storeNotificationId_I;
		}

		/// <summary>
		/// The int argument is forwarded unchanged to StoreNotificationId.
		/// </summary>
		static void n_StoreNotificationId_I (IntPtr jnienv, IntPtr native__this, int id)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StoreNotificationId (id);
		}
#pragma warning restore 0169

		IntPtr id_storeNotificationId_I;
		public unsafe void StoreNotificationId (int id)
		{
			if (id_storeNotificationId_I == IntPtr.Zero)
				id_storeNotificationId_I = JNIEnv.GetMethodID (class_ref, "storeNotificationId", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// JValue(int) matches the "(I)V" signature. For example, StoreNotificationId(7) passes
			// 7 straight to the Java method.
			__args [0] = new JValue (id);
			JNIEnv.CallVoidMethod (Handle, id_storeNotificationId_I, __args);
		}

		static Delegate? cb_storeRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J;
#pragma warning disable 0169
		static Delegate GetStoreRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_JHandler ()
		{
			if (cb_storeRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J == null)
				cb_storeRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJ_J) n_StoreRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J);
			return cb_storeRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J;
		}

		/// <summary>
		/// Two arguments arrive. The payload is a reference wrapped with DoNotTransfer, and
		/// expiryTime is a primitive long forwarded unchanged.
		/// </summary>
		static long n_StoreRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J (IntPtr jnienv, IntPtr native__this, IntPtr native_notificationPayload, long expiryTime)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Syrelin.Pushbase.Model.NotificationPayload? notificationPayload = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Model.NotificationPayload> (native_notificationPayload, JniHandleOwnership.DoNotTransfer);
			return __this.StoreRepostCampaignPayload (notificationPayload, expiryTime);
		}
#pragma warning restore 0169

		IntPtr id_storeRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J;
		/// <summary>
		/// Argument slots must follow the order in the signature "(L...NotificationPayload;J)J".
		/// For example, StoreRepostCampaignPayload(p, 1000) puts p's handle in slot 0 and 1000 in
		/// slot 1.
		/// </summary>
		public unsafe long StoreRepostCampaignPayload (global::Com.Syrelin.Pushbase.Model.NotificationPayload? notificationPayload, long expiryTime)
		{
			if (id_storeRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J == IntPtr.Zero)
				id_storeRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J = JNIEnv.GetMethodID (class_ref, "storeRepostCampaignPayload", "(Lcom/syrelin/pushbase/model/NotificationPayload;J)J");
			// Two stack slots, one for each Java parameter. Getting the count or order wrong would
			// make JNI read the wrong values.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (notificationPayload == null ? IntPtr.Zero : ((global::Java.Lang.Object) notificationPayload).Handle);
			__args [1] = new JValue (expiryTime);
			long __ret = JNIEnv.CallLongMethod (Handle, id_storeRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_J, __args);
			return __ret;
		}

		static Delegate? cb_updateNotificationClick_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetUpdateNotificationClick_Landroid_os_Bundle_Handler ()
		{
			if (cb_updateNotificationClick_Landroid_os_Bundle_ == null)
				cb_updateNotificationClick_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_UpdateNotificationClick_Landroid_os_Bundle_);
			return cb_updateNotificationClick_Landroid_os_Bundle_;
		}

		/// <summary>
		/// The Bundle argument is wrapped without taking ownership. The managed int result is
		/// returned directly to Java.
		/// </summary>
		static int n_UpdateNotificationClick_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pushPayload)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.Bundle? pushPayload = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_pushPayload, JniHandleOwnership.DoNotTransfer);
			return __this.UpdateNotificationClick (pushPayload);
		}
#pragma warning restore 0169

		IntPtr id_updateNotificationClick_Landroid_os_Bundle_;
		public unsafe int UpdateNotificationClick (global::Android.OS.Bundle? pushPayload)
		{
			if (id_updateNotificationClick_Landroid_os_Bundle_ == IntPtr.Zero)
				id_updateNotificationClick_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "updateNotificationClick", "(Landroid/os/Bundle;)I");
			JValue* __args = stackalloc JValue [1];
			// A null Bundle is passed as a Java null. Otherwise the Bundle's existing handle is
			// used, with nothing to release afterward.
			__args [0] = new JValue (pushPayload == null ? IntPtr.Zero : ((global::Java.Lang.Object) pushPayload).Handle);
			int __ret = JNIEnv.CallIntMethod (Handle, id_updateNotificationClick_Landroid_os_Bundle_, __args);
			return __ret;
		}

		static Delegate? cb_updatePushPermissionRequestCount_I;
#pragma warning disable 0169
		static Delegate GetUpdatePushPermissionRequestCount_IHandler ()
		{
			if (cb_updatePushPermissionRequestCount_I == null)
				cb_updatePushPermissionRequestCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_UpdatePushPermissionRequestCount_I);
			return cb_updatePushPermissionRequestCount_I;
		}

		/// <summary>
		/// Forwards the Java int argument unchanged to UpdatePushPermissionRequestCount.
		/// </summary>
		static void n_UpdatePushPermissionRequestCount_I (IntPtr jnienv, IntPtr native__this, int count)
		{
			global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepository> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdatePushPermissionRequestCount (count);
		}
#pragma warning restore 0169

		IntPtr id_updatePushPermissionRequestCount_I;
		public unsafe void UpdatePushPermissionRequestCount (int count)
		{
			if (id_updatePushPermissionRequestCount_I == IntPtr.Zero)
				id_updatePushPermissionRequestCount_I = JNIEnv.GetMethodID (class_ref, "updatePushPermissionRequestCount", "(I)V");
			JValue* __args = stackalloc JValue [1];
			// JValue(int) matches "(I)V". The Java implementation decides how count is used.
			__args [0] = new JValue (count);
			JNIEnv.CallVoidMethod (Handle, id_updatePushPermissionRequestCount_I, __args);
		}

	}
}
