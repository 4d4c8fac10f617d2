/*
 * Lets Java and managed code call each other through JNI for the sticky-header adapter. The
 * Register attributes on the interface tie each member to a Java method name and JNI signature,
 * and name a static handler on the invoker. When Java calls such a method on a managed
 * implementation, the runtime takes the delegate that handler returns. That delegate's n_ method
 * finds the managed object for the Java handle and calls the member. In the other direction, the
 * invoker wraps a Java object that implements the interface. Its constructor keeps a global
 * reference to the object's class, and each member looks up its JNI method id once, packs the
 * arguments into JValue slots and calls the Java method.
 */
using System;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Java.Interop;

namespace Lorletra.StickyHeadersRecyclerview
{
    /// <summary>
    /// The adapter a sticky-header decoration asks for header ids and header views. Rows whose
    /// header ids are equal share one header.
    /// </summary>
    [global::Android.Runtime.Register("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter", "", "Lorletra.StickyHeadersRecyclerview.IStickyRecyclerHeadersAdapterInvoker")]
    public interface IStickyRecyclerHeadersAdapter : IJavaObject, IJavaPeerable
    {
        /// <summary>
        /// Maps to Java getItemCount with the JNI signature ()I, which means no arguments and an
        /// int result; the third Register argument names the invoker method that supplies the
        /// native callback.
        /// </summary>
        int ItemCount
        {
            [Register("getItemCount", "()I", "GetGetItemCountHandler:Lorletra.StickyHeadersRecyclerview.IStickyRecyclerHeadersAdapterInvoker, Lorletra.StickyHeadersRecyclerView")]
            get;
        }

        /// <summary>
        /// The signature (I)J takes a Java int position and returns a Java long, so header ids use
        /// the full 64-bit range.
        /// </summary>
        [Register("getHeaderId", "(I)J", "GetGetHeaderId_IHandler:Lorletra.StickyHeadersRecyclerview.IStickyRecyclerHeadersAdapterInvoker, Lorletra.StickyHeadersRecyclerView")]
        long GetHeaderId(int position);

        [Register("onBindHeaderViewHolder", "(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V", "GetOnBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_IHandler:Lorletra.StickyHeadersRecyclerview.IStickyRecyclerHeadersAdapterInvoker, Lorletra.StickyHeadersRecyclerView")]
        void OnBindHeaderViewHolder(RecyclerView.ViewHolder holder, int position);

        /// <summary>
        /// The return type in the signature is the nested Java class RecyclerView$ViewHolder, so
        /// Java gets back a plain ViewHolder reference.
        /// </summary>
        [Register("onCreateHeaderViewHolder", "(Landroid/view/ViewGroup;)Landroidx/recyclerview/widget/RecyclerView$ViewHolder;", "GetOnCreateHeaderViewHolder_Landroid_view_ViewGroup_Handler:Lorletra.StickyHeadersRecyclerview.IStickyRecyclerHeadersAdapterInvoker, Lorletra.StickyHeadersRecyclerView")]
        RecyclerView.ViewHolder OnCreateHeaderViewHolder(ViewGroup parent);
    }

    /// <summary>
    /// Wraps a Java-side StickyRecyclerHeadersAdapter so managed code can call it.
    /// </summary>
    [global::Android.Runtime.Register("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter", DoNotGenerateAcw=true)]
    internal class IStickyRecyclerHeadersAdapterInvoker : Java.Lang.Object, IStickyRecyclerHeadersAdapter
    {
        /// <summary>
        /// Names the Java interface by its JNI path; java_class_ref and the JniPeerMembers override
        /// both read the type from here.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter", typeof(IStickyRecyclerHeadersAdapterInvoker));

        /// <summary>
        /// These static fields keep each callback delegate alive after it has been handed to native
        /// code; each one is created the first time its Get...Handler method runs.
        /// </summary>
        static Delegate cb_getItemCount;
        static Delegate cb_getHeaderId_I;
        static Delegate cb_onBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I;
        static Delegate cb_onCreateHeaderViewHolder_Landroid_view_ViewGroup_;

        /// <summary>
        /// Holds a global reference to the wrapped object's own runtime class. The constructor
        /// takes it and Dispose releases it. Each id_ field below caches a method id looked up on
        /// this class, and stays zero until first use.
        /// </summary>
        IntPtr class_ref;
        IntPtr id_getItemCount;
        IntPtr id_getHeaderId_I;
        IntPtr id_onBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I;
        IntPtr id_onCreateHeaderViewHolder_Landroid_view_ViewGroup_;

        /// <summary>
        /// The class handle of the interface itself, which Validate uses for its instance check.
        /// </summary>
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

        /// <summary>
        /// Returns the managed object for a JNI handle, typed as this interface; transfer says what
        /// happens to the reference passed in.
        /// </summary>
        public static IStickyRecyclerHeadersAdapter GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IStickyRecyclerHeadersAdapter>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the base-constructor call, so a handle whose object does not implement the
        /// Java interface throws InvalidCastException before any wrapper exists.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.lorletra.stickyheadersrecyclerview.StickyRecyclerHeadersAdapter'.");
            return handle;
        }

