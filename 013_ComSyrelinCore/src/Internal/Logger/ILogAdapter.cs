/*
 * Binds a Java logging interface. IsLoggable answers whether an int level is accepted, and Log
 * receives the level, tag, sub-tag, message and an optional Throwable.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Logger {
	[Register ("com/syrelin/core/internal/logger/LogAdapter", "", "Com.Syrelin.Core.Internal.Logger.ILogAdapterInvoker")]
	public interface ILogAdapter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// JNI signature (I)Z means one int argument and a boolean return. For example, a call with
		/// level 3 reaches Java isLoggable(3) and yields true or false.
		/// </summary>
		[global::Android.Runtime.Register ("isLoggable", "(I)Z", "GetIsLoggable_IHandler:Com.Syrelin.Core.Internal.Logger.ILogAdapterInvoker, MiriVio")]
		bool IsLoggable (int logLevel);

		/// <summary>
		/// Signature
		/// (ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V maps to
		/// an int level, three strings and a Throwable. All four reference arguments are nullable.
		/// </summary>
		[global::Android.Runtime.Register ("log", "(ILjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetLog_ILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.Syrelin.Core.Internal.Logger.ILogAdapterInvoker, MiriVio")]
		void Log (int logLevel, string? tag, string? subTag, string? message, global::Java.Lang.Throwable? throwable);

	}
}
