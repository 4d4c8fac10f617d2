/*
 * Wraps a Java click-event object built from an existing InAppBaseData and an optional Action.
 * Because it extends the InAppBaseData wrapper, the inherited CampaignData getter still works on
 * it, while Action is read through this class's own table. The constructor passes both handles to
 * the Java constructor and binds the new Java object to this wrapper. The Action getter turns the
 * returned reference into an Action wrapper.
 */
using Com.Syrelin.Inapp.Model.Actions;
using Java.Lang;
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Model {
    /// <summary>
    /// <para>This is the context of InApp click and self handled click event.</para>
    /// </summary>
    /// <java-name>com/syrelin/inapp/model/ClickData</java-name>
    [global::Android.Runtime.Register ("com/syrelin/inapp/model/ClickData", DoNotGenerateAcw=true)]
    public sealed class ClickData : global::Com.Syrelin.Inapp.Model.InAppBaseData {
        /// <summary>
        /// Class handle of com/syrelin/inapp/model/ClickData; campaign data is inherited from
        /// InAppBaseData.
        /// </summary>
        internal   static  nint  class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Replaces the InAppBaseData table, so members of this wrapper resolve getAction and
        /// construction on the ClickData Java class.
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
        /// Reached through GetObject when Java hands out a ClickData. It chains to the protected
        /// InAppBaseData constructor and creates no Java object.
        /// </summary>
        internal ClickData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/inapp/model/ClickData", typeof (ClickData));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='ClickData']/constructor[@name='ClickData' and count(parameter)=2 and parameter[1][@type='com.syrelin.inapp.model.InAppBaseData'] and parameter[2][@type='com.syrelin.inapp.model.actions.Action']]"
        [Register (".ctor", "(Lcom/syrelin/inapp/model/InAppBaseData;Lcom/syrelin/inapp/model/actions/Action;)V", "")]
        public unsafe ClickData (global::Com.Syrelin.Inapp.Model.InAppBaseData baseData, global::Com.Syrelin.Inapp.Model.Actions.Action? action) : base (new System.IntPtr (0), JniHandleOwnership.DoNotTransfer)
        {
            // Skips construction when a Java instance is already attached.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // baseData is cast to Java.Lang.Object only to read its Handle. It is declared
                // non-nullable, yet a null value is still sent as a null reference rather than
                // throwing here.
                __args [0] = new JniArgumentValue ((baseData is null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseData).Handle);
                // A null action is sent as a null reference, so a click with no action can be
                // built.
                __args [1] = new JniArgumentValue ((action is null) ? IntPtr.Zero : action.Handle);
                // The signature lists InAppBaseData and then Action, matching the slots above.
                // Changing either parameter type means changing this string in Register, here and
                // in FinishCreateInstance.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/model/InAppBaseData;Lcom/syrelin/inapp/model/actions/Action;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/model/InAppBaseData;Lcom/syrelin/inapp/model/actions/Action;)V", this, __args);
            } finally {
                // Keeps both argument wrappers alive until the Java constructor has used their raw
                // handles.
                global::System.GC.KeepAlive (baseData);
                global::System.GC.KeepAlive (action);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='ClickData']/method[@name='getAction' and count(parameter)=0]"
        public unsafe global::Com.Syrelin.Inapp.Model.Actions.Action? Action {
            [Register ("getAction", "()Lcom/syrelin/inapp/model/actions/Action;", "")]
            get {
                const string __id = "getAction.()Lcom/syrelin/inapp/model/actions/Action;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // Returns the Action wrapper, or null when the Java getter returns null. The
                // wrapper takes over the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Model.Actions.Action> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

    }
}
