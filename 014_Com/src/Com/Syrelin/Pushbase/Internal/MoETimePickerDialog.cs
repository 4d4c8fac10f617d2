/*
 * Wraps a Java TimePickerDialog subclass that adds setMax and setMin, each taking an hour and a
 * minute. The public constructor creates the Java dialog through JNI with a listener, the initial
 * time and a 24-hour flag. Unlike the sealed wrappers, this class can be subclassed: SetMax and
 * SetMin are virtual, and each has a static handler getter and an n_ callback. As a result, Java
 * calls to setMax or setMin on a managed subclass are routed into the managed override. Outgoing
 * calls go through virtual JNI dispatch.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using System;
using IJavaObject = Java.Interop.IJavaPeerable;

namespace Com.Syrelin.Pushbase.Internal
{
    [global::Android.Runtime.Register("com/syrelin/pushbase/internal/MoETimePickerDialog", DoNotGenerateAcw = true)]
    public class MoETimePickerDialog : global::Android.App.TimePickerDialog
    {
        /// <summary>
        /// Member table for the Java dialog class, used by the constructor, SetMax, SetMin and the
        /// peer overrides.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/syrelin/pushbase/internal/MoETimePickerDialog", typeof(MoETimePickerDialog));

        /// <summary>
        /// Cached JNI callback delegates, created lazily by the handler getters on first request
        /// and reused afterwards. Holding them in static fields keeps them from being collected
        /// while Java can still call them.
        /// </summary>
        static global::System.Delegate cb_setMax_II;
        static global::System.Delegate cb_setMin_II;

        internal static new System.IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Used for existing Java references and by subclasses; transfer controls ownership of the
        /// reference.
        /// </summary>
        protected MoETimePickerDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The arguments are packed in the exact order of the JNI signature: Context, listener, int
        /// hour, int minute, boolean. For example, (ctx, l, 14, 5, true) opens the dialog at 14:05
        /// in 24-hour mode.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(Landroid/content/Context;Landroid/app/TimePickerDialog$OnTimeSetListener;IIZ)V", "")]
        public unsafe MoETimePickerDialog(global::Android.Content.Context context, global::Android.App.TimePickerDialog.IOnTimeSetListener callBack, int hourOfDay, int minute, bool is24HourView) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already bound, for example because Java created this peer, no
            // second dialog is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue((context == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                // callBack must derive from Java.Lang.Object. Any other implementation of the
                // interface fails this cast with InvalidCastException before Java is reached.
                __args[1] = new JniArgumentValue((callBack == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)callBack).Handle);
                __args[2] = new JniArgumentValue(hourOfDay);
                __args[3] = new JniArgumentValue(minute);
                __args[4] = new JniArgumentValue(is24HourView);
                // Allocate, bind with SetHandle, then run the Java constructor. The peer is bound
                // before the Java constructor can call any overridden method.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Landroid/app/TimePickerDialog$OnTimeSetListener;IIZ)V", GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Landroid/app/TimePickerDialog$OnTimeSetListener;IIZ)V", this, __args);
            }
            finally
            {
                // Keeps the context and listener peers alive until the Java constructor has used
                // their handles.
                global::System.GC.KeepAlive(context);
                global::System.GC.KeepAlive(callBack);
            }
        }

        /// <summary>
        /// Named in the Register attribute on SetMax, so the runtime asks for it when wiring native
        /// setMax for a managed subclass. It builds the delegate once and returns the cached one
        /// after that.
        /// </summary>
        static global::System.Delegate GetSetMax_IIHandler()
        {
            if (cb_setMax_II == null)
                cb_setMax_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_SetMax_II));
            return cb_setMax_II;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed peer for native__this without taking
        /// ownership, because that reference belongs to the JNI call, and then calls the virtual
        /// SetMax so an override runs.
        /// </summary>
        static void n_SetMax_II(IntPtr jnienv, IntPtr native__this, int hour, int minute)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.MoETimePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetMax(hour, minute);
        }

        /// <summary>
        /// Forwards to Java's setMax through virtual dispatch. For example, SetMax(18, 30) sends 18
        /// and 30 as two Java ints in that order; which ranges are accepted is decided in Java.
        /// </summary>
        [global::Android.Runtime.Register("setMax", "(II)V", "GetSetMax_IIHandler")]
        public virtual unsafe void SetMax(int hour, int minute)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(hour);
            __args[1] = new JniArgumentValue(minute);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setMax.(II)V", this, __args);
        }

        /// <summary>
        /// Same lazy caching as GetSetMax_IIHandler, for the setMin registration.
        /// </summary>
        static global::System.Delegate GetSetMin_IIHandler()
        {
            if (cb_setMin_II == null)
                cb_setMin_II = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPII_V(n_SetMin_II));
            return cb_setMin_II;
        }

        /// <summary>
        /// Mirror of n_SetMax_II: resolves the peer without taking the reference, then calls the
        /// virtual SetMin.
        /// </summary>
        static void n_SetMin_II(IntPtr jnienv, IntPtr native__this, int hour, int minute)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.MoETimePickerDialog>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetMin(hour, minute);
        }

        /// <summary>
        /// Forwards hour and minute, in that order, to Java's setMin through virtual dispatch, as
        /// SetMax does.
        /// </summary>
        [global::Android.Runtime.Register("setMin", "(II)V", "GetSetMin_IIHandler")]
        public virtual unsafe void SetMin(int hour, int minute)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(hour);
            __args[1] = new JniArgumentValue(minute);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setMin.(II)V", this, __args);
        }
    }
}
