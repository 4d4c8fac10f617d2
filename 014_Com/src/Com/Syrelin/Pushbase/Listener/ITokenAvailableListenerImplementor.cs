/*
 * Adapts a managed EventHandler to the Java token-available listener. The constructor creates the
 * matching Java object and stores the sender; when Java calls OnTokenAvailable, any attached
 * handler is invoked with that sender and the token wrapped in TokenAvailableEventArgs.
 */
using Android.Runtime;
using Com.Syrelin.Pushbase.Model;
using System;

namespace Com.Syrelin.Pushbase.Listener
{
    [Register("mono/com/syrelin/pushbase/listener/TokenAvailableListenerImplementor")]
    internal sealed class ITokenAvailableListenerImplementor : Java.Lang.Object, ITokenAvailableListener
    {
        object sender;

        public ITokenAvailableListenerImplementor(object sender) : base(JNIEnv.StartCreateInstance("mono/com/syrelin/pushbase/listener/TokenAvailableListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
        {
            JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }

        public void OnTokenAvailable(Token token)
        {
            // The handler is copied to a local first, so a concurrent detach between the null
            // check and the call cannot cause a null call. With no handler attached, the token is
            // dropped.
            EventHandler<TokenAvailableEventArgs> handler = this.Handler;
            if (handler != null)
                handler(this.sender, new TokenAvailableEventArgs(token));
        }

        /// <summary>
        /// True when no handler is attached. A null value throws NullReferenceException.
        /// </summary>
        internal static bool __IsEmpty(ITokenAvailableListenerImplementor value)
        {
            return value.Handler == null;
        }

        public EventHandler<TokenAvailableEventArgs> Handler;
    }
}
