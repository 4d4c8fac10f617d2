/*
 * Bridges a Java deeplink-listener callback to a .NET event handler. Java calls LaunchDeeplink
 * with a Uri, which is wrapped in event args whose Handled starts as true and passed to the
 * attached handler. The handler's final Handled value is returned to Java, or false if no handler
 * is attached.
 */
using System;
using Java.Interop;

using Android.Runtime;
using Java.Lang;

namespace Galvorio.Torrelio.Ads.Installreferrer.Api
{
    public class DeeplinkAcquiredEventArgs : EventArgs
    {
        bool handled;
        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }

        public DeeplinkAcquiredEventArgs(bool handled, global::Android.Net.Uri p0)
        {
            this.handled = handled;
            P0 = p0;
        }
        public global::Android.Net.Uri P0 { get; private set; }
    }


    [Register("mono/com/galvorio/torrelio/ads/installreferrer/api/OnDeeplinkAcquiredListenerImplementor")]
    internal sealed class IOnDeeplinkAcquiredListenerImplementor : Java.Lang.Object, IOnDeeplinkAcquiredListener
    {
        object sender;

        public IOnDeeplinkAcquiredListenerImplementor(object sender)
            : base(JNIEnv.StartCreateInstance("mono/com/galvorio/torrelio/ads/installreferrer/api/OnDeeplinkAcquiredListenerImplementor", "()V", Array.Empty<JValue>()), JniHandleOwnership.TransferLocalRef)
        {
            // Completes the Java-side construction begun by StartCreateInstance in the base call,
            // using the same no-argument signature.
            JNIEnv.FinishCreateInstance(Handle, "()V", Array.Empty<JValue>());
            this.sender = sender;
        }

        public EventHandler<DeeplinkAcquiredEventArgs> Handler;

        public bool LaunchDeeplink(global::Android.Net.Uri p0)
        {
            // Copying to a local keeps an unsubscribe between the null check and the call from
            // invoking null.
            var __h = Handler;
            if (__h != null)
            {
                DeeplinkAcquiredEventArgs deeplinkAcquiredEventArgs = new DeeplinkAcquiredEventArgs(true, p0);
                __h(sender, deeplinkAcquiredEventArgs);
                // Every subscriber of a multicast handler shares one args object, so the last
                // value written to Handled wins.
                return deeplinkAcquiredEventArgs.Handled;
            }
            else
                return default;
        }

        /// <summary>
        /// True when no handler is attached.
        /// </summary>
        internal static bool __IsEmpty(IOnDeeplinkAcquiredListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
