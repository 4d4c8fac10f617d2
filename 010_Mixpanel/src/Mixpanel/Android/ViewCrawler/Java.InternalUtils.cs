using System;
using Android.Runtime;
using Java.Interop;


namespace Mixpanel.Android.ViewCrawler
{
// Metadata.xml XPath interface reference: path="/api/package[@name='com.mixpanel.android.viewcrawler']/interface[@name='TrackingDebug']"
[Register ("com/mixpanel/android/viewcrawler/TrackingDebug", "", "Mixpanel.Android.ViewCrawler.ITrackingDebugInvoker")]
public partial interface ITrackingDebug : IJavaObject
{

	/// <summary>
	/// Call back when a track event has been seen.
	/// // Metadata.xml XPath method reference: path="/api/package[@name='com.mixpanel.android.viewcrawler']/interface[@name='TrackingDebug']/method[@name='reportTrack' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	/// </summary>
	[Register ("reportTrack", "(Ljava/lang/String;)V", "GetReportTrack_Ljava_lang_String_Handler:Mixpanel.Android.ViewCrawler.ITrackingDebugInvoker, MixpanelDroid")]
	void ReportTrack (string eventName);
}
}
