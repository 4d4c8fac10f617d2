/*
 * Wraps a Java campaign-data object that holds a campaign id, an optional campaign name and an
 * optional CampaignContext, and exposes those three values as read-only properties. The
 * constructor turns both strings into JNI local references and passes them, with the context's
 * handle, to the Java constructor. It then binds the new object to this wrapper and frees the
 * string references. Getters call the Java accessors directly and turn each returned local
 * reference into a managed string or a CampaignContext wrapper, using the static _members table to
 * look up the class and methods.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Syrelin.Inapp.Model {
    /// <summary>
    /// <para>Holds the id, the name and the context of the campaign which user has engaged with.</para>
    /// </summary>
    /// <java-name>com/syrelin/inapp/model/CampaignData</java-name>
    [global::Android.Runtime.Register ("com/syrelin/inapp/model/CampaignData", DoNotGenerateAcw=true)]
    public sealed class CampaignData : global::Java.Lang.Object {
        /// <summary>
        /// Class handle of com/syrelin/inapp/model/CampaignData, resolved through _members.
        /// </summary>
        internal   static  nint  class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives base-class lookups this class's _members table, so they resolve on the Java
        /// CampaignData class.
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
        /// Reached when GetObject wraps a Java CampaignData, for example from
        /// InAppBaseData.CampaignData. It attaches to the existing object and creates none.
        /// </summary>
        internal CampaignData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/inapp/model/CampaignData", typeof (CampaignData));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignData']/constructor[@name='CampaignData' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.syrelin.inapp.model.CampaignContext']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/model/CampaignContext;)V", "")]
        public unsafe CampaignData (string campaignId, string? campaignName, global::Com.Syrelin.Inapp.Model.CampaignContext? campaignContext) : base (new System.IntPtr (0), JniHandleOwnership.DoNotTransfer)
        {
            // Stops if a Java instance is already attached, so a second Java object is not built.
            if (Handle != IntPtr.Zero)
                return;


            // campaignId is non-nullable and campaignName is nullable. Both pass through
            // NewString, and both local references are released in the finally block.
            global::System.IntPtr native_campaignId = global::Android.Runtime.JNIEnv.NewString (campaignId);
            global::System.IntPtr native_campaignName = global::Android.Runtime.JNIEnv.NewString (campaignName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_campaignId);
                __args [1] = new JniArgumentValue (native_campaignName);
                // CampaignContext already derives from Java.Lang.Object, so its Handle is read
                // without a cast. A null context is sent as a null reference.
                __args [2] = new JniArgumentValue ((campaignContext is null) ? IntPtr.Zero : campaignContext.Handle);
                // The signature string fixes the argument order as id, name, context, and the
                // slots above must follow it. The same string appears in Register and
                // FinishCreateInstance too.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/model/CampaignContext;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/model/CampaignContext;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaignId);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaignName);
                // Only campaignContext is kept alive. The two strings reach Java as the local
                // references deleted just above.
                global::System.GC.KeepAlive (campaignContext);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignData']/method[@name='getCampaignContext' and count(parameter)=0]"
        public unsafe global::Com.Syrelin.Inapp.Model.CampaignContext? CampaignContext {
            // The property shares its name with the CampaignContext type, which is why the type is
            // written fully qualified throughout this class.
            [Register ("getCampaignContext", "()Lcom/syrelin/inapp/model/CampaignContext;", "")]
            get {
                const string __id = "getCampaignContext.()Lcom/syrelin/inapp/model/CampaignContext;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Wraps the returned context reference, reusing or creating a managed wrapper. A
                // null reference gives null.
                return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Model.CampaignContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignData']/method[@name='getCampaignId' and count(parameter)=0]"
        public unsafe string? CampaignId {
            [Register ("getCampaignId", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getCampaignId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // GetString copies the id into a managed string and releases the local reference.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignData']/method[@name='getCampaignName' and count(parameter)=0]"
        public unsafe string? CampaignName {
            [Register ("getCampaignName", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getCampaignName.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // A null campaign name from Java comes back as null here.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

    }
}
