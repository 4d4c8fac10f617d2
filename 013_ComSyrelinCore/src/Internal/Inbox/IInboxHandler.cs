/*
 * Declares the binding of a Java interface with a single callback, database migration. It receives
 * a Context, an unencrypted and an encrypted SdkInstance, and an unencrypted and an encrypted
 * DbAdapter.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Inbox {

	/// <summary>
	/// Implementations written in C# must derive from Java.Lang.Object. The JNI type name in the
	/// first argument must match the Java interface exactly.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/inbox/InboxHandler", "", "Com.Syrelin.Core.Internal.Inbox.IInboxHandlerInvoker")]
	public interface IInboxHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Same five-argument JNI signature and order as the migration callbacks in the in-app,
		/// push base and IRttHandler interfaces: context, unencrypted then encrypted SdkInstance,
		/// unencrypted then encrypted DbAdapter.
		/// </summary>
		[global::Android.Runtime.Register ("onDatabaseMigration", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/model/SdkInstance;Lcom/syrelin/core/internal/storage/database/DbAdapter;Lcom/syrelin/core/internal/storage/database/DbAdapter;)V", "GetOnDatabaseMigration_Landroid_content_Context_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_model_SdkInstance_Lcom_syrelin_core_internal_storage_database_DbAdapter_Lcom_syrelin_core_internal_storage_database_DbAdapter_Handler:Com.Syrelin.Core.Internal.Inbox.IInboxHandlerInvoker, MiriVio")]
		void OnDatabaseMigration (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? unencryptedSdkInstance, global::Com.Syrelin.Core.Internal.Model.SdkInstance? encryptedSdkInstance, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? unencryptedDbAdapter, global::Com.Syrelin.Core.Internal.Storage.Database.DbAdapter? encryptedDbAdapter);

	}
}