        /// <summary>
        /// Deletes the class global reference before the base disposal runs. Zeroing class_ref
        /// means a second Dispose skips the delete rather than freeing the reference twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IStickyRecyclerHeadersAdapterInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference, which is only valid in the current JNI
            // frame. Promoting it to a global reference and deleting the local one lets class_ref
            // be used on later calls.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        static Delegate GetGetItemCountHandler()
        {
            if (cb_getItemCount == null)
                cb_getItemCount = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetItemCount));
            return cb_getItemCount;
        }

        /// <summary>
        /// Runs when Java calls getItemCount on a managed implementation. DoNotTransfer leaves the
        /// caller's reference alone, and the managed object found for it supplies the answer.
        /// </summary>
        static int n_GetItemCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<IStickyRecyclerHeadersAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ItemCount;
        }

        public unsafe int ItemCount
        {
            get
            {
                // The method id is looked up once per wrapper and then reused; a zero value means
                // it has not been looked up yet.
                if (id_getItemCount == IntPtr.Zero)
                    id_getItemCount = JNIEnv.GetMethodID(class_ref, "getItemCount", "()I");
                return JNIEnv.CallIntMethod(this.Handle, id_getItemCount);
            }
        }

        static Delegate GetGetHeaderId_IHandler()
        {
            if (cb_getHeaderId_I == null)
                cb_getHeaderId_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_J(n_GetHeaderId_I));
            return cb_getHeaderId_I;
        }

        static long n_GetHeaderId_I(IntPtr jnienv, IntPtr native__this, int position)
        {
            var __this = Java.Lang.Object.GetObject<IStickyRecyclerHeadersAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.GetHeaderId(position);
        }

        public unsafe long GetHeaderId(int position)
        {
            if (id_getHeaderId_I == IntPtr.Zero)
                id_getHeaderId_I = JNIEnv.GetMethodID(class_ref, "getHeaderId", "(I)J");
            // One JValue slot per Java argument, on the stack and in signature order; position
            // goes in as a Java int.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (position);
            return JNIEnv.CallLongMethod(this.Handle, id_getHeaderId_I, __args);
        }

        static Delegate GetOnBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_IHandler()
        {
            if (cb_onBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I == null)
                cb_onBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLI_V(n_OnBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I));
            return cb_onBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I;
        }

        static void n_OnBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I(IntPtr jnienv, IntPtr native__this, IntPtr native_holder, int position)
        {
            var __this = Java.Lang.Object.GetObject<IStickyRecyclerHeadersAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The holder handle still belongs to the Java caller, so it is wrapped without taking
            // over its reference.
            var holder = Java.Lang.Object.GetObject<RecyclerView.ViewHolder>(native_holder, JniHandleOwnership.DoNotTransfer);
            __this.OnBindHeaderViewHolder(holder, position);
        }

        public unsafe void OnBindHeaderViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (id_onBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I == IntPtr.Zero)
                id_onBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I = JNIEnv.GetMethodID(class_ref, "onBindHeaderViewHolder", "(Landroidx/recyclerview/widget/RecyclerView$ViewHolder;I)V");
            JValue* __args = stackalloc JValue [2];
            // A null holder is passed as a null Java reference, not as a wrapper.
            __args [0] = new JValue (holder == null ? IntPtr.Zero : holder.Handle);
            __args [1] = new JValue (position);
            JNIEnv.CallVoidMethod(this.Handle, id_onBindHeaderViewHolder_Landroidx_recyclerview_widget_RecyclerView_ViewHolder_I, __args);
        }

        static Delegate GetOnCreateHeaderViewHolder_Landroid_view_ViewGroup_Handler()
        {
            if (cb_onCreateHeaderViewHolder_Landroid_view_ViewGroup_ == null)
                cb_onCreateHeaderViewHolder_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_OnCreateHeaderViewHolder_Landroid_view_ViewGroup_));
            return cb_onCreateHeaderViewHolder_Landroid_view_ViewGroup_;
        }

        static IntPtr n_OnCreateHeaderViewHolder_Landroid_view_ViewGroup_(IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
        {
            var __this = Java.Lang.Object.GetObject<IStickyRecyclerHeadersAdapter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var parent = Java.Lang.Object.GetObject<ViewGroup>(native_parent, JniHandleOwnership.DoNotTransfer);
            // The managed result goes back to Java as a new local reference, which is the form a
            // native method returns objects in.
            return JNIEnv.ToLocalJniHandle(__this.OnCreateHeaderViewHolder(parent));
        }

        public unsafe RecyclerView.ViewHolder OnCreateHeaderViewHolder(ViewGroup parent)
        {
            if (id_onCreateHeaderViewHolder_Landroid_view_ViewGroup_ == IntPtr.Zero)
                id_onCreateHeaderViewHolder_Landroid_view_ViewGroup_ = JNIEnv.GetMethodID(class_ref, "onCreateHeaderViewHolder", "(Landroid/view/ViewGroup;)Landroidx/recyclerview/widget/RecyclerView$ViewHolder;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (parent == null ? IntPtr.Zero : parent.Handle);
            // CallObjectMethod hands back a local reference; TransferLocalRef lets the wrapper
            // take it over, so no local reference is left behind.
            return Java.Lang.Object.GetObject<RecyclerView.ViewHolder>(JNIEnv.CallObjectMethod(this.Handle, id_onCreateHeaderViewHolder_Landroid_view_ViewGroup_, __args), JniHandleOwnership.TransferLocalRef);
        }
    }
}
