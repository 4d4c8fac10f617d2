/*
 * Declares the .NET face of the Java LocalRepository interface, so that C# code can call a Java
 * object holding push campaign payloads, campaign ids, a notification id, a log status and a
 * permission request count. The type-level Register attribute ties the interface to the Java type
 * and to ILocalRepositoryInvoker, which wraps Java instances. Each member's Register attribute
 * gives the Java method name and its JNI signature, and that signature must agree with the C#
 * member's parameter and return types.
 */
using Android.Runtime;

namespace Com.Syrelin.Pushbase.Internal.Repository.Local;

/// <summary>
/// Provides interface for all supported actions to be performed by the SDK. 
/// </summary>
[global::Android.Runtime.Register ("com/syrelin/pushbase/internal/repository/local/LocalRepository", "", "Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker")]
public interface ILocalRepository : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
{
	/// <summary>
	/// Only the Java getter is registered, so the property is read-only. Its signature
	/// ()Ljava/util/List; returns a Java List, which appears here as a list of Bundle objects or
	/// null.
	/// </summary>
	global::System.Collections.Generic.IList<global::Android.OS.Bundle>? CampaignPayloadsForActiveCampaigns {
		// The third Register argument names the connector method on the invoker type in assembly
		// MelviRex; renaming that type or assembly breaks the binding.
		[Register ("getCampaignPayloadsForActiveCampaigns", "()Ljava/util/List;", "GetGetCampaignPayloadsForActiveCampaignsHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")] get;
	}

	/// <summary>
	/// The return code Z in ()Z is Java boolean, which pairs with C# bool.
	/// </summary>
	bool IsSdkEnabled {
		[Register ("isSdkEnabled", "()Z", "GetIsSdkEnabledHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")] get;
	}

	/// <summary>
	/// Ljava/lang/String; after the empty parentheses is a Java String return, exposed as a
	/// nullable C# string.
	/// </summary>
	string? LastShownCampaignId {
		[Register ("getLastShownCampaignId", "()Ljava/lang/String;", "GetGetLastShownCampaignIdHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")] get;
	}

	int NotificationId {
		[Register ("getNotificationId", "()I", "GetGetNotificationIdHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")] get;
	}

	int PushPermissionRequestCount {
		[Register ("getPushPermissionRequestCount", "()I", "GetGetPushPermissionRequestCountHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")] get;
	}

	/// <summary>
	/// V marks a void return, and the empty parentheses mean no arguments.
	/// </summary>
	[Register ("clearData", "()V", "GetClearDataHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	void ClearData ();

	/// <summary>
	/// (Ljava/lang/String;)Z takes one String and returns boolean.
	/// </summary>
	[Register ("doesCampaignExists", "(Ljava/lang/String;)Z", "GetDoesCampaignExists_Ljava_lang_String_Handler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	bool DoesCampaignExists (string? campaignId);

	/// <summary>
	/// The return type is the android.os.Bundle class, written in slash form inside the signature.
	/// </summary>
	[Register ("getCampaignPayloadForCampaignId", "(Ljava/lang/String;)Landroid/os/Bundle;", "GetGetCampaignPayloadForCampaignId_Ljava_lang_String_Handler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	global::Android.OS.Bundle? GetCampaignPayloadForCampaignId (string? campaignId);

	[Register ("getTemplatePayload", "(Ljava/lang/String;)Lcom/syrelin/pushbase/model/NotificationPayload;", "GetGetTemplatePayload_Ljava_lang_String_Handler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	global::Com.Syrelin.Pushbase.Model.NotificationPayload? GetTemplatePayload (string? campaignId);

	/// <summary>
	/// The J after the closing parenthesis is a Java long, hence the C# long return. Unlike most
	/// string parameters here, campaignPayload carries no nullable mark.
	/// </summary>
	[Register ("storeCampaign", "(Lcom/syrelin/pushbase/model/NotificationPayload;)J", "GetStoreCampaign_Lcom_syrelin_pushbase_model_NotificationPayload_Handler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	long StoreCampaign (global::Com.Syrelin.Pushbase.Model.NotificationPayload campaignPayload);

	/// <summary>
	/// Takes a non-nullable String and returns a Java long (J).
	/// </summary>
	[Register ("storeCampaignId", "(Ljava/lang/String;)J", "GetStoreCampaignId_Ljava_lang_String_Handler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	long StoreCampaignId (string campaignId);

	[Register ("storeLastShownCampaignId", "(Ljava/lang/String;)V", "GetStoreLastShownCampaignId_Ljava_lang_String_Handler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	void StoreLastShownCampaignId (string? campaignId);

	/// <summary>
	/// (Z)V takes one boolean and returns nothing.
	/// </summary>
	[Register ("storeLogStatus", "(Z)V", "GetStoreLogStatus_ZHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	void StoreLogStatus (bool status);

	[Register ("storeNotificationId", "(I)V", "GetStoreNotificationId_IHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	void StoreNotificationId (int id);

	/// <summary>
	/// Arguments in this signature are positional: the NotificationPayload first, then a long (J)
	/// for expiryTime, with a long return. Reordering the C# parameters would stop them matching.
	/// </summary>
	[Register ("storeRepostCampaignPayload", "(Lcom/syrelin/pushbase/model/NotificationPayload;J)J", "GetStoreRepostCampaignPayload_Lcom_syrelin_pushbase_model_NotificationPayload_JHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	long StoreRepostCampaignPayload (global::Com.Syrelin.Pushbase.Model.NotificationPayload notificationPayload, long expiryTime);

	/// <summary>
	/// Takes a Bundle and returns a Java int (I).
	/// </summary>
	[Register ("updateNotificationClick", "(Landroid/os/Bundle;)I", "GetUpdateNotificationClick_Landroid_os_Bundle_Handler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	int UpdateNotificationClick (global::Android.OS.Bundle pushPayload);

	/// <summary>
	/// (I)V takes one int and returns no value.
	/// </summary>
	[Register ("updatePushPermissionRequestCount", "(I)V", "GetUpdatePushPermissionRequestCount_IHandler:Com.Syrelin.Pushbase.Internal.Repository.Local.ILocalRepositoryInvoker, MelviRex")]
	void UpdatePushPermissionRequestCount (int count);
}
