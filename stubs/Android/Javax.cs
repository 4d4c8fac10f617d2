// Stand-in for Android: Javax.Net and Javax.Net.Ssl of Mono.Android (the socket factory types the bindings name).
using System;
using Android.Runtime;

namespace Javax.Net
{
    [Register ("javax/net/SocketFactory", DoNotGenerateAcw = true)]
    public abstract partial class SocketFactory : Java.Lang.Object
    {
        /// <summary>
        /// The body is empty in this stub, whereas Mono.Android's constructor creates the Java
        /// instance through JNI.
        /// </summary>
        protected SocketFactory () { }
        protected SocketFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}

namespace Javax.Net.Ssl
{
    [Register ("javax/net/ssl/SSLSocketFactory", DoNotGenerateAcw = true)]
    public abstract partial class SSLSocketFactory : Javax.Net.SocketFactory
    {
        protected SSLSocketFactory () { }
        protected SSLSocketFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
    }
}
