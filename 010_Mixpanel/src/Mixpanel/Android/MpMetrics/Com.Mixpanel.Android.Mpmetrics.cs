using System.Collections.Generic;
using Android.Runtime;

namespace Mixpanel.Android.MpMetrics
{
	/// <summary>
	/// Listener for tweak updates.
	/// // Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='OnMixpanelTweaksUpdatedListener']"
	/// </summary>
	[Register("com/mixpanel/android/mpmetrics/OnMixpanelTweaksUpdatedListener", "", "Mixpanel.Android.MpMetrics.IOnMixpanelTweaksUpdatedListenerInvoker")]
	public partial interface IOnMixpanelTweaksUpdatedListener : IJavaObject {
		/// <summary>
		/// The Java parameter is a java.util.Set of strings, surfaced as ICollection&lt;string&gt;,
		/// so set semantics apply: no duplicate keys. Callers should not rely on any ordering of
		/// the keys. Implementations are reached from Java through the invoker named in the
		/// Register attribute. That invoker type and the "MixpanelDroid" assembly name in the
		/// handler string must stay in step with any rename, or the callback cannot be wired up.
		/// </summary>
		[Register ("onMixpanelTweakUpdated", "(Ljava/util/Set;)V", "GetOnMixpanelTweakUpdated_Ljava_util_Set_Handler:Mixpanel.Android.MpMetrics.IOnMixpanelTweaksUpdatedListenerInvoker, MixpanelDroid")]
		void OnMixpanelTweakUpdated(ICollection<string> keys);
	}

	/// <summary>
	/// A listening wrapper interface for received updates.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='OnMixpanelUpdatesReceivedListener']"
	[Register("com/mixpanel/android/mpmetrics/OnMixpanelUpdatesReceivedListener", "", "Mixpanel.Android.MpMetrics.IOnMixpanelUpdatesReceivedListenerInvoker")]
	public partial interface IOnMixpanelUpdatesReceivedListener : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='OnMixpanelUpdatesReceivedListener']/method[@name='onMixpanelUpdatesReceived' and count(parameter)=0]"
		[Register ("onMixpanelUpdatesReceived", "()V", "GetOnMixpanelUpdatesReceivedHandler:Mixpanel.Android.MpMetrics.IOnMixpanelUpdatesReceivedListenerInvoker, MixpanelDroid")]
		void OnMixpanelUpdatesReceived();
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='ResourceIds']"
	[Register("com/mixpanel/android/mpmetrics/ResourceIds", "", "Mixpanel.Android.MpMetrics.IResourceIdsInvoker")]
	public partial interface IResourceIds : IJavaObject { 
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='ResourceIds']/method[@name='idFromName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("idFromName", "(Ljava/lang/String;)I", "GetIdFromName_Ljava_lang_String_Handler:Mixpanel.Android.MpMetrics.IResourceIdsInvoker, MixpanelDroid")]
		int IdFromName (string name);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='ResourceIds']/method[@name='knownIdName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("knownIdName", "(Ljava/lang/String;)Z", "GetKnownIdName_Ljava_lang_String_Handler:Mixpanel.Android.MpMetrics.IResourceIdsInvoker, MixpanelDroid")]
		bool KnownIdName (string name);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='ResourceIds']/method[@name='nameForId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("nameForId", "(I)Ljava/lang/String;", "GetNameForId_IHandler:Mixpanel.Android.MpMetrics.IResourceIdsInvoker, MixpanelDroid")]
		string NameForId (int id);
	}

	/// <summary>
	/// Allows to update a super property.
	/// // Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='SuperPropertyUpdate']"
	/// </summary>
	[Register("com/mixpanel/android/mpmetrics/SuperPropertyUpdate", "", "Mixpanel.Android.MpMetrics.ISuperPropertyUpdateInvoker")]
	public partial interface ISuperPropertyUpdate : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='SuperPropertyUpdate']/method[@name='update' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("update", "(Lorg/json/JSONObject;)Lorg/json/JSONObject;", "GetUpdate_Lorg_json_JSONObject_Handler:Mixpanel.Android.MpMetrics.ISuperPropertyUpdateInvoker, MixpanelDroid")]
		Org.Json.JSONObject Update (Org.Json.JSONObject superProperties);
	}

	/// <summary>
	/// A Tweak represents an adjustable setting in an application whose value is controlled at runtime.
	/// // Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='Tweak']"
	/// </summary>
	[Register("com/mixpanel/android/mpmetrics/Tweak", "", "Mixpanel.Android.MpMetrics.ITweakInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] { "T"})]
	public partial interface ITweak : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.mpmetrics']/interface[@name='Tweak']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/lang/Object;", "GetGetHandler:Mixpanel.Android.MpMetrics.ITweakInvoker, MixpanelDroid")]
		global::Java.Lang.Object Get ();
	}
}
