/*
 * Wraps a Java RecyclerView item-touch listener class so managed code can create it, forward touch
 * events to it and receive header clicks from it. Each public method packs its arguments into a
 * JNI argument array and calls the Java method with the same signature. The static n_ methods
 * carry calls the other way: when Java calls a method that a managed subclass overrides, they turn
 * the raw handles back into managed objects and call the virtual member. The HeaderClick event is
 * built on SetOnHeaderClickListener through a listener object kept by weak reference, and a nested
 * invoker lets managed code call onHeaderClick on Java implementations of the listener interface.
 */
using System;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Java.Interop;

namespace Lorletra.StickyHeadersRecyclerview
{
    /// <summary>
    /// DoNotGenerateAcw=true ties this type to the named Java class and tells the build not to emit
    /// a Java callable wrapper for it, because the Java class already exists.
    /// </summary>
    [global::Android.Runtime.Register("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersTouchListener", DoNotGenerateAcw=true)]
    public class StickyRecyclerHeadersTouchListener : Java.Lang.Object, RecyclerView.IOnItemTouchListener
    {
        /// <summary>
        /// Shared peer-member table for the Java class; every instance call below finds its Java
        /// method here by the key "name.signature".
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersTouchListener", typeof(StickyRecyclerHeadersTouchListener));

        /// <summary>
        /// Delegate caches start as null and are built on the first call of the matching
        /// Get...Handler method, then reused for every later registration.
        /// </summary>
        static Delegate cb_getAdapter;
        static Delegate cb_onInterceptTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_;
        static Delegate cb_onRequestDisallowInterceptTouchEvent_Z;
        static Delegate cb_onTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_;
        static Delegate cb_setOnHeaderClickListener_Lcom_lorletra_stickyheadersrecyclerview_StickyRecyclerHeadersTouchListener_OnHeaderClickListener_;

        /// <summary>
        /// Holds the header-click implementor weakly, so the event accessors can find and reuse it
        /// without this wrapper keeping it alive.
        /// </summary>
        WeakReference weak_implementor_SetOnHeaderClickListener;

        /// <summary>
        /// JNI handle of the Java class, taken from the shared peer-member table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning the shared table makes base-class calls resolve against this Java class rather
        /// than a parent's.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java instance that already exists; transfer states whether
        /// this wrapper takes ownership of the passed reference.
        /// </summary>
        protected StickyRecyclerHeadersTouchListener(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroidx/recyclerview/widget/RecyclerView;Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersDecoration;)V", "")]
        public unsafe StickyRecyclerHeadersTouchListener(RecyclerView recyclerView, StickyRecyclerHeadersDecoration decor)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor: a RecyclerView and a decoration in, nothing
            // out.
            const string __id = "(Landroidx/recyclerview/widget/RecyclerView;Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersDecoration;)V";

