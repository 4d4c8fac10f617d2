/*
 * Wraps a Java object with int fields width and height. The constructor passes both values to
 * Java, and the Width and Height properties read and write the fields directly over JNI rather
 * than through methods.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System.Diagnostics;
using System;
using System.ComponentModel;

namespace Com.Syrelin.Core.Internal.Model
{
    [Register("com/syrelin/core/internal/model/ViewDimension", DoNotGenerateAcw = true)]
    public sealed class ViewDimension : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/syrelin/core/internal/model/ViewDimension", typeof(ViewDimension));

        [Register("height")]
        public int Height
        {
            get
            {
                const string __id = "height.I";
                // GetInt32Value reads the Java field each time and the value is not cached, so a
                // write made from Java shows on the next read.
                return _members.InstanceFields.GetInt32Value(__id, this);
            }
            set
            {
                const string __id = "height.I";
                // Writes go straight into the Java field through JNI, so no Java setter logic runs
                // and any int, negative included, is stored as given.
                _members.InstanceFields.SetValue(__id, this, value);
            }
        }

        [Register("width")]
        public int Width
        {
            get
            {
                const string __id = "width.I";
                return _members.InstanceFields.GetInt32Value(__id, this);
            }
            set
            {
                const string __id = "width.I";
                _members.InstanceFields.SetValue(__id, this, value);
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        internal ViewDimension(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(II)V", "")]
        public unsafe ViewDimension(int width, int height) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(II)V";

            // A non-zero Handle means a Java object is already attached, so creation is skipped
            // rather than building a second one.
            if (Handle != IntPtr.Zero)
                return;

            // The order follows the (II)V signature, width first: new ViewDimension(1080, 1920)
            // passes 1080 as width and 1920 as height.
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(width);
            __args[1] = new JniArgumentValue(height);
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }
    }
}
