/*
 * Declares C# bindings for two Java interfaces. One lets the app override how the library decides
 * the device is offline. The other covers network access, and its connectivity check takes such an
 * override as an argument. Every member is mapped to its Java method by a Register attribute, with
 * calls routed through the matching Invoker class in MixpanelDroid.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Mixpanel.Android.Util
{

	/// <summary>
	/// This interface gives a way to override how MixpanelAPI decides that the device is offline.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.util']/interface[@name='OfflineMode']"
	[Register("com/mixpanel/android/util/OfflineMode", "", "Mixpanel.Android.Util.IOfflineModeInvoker")]
	public partial interface IOfflineMode : IJavaObject {
		/// <summary>
		/// This is a read-only property bound to the Java isOffline() getter. An implementation of
		/// it is what IsOnline receives as its second argument.
		/// </summary>
		bool IsOffline {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.util']/interface[@name='OfflineMode']/method[@name='isOffline' and count(parameter)=0]"
			[Register ("isOffline", "()Z", "GetIsOfflineHandler:Mixpanel.Android.Util.IOfflineModeInvoker, MixpanelDroid")] get;
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.util']/interface[@name='RemoteService']"
	[Register ("com/mixpanel/android/util/RemoteService", "", "Mixpanel.Android.Util.IRemoteServiceInvoker")]
	public partial interface IRemoteService : IJavaObject {
		[Register ("checkIsMixpanelBlocked", "()V", "GetCheckIsMixpanelBlockedHandler:Mixpanel.Android.Util.IRemoteServiceInvoker, MixpanelDroid")]
		void CheckIsMixpanelBlocked ();

		[Register ("isOnline", "(Landroid/content/Context;Lcom/mixpanel/android/util/OfflineMode;)Z", "GetIsOnline_Landroid_content_Context_Lcom_mixpanel_android_util_OfflineMode_Handler:Mixpanel.Android.Util.IRemoteServiceInvoker, MixpanelDroid")]
		bool IsOnline (global::Android.Content.Context context, IOfflineMode offlineMode);

		/// <summary>
		/// The Java Map parameter becomes an IDictionary of Java objects, so parameter values must
		/// be Java.Lang.Object instances. The [B return type comes back to C# as a byte array.
		/// </summary>
		[Register ("performRequest", "(Ljava/lang/String;Ljava/util/Map;Ljavax/net/ssl/SSLSocketFactory;)[B", "GetPerformRequest_Ljava_lang_String_Ljava_util_Map_Ljavax_net_ssl_SSLSocketFactory_Handler:Mixpanel.Android.Util.IRemoteServiceInvoker, MixpanelDroid")]
		byte[] PerformRequest (string endpointUrl, IDictionary<string, global::Java.Lang.Object> parameters, global::Javax.Net.Ssl.SSLSocketFactory socketFactory);
	}
}
