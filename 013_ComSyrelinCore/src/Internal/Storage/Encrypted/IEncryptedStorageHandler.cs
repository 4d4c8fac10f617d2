/*
 * Declares the C# view of a Java storage handler that returns an Android SharedPreferences for a
 * given Context and InstanceMeta; the Register attribute ties it to the Java type name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Storage.Encrypted
{
	[Register ("com/syrelin/core/internal/storage/encrypted/EncryptedStorageHandler", "", "Com.Syrelin.Core.Internal.Storage.Encrypted.IEncryptedStorageHandlerInvoker")]
	public interface IEncryptedStorageHandler : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The JNI signature takes a Context and an InstanceMeta and returns SharedPreferences, in
		/// the same order as the C# parameters.
		/// </summary>
		[Register ("getEncryptedSharedPreference", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/InstanceMeta;)Landroid/content/SharedPreferences;", "GetGetEncryptedSharedPreference_Landroid_content_Context_Lcom_syrelin_core_internal_model_InstanceMeta_Handler:Com.Syrelin.Core.Internal.Storage.Encrypted.IEncryptedStorageHandlerInvoker, MiriVio")]
		global::Android.Content.ISharedPreferences GetEncryptedSharedPreference (global::Android.Content.Context context, global::Com.Syrelin.Core.Internal.Model.InstanceMeta instanceMeta);
	}
}
