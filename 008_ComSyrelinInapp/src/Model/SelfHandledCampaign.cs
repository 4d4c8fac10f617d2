/*
 * Wraps a Java self-handled campaign object that holds a string payload and a long dismiss
 * interval. Both values can be read and written directly as Java instance fields, and Component1
 * and Component2 return a String and a long from the object. Copy asks Java for a campaign built
 * from a given payload and interval. The constructor and Copy both pass a String and then a long,
 * matching their JNI signatures, and each member finds its field or method through the shared
 * static _members table.
 */
using Android.Runtime;
using Com.Syrelin.Inapp.Model.Actions;
using Java.Interop;
using Java.Lang;
using System;

namespace Com.Syrelin.Inapp.Model {
    /// <summary>
    /// <para>Class representing self handled InApp messages</para>
    /// </summary>
    /// <java-name>com/syrelin/inapp/model/SelfHandledCampaign</java-name>
    [global::Android.Runtime.Register ("com/syrelin/inapp/model/SelfHandledCampaign", DoNotGenerateAcw=true)]
    public sealed class SelfHandledCampaign : global::Java.Lang.Object {
        /// <summary>
        /// Accesses the Java field by name and type code, where J is the JNI code for long. Reads
        /// and writes go straight to the field, not through a Java getter or setter.
        /// </summary>
        [Register ("dismissInterval")]
        public long DismissInterval {
            get {
                return _members.InstanceFields.GetInt64Value ("dismissInterval.J", this);
            }
            set {
                _members.InstanceFields.SetValue ("dismissInterval.J", this, value);
            }
        }

        [Register ("payload")]
        public string? Payload {
            get {
                // GetObjectValue returns a local reference to the field's String. GetString copies
                // it into a managed string and releases it.
                return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("payload.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // The Java field keeps its own reference to the new string, so the local reference
                // is deleted in the finally block even if SetValue throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    _members.InstanceFields.SetValue ("payload.Ljava/lang/String;", this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Class handle of com/syrelin/inapp/model/SelfHandledCampaign.
        /// </summary>
        internal   static  nint  class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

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
        /// Used when Java hands out an existing object, such as the result of Copy. No Java
        /// constructor runs.
        /// </summary>
        internal SelfHandledCampaign (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/inapp/model/SelfHandledCampaign", typeof (SelfHandledCampaign));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='SelfHandledCampaign']/constructor[@name='SelfHandledCampaign' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
        [Register (".ctor", "(Ljava/lang/String;J)V", "")]
        public unsafe SelfHandledCampaign (string payload, long dismissInterval) : base (new System.IntPtr (0), JniHandleOwnership.DoNotTransfer)
        {
            // Skips construction when a Java instance is already attached.
            if (Handle != IntPtr.Zero)
                return;


            // Only payload needs a local reference, which is released in finally. dismissInterval
            // is a primitive and goes into its slot as a long with no conversion.
            global::System.IntPtr native_payload = global::Android.Runtime.JNIEnv.NewString (payload);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_payload);
                __args [1] = new JniArgumentValue (dismissInterval);
                // The signature "(Ljava/lang/String;J)V" fixes the order: String in slot 0, long
                // in slot 1.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;J)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;J)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_payload);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='SelfHandledCampaign']/method[@name='component1' and count(parameter)=0]"
        [Register ("component1", "()Ljava/lang/String;", "")]
        public unsafe string? Component1 ()
        {
            const string __id = "component1.()Ljava/lang/String;";
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // Calls the Java method rather than reading the field as Payload does. The local
            // reference is copied and then freed.
            return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='SelfHandledCampaign']/method[@name='component2' and count(parameter)=0]"
        [Register ("component2", "()J", "")]
        public unsafe long Component2 ()
        {
            const string __id = "component2.()J";
            // A long result comes back as a plain value, so there is no reference to release.
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='SelfHandledCampaign']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
        [Register ("copy", "(Ljava/lang/String;J)Lcom/syrelin/inapp/model/SelfHandledCampaign;", "")]
        public unsafe global::Com.Syrelin.Inapp.Model.SelfHandledCampaign? Copy (string payload, long dismissInterval)
        {
            // The payload local reference is deleted only after GetObject has wrapped the result,
            // because the finally block runs after the return expression is evaluated.
            global::System.IntPtr native_payload = global::Android.Runtime.JNIEnv.NewString (payload);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_payload);
                __args [1] = new JniArgumentValue (dismissInterval);
                const string __id = "copy.(Ljava/lang/String;J)Lcom/syrelin/inapp/model/SelfHandledCampaign;";
                // Calls copy nonvirtually on this object with the new values. The result is
                // wrapped through the internal handle constructor or an existing wrapper.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<Com.Syrelin.Inapp.Model.SelfHandledCampaign> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_payload);
            }
        }

    }
}