            // A nonzero Handle means a Java peer already exists, for example when Java created the
            // object first, so a second Java instance must not be made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Two slots on the stack, one per argument; a null managed argument becomes a zero
                // handle, which Java sees as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(recyclerView == null ? IntPtr.Zero : recyclerView.Handle);
                __args[1] = new JniArgumentValue(decor == null ? IntPtr.Zero : decor.Handle);
                // Passing GetType() lets the runtime build the right Java type when a managed
                // subclass is constructed; SetHandle then takes over the returned local reference,
                // and FinishCreateInstance completes construction for that case.
                var __ref = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__ref.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps the managed wrappers reachable until the JNI call has used their handles;
                // without this the collector could finalize one and release its handle while Java
                // is still reading it.
                GC.KeepAlive(recyclerView);
                GC.KeepAlive(decor);
            }
        }

        /// <summary>
        /// Registered as the native side of getAdapter through the Register attribute on Adapter,
        /// so Java can reach a managed override.
        /// </summary>
        static Delegate GetGetAdapterHandler()
        {
            if (cb_getAdapter == null)
                cb_getAdapter = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAdapter));
            return cb_getAdapter;
        }

        /// <summary>
        /// Called from Java with a borrowed this handle, so DoNotTransfer is used; the adapter goes
        /// back as a new local reference that Java owns.
        /// </summary>
        static IntPtr n_GetAdapter(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<StickyRecyclerHeadersTouchListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Adapter);
        }

        /// <summary>
        /// Calls Java getAdapter through virtual dispatch; TransferLocalRef lets the returned
        /// wrapper take and later free the local reference, and a Java null comes back as null.
        /// </summary>
        public virtual unsafe IStickyRecyclerHeadersAdapter Adapter
        {
            [Register("getAdapter", "()Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter;", "GetGetAdapterHandler")]
            get
            {
                var __result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAdapter.()Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersAdapter;", this, null);
                return Java.Lang.Object.GetObject<IStickyRecyclerHeadersAdapter>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Supplies the callback Java uses to reach a managed override of OnInterceptTouchEvent.
        /// </summary>
        static Delegate GetOnInterceptTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onInterceptTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_ == null)
                cb_onInterceptTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_Z(n_OnInterceptTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_));
            return cb_onInterceptTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_;
        }

        /// <summary>
        /// Turns the RecyclerView and MotionEvent handles into managed wrappers without taking
        /// ownership, since Java still owns those references.
        /// </summary>
        static bool n_OnInterceptTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_e)
        {
            var __this = Java.Lang.Object.GetObject<StickyRecyclerHeadersTouchListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<RecyclerView>(native_view, JniHandleOwnership.DoNotTransfer);
            var e = Java.Lang.Object.GetObject<MotionEvent>(native_e, JniHandleOwnership.DoNotTransfer);
            return __this.OnInterceptTouchEvent(view, e);
        }

        /// <summary>
        /// Returns the Java method's boolean as is; in the RecyclerView item-touch contract, true
        /// claims the gesture so the events that follow go to OnTouchEvent.
        /// </summary>
        [Register("onInterceptTouchEvent", "(Landroidx/recyclerview/widget/RecyclerView;Landroid/view/MotionEvent;)Z", "GetOnInterceptTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe bool OnInterceptTouchEvent(RecyclerView view, MotionEvent e)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(view == null ? IntPtr.Zero : view.Handle);
                __args[1] = new JniArgumentValue(e == null ? IntPtr.Zero : e.Handle);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("onInterceptTouchEvent.(Landroidx/recyclerview/widget/RecyclerView;Landroid/view/MotionEvent;)Z", this, __args);
            }
            finally
            {
                GC.KeepAlive(view);
                GC.KeepAlive(e);
            }
        }

        /// <summary>
        /// Supplies the callback Java uses to reach a managed override of
        /// OnRequestDisallowInterceptTouchEvent.
        /// </summary>
        static Delegate GetOnRequestDisallowInterceptTouchEvent_ZHandler()
        {
            if (cb_onRequestDisallowInterceptTouchEvent_Z == null)
                cb_onRequestDisallowInterceptTouchEvent_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_OnRequestDisallowInterceptTouchEvent_Z));
            return cb_onRequestDisallowInterceptTouchEvent_Z;
        }

        static void n_OnRequestDisallowInterceptTouchEvent_Z(IntPtr jnienv, IntPtr native__this, bool disallowIntercept)
        {
            var __this = Java.Lang.Object.GetObject<StickyRecyclerHeadersTouchListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.OnRequestDisallowInterceptTouchEvent(disallowIntercept);
        }

        [Register("onRequestDisallowInterceptTouchEvent", "(Z)V", "GetOnRequestDisallowInterceptTouchEvent_ZHandler")]
        public virtual unsafe void OnRequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            // Only a bool is passed, and no object handle is involved, so no try/finally with
            // KeepAlive is needed here.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(disallowIntercept);
            _members.InstanceMethods.InvokeVirtualVoidMethod("onRequestDisallowInterceptTouchEvent.(Z)V", this, __args);
        }

        /// <summary>
        /// Supplies the callback Java uses to reach a managed override of OnTouchEvent.
        /// </summary>
        static Delegate GetOnTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_Handler()
        {
            if (cb_onTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_ == null)
                cb_onTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_OnTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_));
            return cb_onTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_;
        }

        /// <summary>
        /// Java expects no result from onTouchEvent, so the managed call's outcome is discarded.
        /// </summary>
        static void n_OnTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_e)
        {
            var __this = Java.Lang.Object.GetObject<StickyRecyclerHeadersTouchListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var view = Java.Lang.Object.GetObject<RecyclerView>(native_view, JniHandleOwnership.DoNotTransfer);
            var e = Java.Lang.Object.GetObject<MotionEvent>(native_e, JniHandleOwnership.DoNotTransfer);
            __this.OnTouchEvent(view, e);
        }

        /// <summary>
        /// Forwards each touch event to the Java onTouchEvent; view and e follow the same
        /// null-to-zero-handle rule as the constructor.
        /// </summary>
        [Register("onTouchEvent", "(Landroidx/recyclerview/widget/RecyclerView;Landroid/view/MotionEvent;)V", "GetOnTouchEvent_Landroidx_recyclerview_widget_RecyclerView_Landroid_view_MotionEvent_Handler")]
        public virtual unsafe void OnTouchEvent(RecyclerView view, MotionEvent e)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(view == null ? IntPtr.Zero : view.Handle);
                __args[1] = new JniArgumentValue(e == null ? IntPtr.Zero : e.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("onTouchEvent.(Landroidx/recyclerview/widget/RecyclerView;Landroid/view/MotionEvent;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(view);
                GC.KeepAlive(e);
            }
        }

        /// <summary>
        /// Supplies the callback Java uses to reach a managed override of SetOnHeaderClickListener.
        /// </summary>
        static Delegate GetSetOnHeaderClickListener_Lcom_lorletra_stickyheadersrecyclerview_StickyRecyclerHeadersTouchListener_OnHeaderClickListener_Handler()
        {
            if (cb_setOnHeaderClickListener_Lcom_lorletra_stickyheadersrecyclerview_StickyRecyclerHeadersTouchListener_OnHeaderClickListener_ == null)
                cb_setOnHeaderClickListener_Lcom_lorletra_stickyheadersrecyclerview_StickyRecyclerHeadersTouchListener_OnHeaderClickListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOnHeaderClickListener_Lcom_lorletra_stickyheadersrecyclerview_StickyRecyclerHeadersTouchListener_OnHeaderClickListener_));
            return cb_setOnHeaderClickListener_Lcom_lorletra_stickyheadersrecyclerview_StickyRecyclerHeadersTouchListener_OnHeaderClickListener_;
        }

        static void n_SetOnHeaderClickListener_Lcom_lorletra_stickyheadersrecyclerview_StickyRecyclerHeadersTouchListener_OnHeaderClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
        {
            var __this = Java.Lang.Object.GetObject<StickyRecyclerHeadersTouchListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener handle is wrapped as the interface type; if it is a Java
            // implementation, the invoker below becomes its wrapper.
            var listener = Java.Lang.Object.GetObject<IOnHeaderClickListener>(native_listener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnHeaderClickListener(listener);
        }

        /// <summary>
        /// Passing null sends Java null; the HeaderClick remove accessor relies on this to detach
        /// the listener once no handlers remain.
        /// </summary>
        [Register("setOnHeaderClickListener", "(Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersTouchListener$OnHeaderClickListener;)V", "GetSetOnHeaderClickListener_Lcom_lorletra_stickyheadersrecyclerview_StickyRecyclerHeadersTouchListener_OnHeaderClickListener_Handler")]
        public virtual unsafe void SetOnHeaderClickListener(IOnHeaderClickListener listener)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOnHeaderClickListener.(Lcom/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersTouchListener$OnHeaderClickListener;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(listener);
            }
        }

        /// <summary>Occurs when the item header is clicked.</summary>
        public event System.EventHandler<HeaderClickEventArgs> HeaderClick
        {
            add
            {
                // EventHelper reuses the implementor held in the weak reference while it is still
                // alive; otherwise it builds one with the factory below and registers it through
                // SetOnHeaderClickListener, then adds the handler to it.
                EventHelper.AddEventHandler<IOnHeaderClickListener, IOnHeaderClickListenerImplementor>(
                    ref weak_implementor_SetOnHeaderClickListener,
                    __CreateIOnHeaderClickListenerImplementor,
                    SetOnHeaderClickListener,
                    __h => __h.Handler += value);
            }
            remove
            {
                // After removing the handler, __IsEmpty checks whether the implementor has any
                // handlers left; if not, the listener is cleared by passing null to Java.
                EventHelper.RemoveEventHandler<IOnHeaderClickListener, IOnHeaderClickListenerImplementor>(
                    ref weak_implementor_SetOnHeaderClickListener,
                    IOnHeaderClickListenerImplementor.__IsEmpty,
                    __v => SetOnHeaderClickListener(null),
                    __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Passes this touch listener as the sender that every HeaderClick handler receives.
        /// </summary>
        IOnHeaderClickListenerImplementor __CreateIOnHeaderClickListenerImplementor()
        {
            return new IOnHeaderClickListenerImplementor(this);
        }

        /// <summary>The header click event argument class holding all pertinent information about the event.</summary>
        public class HeaderClickEventArgs : EventArgs
        {
            /// <summary>Initializes a new instance of the <see cref="HeaderClickEventArgs" /> class.</summary>
            ///
            /// <param name="header">The header.</param>
            /// <param name="position">The index to the item in the item list.</param>
            /// <param name="headerId">The header identifier.</param>
            public HeaderClickEventArgs(View header, int position, long headerId)
            {
                // Stores the three values exactly as Java supplied them; the properties are
                // get-only, so the arguments cannot change after construction.
                this.Header = header;
                this.Position = position;
                this.HeaderId = headerId;
            }

            /// <summary>Gets the header.</summary>
            public View Header { get; }
            /// <summary>Gets the index to the item in the item list.</summary>
            public int Position { get; }
            /// <summary>Gets the header identifier.</summary>
            public long HeaderId { get; }
        }

        /// <summary>
        /// The third Register argument names the invoker type, so a Java object seen as this
        /// interface is wrapped by IOnHeaderClickListenerInvoker.
        /// </summary>
        [global::Android.Runtime.Register("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersTouchListener$OnHeaderClickListener", "", "Lorletra.StickyHeadersRecyclerview.StickyRecyclerHeadersTouchListener/IOnHeaderClickListenerInvoker")]
        public interface IOnHeaderClickListener : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// JNI signature (View, int, long) returning void; the connector names the invoker,
            /// where the Java-to-managed callback for this method lives.
            /// </summary>
            [Register("onHeaderClick", "(Landroid/view/View;IJ)V", "GetOnHeaderClick_Landroid_view_View_IJHandler:Lorletra.StickyHeadersRecyclerview.StickyRecyclerHeadersTouchListener/IOnHeaderClickListenerInvoker, Lorletra.StickyHeadersRecyclerView")]
            void OnHeaderClick(Android.Views.View header, int position, long headerId);
        }

        [global::Android.Runtime.Register("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersTouchListener$OnHeaderClickListener", DoNotGenerateAcw=true)]
        internal class IOnHeaderClickListenerInvoker : Java.Lang.Object, IOnHeaderClickListener
        {
            /// <summary>
            /// Own peer-member table keyed to the interface's Java name; java_class_ref reads from
            /// it for the instance check in Validate.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersTouchListener$OnHeaderClickListener", typeof(IOnHeaderClickListenerInvoker));

            static Delegate cb_onHeaderClick_Landroid_view_View_IJ;

            /// <summary>
            /// Global reference to the wrapped object's actual runtime class, not the interface; it
            /// is released in Dispose.
            /// </summary>
            IntPtr class_ref;
            /// <summary>
            /// Method ID for onHeaderClick, zero until the first call looks it up.
            /// </summary>
            IntPtr id_onHeaderClick_Landroid_view_View_IJ;

            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps a handle as the interface through the runtime lookup; transfer decides who
            /// owns the handle.
            /// </summary>
            public static IOnHeaderClickListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IOnHeaderClickListener>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor, so a handle whose object does not implement the
            /// Java interface fails with InvalidCastException before it is wrapped.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.lorletra.stickyheadersrecyclerview.StickyRecyclerHeadersTouchListener.OnHeaderClickListener'.");
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                // The zero check and reset free the global class reference at most once, even if
                // Dispose is called again.
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IOnHeaderClickListenerInvoker(IntPtr handle, JniHandleOwnership transfer)
                : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference that is valid only in the current JNI
                // frame, so it is promoted to a global reference and the local one is deleted at
                // once.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Supplies the callback Java uses when it calls onHeaderClick on a managed
            /// implementation of the interface.
            /// </summary>
            static Delegate GetOnHeaderClick_Landroid_view_View_IJHandler()
            {
                if (cb_onHeaderClick_Landroid_view_View_IJ == null)
                    cb_onHeaderClick_Landroid_view_View_IJ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLIJ_V(n_OnHeaderClick_Landroid_view_View_IJ));
                return cb_onHeaderClick_Landroid_view_View_IJ;
            }

            /// <summary>
            /// Resolves this and the header view from borrowed handles, then forwards position and
            /// headerId unchanged to the managed OnHeaderClick.
            /// </summary>
            static void n_OnHeaderClick_Landroid_view_View_IJ(IntPtr jnienv, IntPtr native__this, IntPtr native_header, int position, long headerId)
            {
                var __this = Java.Lang.Object.GetObject<IOnHeaderClickListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var header = Java.Lang.Object.GetObject<View>(native_header, JniHandleOwnership.DoNotTransfer);
                __this.OnHeaderClick(header, position, headerId);
            }

            public unsafe void OnHeaderClick(Android.Views.View header, int position, long headerId)
            {
                // The method ID is looked up on the object's own class on the first call and
                // cached; later calls skip the lookup.
                if (id_onHeaderClick_Landroid_view_View_IJ == IntPtr.Zero)
                    id_onHeaderClick_Landroid_view_View_IJ = JNIEnv.GetMethodID(class_ref, "onHeaderClick", "(Landroid/view/View;IJ)V");
                // Three JValues in Java parameter order: for a header view at position 5 with
                // headerId 2, the slots hold the view handle, 5 and 2L.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (header == null ? IntPtr.Zero : header.Handle);
                __args [1] = new JValue (position);
                __args [2] = new JValue (headerId);
                JNIEnv.CallVoidMethod (this.Handle, id_onHeaderClick_Landroid_view_View_IJ, __args);
            }
        }

        /// <summary>
        /// Registers the Java class that backs this implementor, so Java can hold it as an
        /// OnHeaderClickListener and call into it.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersTouchListener_OnHeaderClickListenerImplementor")]
        internal sealed class IOnHeaderClickListenerImplementor : global::Java.Lang.Object, IOnHeaderClickListener
        {
            /// <summary>
            /// Set once in the constructor and passed as sender on every click; the factory above
            /// sets it to the owning touch listener.
            /// </summary>
            object sender;

            /// <summary>
            /// Creates the Java instance through its no-argument constructor before the body runs,
            /// and the wrapper takes over the returned local reference.
            /// </summary>
            public IOnHeaderClickListenerImplementor(object sender)
                : base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/lorletra/stickyheadersrecyclerview/StickyRecyclerHeadersTouchListener_OnHeaderClickListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) (object) (this)).Handle, "()V");
                this.sender = sender;
            }

            #pragma warning disable 649
            /// <summary>
            /// Multicast handler that the event accessors add to and remove from; it is null when
            /// no handler is attached.
            /// </summary>
            public System.EventHandler<StickyRecyclerHeadersTouchListener.HeaderClickEventArgs> Handler;
            #pragma warning restore 649

            public void OnHeaderClick (View header, int position, long headerId)
            {
                // Copying to a local first means a handler removed between the null check and the
                // call cannot cause a call through null.
                var __h = Handler;
                if (__h != null)
                    __h (sender, new StickyRecyclerHeadersTouchListener.HeaderClickEventArgs (header, position, headerId));
            }

            /// <summary>
            /// True once the last handler has been removed; the HeaderClick remove accessor uses it
            /// to decide when to clear the Java listener.
            /// </summary>
            internal static bool __IsEmpty (IOnHeaderClickListenerImplementor value)
            {
                return value.Handler == null;
            }
        }
    }
}
