/*
 * Binds a Java callback interface to .NET so Java code and managed implementations can pass a deep
 * link Uri across the bridge.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Installreferrer.Api
{
    /// <summary>
    /// Register maps this interface to its Java type and names the invoker class that wraps
    /// Java-side implementations.
    /// </summary>
    [Register("com/galvorio/torrelio/ads/installreferrer/api/OnDeeplinkAcquiredListener", "", "Galvorio.Torrelio.Ads.Installreferrer.Api.IOnDeeplinkAcquiredListenerInvoker")]
    public interface IOnDeeplinkAcquiredListener : IJavaObject, IDisposable, IJavaPeerable
    {

        /// <summary>
        /// The JNI signature takes an android.net.Uri and returns a boolean, and the named handler
        /// on the invoker class dispatches the call.
        /// </summary>
        [Register("launchDeeplink", "(Landroid/net/Uri;)Z", "GetLaunchDeeplink_Landroid_net_Uri_Handler:Galvorio.Torrelio.Ads.Installreferrer.Api.IOnDeeplinkAcquiredListenerInvoker, Galvorio.Torrelio.AdsInstallreferrer")]
        bool LaunchDeeplink(global::Android.Net.Uri p0);

    }
}
