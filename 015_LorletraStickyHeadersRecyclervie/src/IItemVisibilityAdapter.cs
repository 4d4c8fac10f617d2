/*
 * Lets sticky-header code query either a Java or a managed implementation through one interface.
 * The interface names IItemVisibilityAdapterInvoker, which wraps a Java implementation: it checks
 * the object's type, keeps a global reference to its class, and looks up the Java method id once
 * for each wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Lorletra.StickyHeadersRecyclerview
{
    /// <summary>
    /// Tells the sticky-header decoration whether the row at a position is on screen.
    /// </summary>
    [global::Android.Runtime.Register("com/lorletra/stickyheadersrecyclerview/ItemVisibilityAdapter", "", "Lorletra.StickyHeadersRecyclerview.IItemVisibilityAdapterInvoker")]
    public interface IItemVisibilityAdapter : IJavaObject, IJavaPeerable
    {
        /// <summary>
        /// The connector is found in the invoker type, qualified with its assembly, when a managed
        /// class implements this interface.
        /// </summary>
        [Register("isPositionVisible", "(I)Z", "GetIsPositionVisible_IHandler:Lorletra.StickyHeadersRecyclerview.IItemVisibilityAdapterInvoker, Lorletra.StickyHeadersRecyclerView")]
        bool IsPositionVisible(int position);
    }

    /// <summary>
    /// Wraps a Java-side ItemVisibilityAdapter so managed code can call it.
    /// </summary>
    [global::Android.Runtime.Register("com/lorletra/stickyheadersrecyclerview/ItemVisibilityAdapter", DoNotGenerateAcw=true)]
    internal class IItemVisibilityAdapterInvoker : Java.Lang.Object, IItemVisibilityAdapter
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorletra/stickyheadersrecyclerview/ItemVisibilityAdapter", typeof(IItemVisibilityAdapterInvoker));

        static Delegate cb_isPositionVisible_I;

        /// <summary>
        /// Per wrapper: a global reference to the wrapped object's own class, and the method id
        /// looked up on it, which stays zero until the first IsPositionVisible call.
        /// </summary>
        IntPtr class_ref;
        IntPtr id_isPositionVisible_I;

        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        public static IItemVisibilityAdapter GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IItemVisibilityAdapter>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Runs before the base constructor takes the handle, so a Java object that doesn't
            // implement ItemVisibilityAdapter is rejected, with its class name in the message.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.lorletra.stickyheadersrecyclerview.ItemVisibilityAdapter'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroed after deletion, so a second Dispose doesn't delete the same global reference
            // again.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IItemVisibilityAdapterInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that lasts only for the current JNI frame;
            // the global copy keeps the class valid for later lookups.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate GetIsPositionVisible_IHandler()
        {
            if (cb_isPositionVisible_I == null)
                cb_isPositionVisible_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_Z(n_IsPositionVisible_I));
            return cb_isPositionVisible_I;
        }

        /// <summary>
        /// Java-to-managed path: finds the managed object implementing the interface and returns
        /// its answer to Java.
        /// </summary>
        static bool n_IsPositionVisible_I(IntPtr jnienv, IntPtr native__this, int position)
        {
            var __this = Java.Lang.Object.GetObject<IItemVisibilityAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsPositionVisible(position);
        }

        public unsafe bool IsPositionVisible(int position)
        {
            // Looked up on the object's concrete class; position is passed to Java unchanged as an
            // int.
            if (id_isPositionVisible_I == IntPtr.Zero)
                id_isPositionVisible_I = JNIEnv.GetMethodID(class_ref, "isPositionVisible", "(I)Z");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (position);
            return JNIEnv.CallBooleanMethod(this.Handle, id_isPositionVisible_I, __args);
        }
    }
}
