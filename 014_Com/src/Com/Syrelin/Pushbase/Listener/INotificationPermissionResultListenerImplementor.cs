/*
 * Relays Java's notification-permission answer to managed subscribers. Java holds an instance of
 * the registered mono/com/syrelin/pushbase/listener class, and its onPermissionResult call packs
 * the flag into NotificationPermissionResultEventArgs and invokes Handler with the sender fixed at
 * construction.
 */
using Android.Runtime;
using System;

namespace Com.Syrelin.Pushbase.Listener
{
    /// <summary>
    /// Carries the answer that NotificationPermissionResultListener.onPermissionResult was given.
    /// </summary>
    public partial class NotificationPermissionResultEventArgs : EventArgs
    {
        public NotificationPermissionResultEventArgs(bool isGranted)
        {
            this.isGranted = isGranted;
        }

        bool isGranted;

        public bool IsGranted
        {
            get { return isGranted; }
        }
    }

    /// <summary>
    /// The Java class with this name forwards onPermissionResult to the managed Handler, with the
    /// helper that raised the event as sender.
    /// </summary>
    [Register("mono/com/syrelin/pushbase/listener/NotificationPermissionResultListenerImplementor")]
    internal sealed class INotificationPermissionResultListenerImplementor : Java.Lang.Object, INotificationPermissionResultListener
    {
        object sender;

        /// <summary>
        /// StartCreateInstance creates the Java object through its no-argument constructor and
        /// hands back a local reference that the base takes over; FinishCreateInstance then
        /// finishes construction on that Handle.
        /// </summary>
        public INotificationPermissionResultListenerImplementor(object sender) : base(JNIEnv.StartCreateInstance("mono/com/syrelin/pushbase/listener/NotificationPermissionResultListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }

        public void OnPermissionResult(bool isGranted)
        {
            // Copied to a local so the null check and the call see the same delegate even if
            // Handler changes in between; with no subscriber the result is dropped.
            EventHandler<NotificationPermissionResultEventArgs> handler = this.Handler;
            if (handler != null)
                handler(this.sender, new NotificationPermissionResultEventArgs(isGranted));
        }

        /// <summary>
        /// True once every subscriber has been removed from Handler.
        /// </summary>
        internal static bool __IsEmpty(INotificationPermissionResultListenerImplementor value)
        {
            return value.Handler == null;
        }

        public EventHandler<NotificationPermissionResultEventArgs> Handler;
    }
}
