/*
 * Wraps a Java in-app data object that extends InAppBaseData and adds an Android Activity getter.
 * It has no public constructor, so instances only come from wrapping existing Java objects through
 * the internal handle constructor. Both the Activity getter and the inherited CampaignData getter
 * then read from that object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Syrelin.Inapp.Model {
    /// <summary>
    /// <para>Class holding all the data shown/clicked as InApp Template</para>
    /// </summary>
    /// <java-name>com/syrelin/inapp/model/InAppData</java-name>
    [global::Android.Runtime.Register ("com/syrelin/inapp/model/InAppData", DoNotGenerateAcw=true)]
    public sealed class InAppData : global::Com.Syrelin.Inapp.Model.InAppBaseData {
        /// <summary>
        /// Class handle of com/syrelin/inapp/model/InAppData.
        /// </summary>
        internal   static  nint  class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Replaces the InAppBaseData table, so getActivity is looked up on the InAppData Java
        /// class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The only constructor. It wraps an existing Java object and chains to the protected
        /// InAppBaseData constructor.
        /// </summary>
        internal InAppData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/inapp/model/InAppData", typeof (InAppData));


        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='InAppData']/method[@name='getActivity' and count(parameter)=0]"
        public unsafe global::Android.App.Activity? Activity {
            [Register ("getActivity", "()Landroid/app/Activity;", "")]
            get {
                const string __id = "getActivity.()Landroid/app/Activity;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Returns the Activity wrapper, or null when the Java getter returns null. The
                // wrapper takes over the local reference.
                return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

    }
}
