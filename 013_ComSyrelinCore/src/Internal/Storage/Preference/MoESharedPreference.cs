/*
 * Binds a Java preference-store interface to C#. Each member carries a Register attribute giving
 * the Java method name, its JNI signature and a connector string naming a handler on the invoker
 * type in the MiriVio assembly. Reads are typed getters that take a key and a default value.
 * Writes are typed putters. The interface also removes single keys, clears data and exposes the
 * underlying Android SharedPreferences.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Storage.Preference
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.core.internal.storage.preference']/interface[@name='MoESharedPreference']"
	[Register ("com/syrelin/core/internal/storage/preference/MoESharedPreference", "", "Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker")]
	public interface IMoESharedPreference : IJavaObject, IDisposable, IJavaPeerable
	{
		global::Android.Content.ISharedPreferences Preference {
			// Register sits on the getter rather than the property, because the Java side exposes
			// only the no-argument method getPreference.
			[Register ("getPreference", "()Landroid/content/SharedPreferences;", "GetGetPreferenceHandler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
			get;
		}

		/// <summary>
		/// The ()V signature means the Java method takes no arguments and returns nothing.
		/// </summary>
		[Register ("clearData", "()V", "GetClearDataHandler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		void ClearData ();

		[Register ("getBoolean", "(Ljava/lang/String;Z)Z", "GetGetBoolean_Ljava_lang_String_ZHandler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		bool GetBoolean (string key, bool defaultValue);

		[Register ("getInt", "(Ljava/lang/String;I)I", "GetGetInt_Ljava_lang_String_IHandler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		int GetInt (string key, int defaultValue);

		[Register ("getLong", "(Ljava/lang/String;J)J", "GetGetLong_Ljava_lang_String_JHandler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		long GetLong (string key, long defaultValue);

		[Register ("getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		string GetString (string key, string defaultValue);

		/// <summary>
		/// java.util.Set in the signature appears on the C# side as ICollection&lt;string&gt;, for
		/// both the default value and the result.
		/// </summary>
		[Register ("getStringSet", "(Ljava/lang/String;Ljava/util/Set;)Ljava/util/Set;", "GetGetStringSet_Ljava_lang_String_Ljava_util_Set_Handler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		ICollection<string> GetStringSet (string key, ICollection<string> defaultValue);

		[Register ("putBoolean", "(Ljava/lang/String;Z)V", "GetPutBoolean_Ljava_lang_String_ZHandler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		void PutBoolean (string key, bool value);

		[Register ("putInt", "(Ljava/lang/String;I)V", "GetPutInt_Ljava_lang_String_IHandler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		void PutInt (string key, int value);

		[Register ("putLong", "(Ljava/lang/String;J)V", "GetPutLong_Ljava_lang_String_JHandler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		void PutLong (string key, long value);

		[Register ("putString", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutString_Ljava_lang_String_Ljava_lang_String_Handler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		void PutString (string key, string value);

		/// <summary>
		/// Per the signature, the value crosses to Java as a java.util.Set even though the C#
		/// parameter type is ICollection&lt;string&gt;.
		/// </summary>
		[Register ("putStringSet", "(Ljava/lang/String;Ljava/util/Set;)V", "GetPutStringSet_Ljava_lang_String_Ljava_util_Set_Handler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		void PutStringSet (string key, ICollection<string> stringSet);

		/// <summary>
		/// Only the key is passed, and the V return type means the call does not report whether the
		/// key existed.
		/// </summary>
		[Register ("removeKey", "(Ljava/lang/String;)V", "GetRemoveKey_Ljava_lang_String_Handler:Com.Syrelin.Core.Internal.Storage.Preference.IMoESharedPreferenceInvoker, MiriVio")]
		void RemoveKey (string key);
	}
}
