/*
 * Wraps a Java in-app base data object that carries a CampaignData and extends the core BaseData
 * wrapper. It can be created from a CampaignData and an AccountMeta, or from another
 * InAppBaseData, and a getter returns its CampaignData. Unlike the sealed wrappers beside it, this
 * class can be derived from and its handle constructor is protected. ClickData and InAppData
 * derive from it, and each brings its own _members table for its own Java class.
 */
using Android.Runtime;
using Com.Syrelin.Core.Model;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Syrelin.Inapp.Model {
    /// <summary>
    /// <para>Base class storing InApp data for both SelfHandled InApps and InApp messages</para>
    /// </summary>
    /// <java-name>com/syrelin/inapp/model/InAppBaseData</java-name>
    [global::Android.Runtime.Register ("com/syrelin/inapp/model/InAppBaseData", DoNotGenerateAcw=true)]
    public class InAppBaseData : global::Com.Syrelin.Core.Model.BaseData {
        /// <summary>
        /// Class handle of com/syrelin/inapp/model/InAppBaseData, which ClickData and InAppData
        /// both extend.
        /// </summary>
        internal   static  nint  class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

         /// <summary>
         /// Subclasses override this with their own table. The members of this class still call the
         /// static _members of InAppBaseData directly, so getCampaignData resolves on this Java
         /// class for every subclass.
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
        /// Protected so subclass wrappers can chain to it when they wrap existing Java objects. It
        /// creates no Java object itself.
        /// </summary>
        protected InAppBaseData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/inapp/model/InAppBaseData", typeof (InAppBaseData));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='InAppBaseData']/constructor[@name='InAppBaseData' and count(parameter)=2 and parameter[1][@type='com.syrelin.inapp.model.CampaignData'] and parameter[2][@type='com.syrelin.core.model.AccountMeta']]"
        [Register (".ctor", "(Lcom/syrelin/inapp/model/CampaignData;Lcom/syrelin/core/model/AccountMeta;)V", "")]
        public unsafe InAppBaseData (global::Com.Syrelin.Inapp.Model.CampaignData? campaignData, global::Com.Syrelin.Core.Model.AccountMeta? accountMeta) : base (new System.IntPtr (0), JniHandleOwnership.DoNotTransfer)
        {
            // Skips construction when a Java instance is already attached.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // CampaignData derives from Java.Lang.Object, so its Handle is read directly.
                // accountMeta is cast for the same purpose. Null arguments become null references.
                __args [0] = new JniArgumentValue ((campaignData is null) ? IntPtr.Zero : campaignData.Handle);
                __args [1] = new JniArgumentValue ((accountMeta is null) ? IntPtr.Zero : ((global::Java.Lang.Object) accountMeta).Handle);
                // Because the class is not sealed, this.GetType() may be a managed subclass.
                // StartCreateInstance uses it to choose the Java class to create, and
                // FinishCreateInstance then completes the InAppBaseData constructor on that
                // object.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/CampaignData;Lcom/syrelin/core/model/AccountMeta;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/CampaignData;Lcom/syrelin/core/model/AccountMeta;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (campaignData);
                global::System.GC.KeepAlive (accountMeta);
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='InAppBaseData']/constructor[@name='InAppBaseData' and count(parameter)=1 and parameter[1][@type='com.syrelin.inapp.model.InAppBaseData']]"
        [Register (".ctor", "(Lcom/syrelin/inapp/model/InAppBaseData;)V", "")]
        public unsafe InAppBaseData (global::Com.Syrelin.Inapp.Model.InAppBaseData? inAppBaseData) : base (new System.IntPtr (0), JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Passes the handle of an existing InAppBaseData to the Java one-argument
                // constructor. A null argument becomes a null reference.
                __args [0] = new JniArgumentValue ((inAppBaseData is null) ? IntPtr.Zero : inAppBaseData.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/InAppBaseData;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/InAppBaseData;)V", this, __args);
            } finally {
                // Keeps the source wrapper alive until the Java constructor has read its handle.
                global::System.GC.KeepAlive (inAppBaseData);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='InAppBaseData']/method[@name='getCampaignData' and count(parameter)=0]"
        public unsafe global::Com.Syrelin.Inapp.Model.CampaignData? CampaignData {
            [Register ("getCampaignData", "()Lcom/syrelin/inapp/model/CampaignData;", "")]
            get {
                const string __id = "getCampaignData.()Lcom/syrelin/inapp/model/CampaignData;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Returns the CampaignData wrapper, or null when Java returns null. ClickData and
                // InAppData inherit this getter.
                return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Model.CampaignData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
