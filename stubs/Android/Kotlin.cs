// Stand-in for Android: the Kotlin standard library binding (Xamarin.Kotlin.StdLib) types the bindings name:
// Kotlin.Jvm.Internal.DefaultConstructorMarker and the Kotlin.Jvm.Functions.IFunction0 lambda interface.
using System;
using Android.Runtime;
using Java.Interop;

namespace Kotlin.Jvm.Internal
{
    [Register ("kotlin/jvm/internal/DefaultConstructorMarker", DoNotGenerateAcw = true)]
    public sealed partial class DefaultConstructorMarker : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("kotlin/jvm/internal/DefaultConstructorMarker", typeof (DefaultConstructorMarker));

        internal DefaultConstructorMarker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        public override JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override Type ThresholdType => _members.ManagedPeerType;
    }
}

namespace Kotlin
{
    [Register ("kotlin/Function", "", "Kotlin.IFunctionInvoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] { "R" })]
    public partial interface IFunction : IJavaObject, IJavaPeerable
    {
    }
}

namespace Kotlin.Jvm.Functions
{
    [Register ("kotlin/jvm/functions/Function0", "", "Kotlin.Jvm.Functions.IFunction0Invoker")]
    [global::Java.Interop.JavaTypeParameters (new string [] { "R" })]
    public partial interface IFunction0 : global::Kotlin.IFunction
    {
        [Register ("invoke", "()Ljava/lang/Object;", "GetInvokeHandler:Kotlin.Jvm.Functions.IFunction0Invoker, Xamarin.Kotlin.StdLib")]
        Java.Lang.Object? Invoke ();
    }

    [Register ("kotlin/jvm/functions/Function0", DoNotGenerateAcw = true)]
    internal partial class IFunction0Invoker : Java.Lang.Object, IFunction0
    {
        static readonly JniPeerMembers _members_kotlin_jvm_functions_Function0 = new XAPeerMembers ("kotlin/jvm/functions/Function0", typeof (IFunction0Invoker));

        public IFunction0Invoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

        public override JniPeerMembers JniPeerMembers => _members_kotlin_jvm_functions_Function0;
        protected override IntPtr ThresholdClass => _members_kotlin_jvm_functions_Function0.JniPeerType.PeerReference.Handle;
        protected override Type ThresholdType => _members_kotlin_jvm_functions_Function0.ManagedPeerType;

        public unsafe Java.Lang.Object? Invoke ()
        {
            var __rm = _members_kotlin_jvm_functions_Function0.InstanceMethods.InvokeAbstractObjectMethod ("invoke.()Ljava/lang/Object;", this, null);
            return Java.Lang.Object.GetObject<Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
