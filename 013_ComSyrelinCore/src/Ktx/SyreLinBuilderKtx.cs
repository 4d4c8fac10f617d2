/*
 * Wraps the Java builder class com/syrelin/core/ktx/SyreLinBuilderKtx so .NET code can construct
 * it with a full set of configuration objects and then call build to get a SyreLin instance. The
 * public constructor converts each managed argument to a JNI value, creates the Java object
 * through the shared _members table and binds the new reference to this peer. Build then invokes
 * the Java build method through the same table on that reference, so it needs construction to have
 * finished first. The internal constructor instead adopts a Java reference that already exists.
 */
using System;
using Android.App;
using Android.Runtime;
using Java.Interop;
using Com.Syrelin.Core;
using Com.Syrelin.Core.Config;
using Com.Syrelin.Core.Model;

namespace Com.Syrelin.Core.Ktx
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.ktx']/class[@name='SyreLinBuilderKtx']"
    [global::Android.Runtime.Register ("com/syrelin/core/ktx/SyreLinBuilderKtx", DoNotGenerateAcw=true)]
    public sealed class SyreLinBuilderKtx : global::Java.Lang.Object {
        /// <summary>
        /// Binds to the Java class com/syrelin/core/ktx/SyreLinBuilderKtx. Constructor and method
        /// calls below are resolved through it by JNI signature.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/ktx/SyreLinBuilderKtx", typeof (SyreLinBuilderKtx));

        /// <summary>
        /// Exposes the Java class handle held by _members; it is the same value ThresholdClass
        /// returns.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the base class the same member table this class uses for its own JNI constructor
        /// and method calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold members report this binding's own Java class and managed type, each taken
        /// from _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Adopts an existing Java reference instead of creating a new Java object, so no Java
        /// constructor runs; transfer tells the base class how to treat ownership of that
        /// reference.
        /// </summary>
        internal SyreLinBuilderKtx (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.ktx']/class[@name='SyreLinBuilderKtx']/constructor[@name='SyreLinBuilderKtx' and count(parameter)=19 and parameter[1][@type='android.app.Application'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.syrelin.core.config.NotificationConfig'] and parameter[4][@type='com.syrelin.core.config.FcmConfig'] and parameter[5][@type='com.syrelin.core.config.MiPushConfig'] and parameter[6][@type='com.syrelin.core.config.PushKitConfig'] and parameter[7][@type='com.syrelin.core.config.RttConfig'] and parameter[8][@type='long'] and parameter[9][@type='com.syrelin.core.config.InAppConfig'] and parameter[10][@type='com.syrelin.core.config.LogConfig'] and parameter[11][@type='com.syrelin.core.config.CardConfig'] and parameter[12][@type='com.syrelin.core.config.GeofenceConfig'] and parameter[13][@type='com.syrelin.core.config.DataSyncConfig'] and parameter[14][@type='com.syrelin.core.config.TrackingOptOutConfig'] and parameter[15][@type='com.syrelin.core.DataCenter'] and parameter[16][@type='com.syrelin.core.model.IntegrationPartner'] and parameter[17][@type='com.syrelin.core.config.StorageSecurityConfig'] and parameter[18][@type='com.syrelin.core.config.NetworkRequestConfig'] and parameter[19][@type='com.syrelin.core.config.UserRegistrationConfig']]"
        [Register (".ctor", "(Landroid/app/Application;Ljava/lang/String;Lcom/syrelin/core/config/NotificationConfig;Lcom/syrelin/core/config/FcmConfig;Lcom/syrelin/core/config/MiPushConfig;Lcom/syrelin/core/config/PushKitConfig;Lcom/syrelin/core/config/RttConfig;JLcom/syrelin/core/config/InAppConfig;Lcom/syrelin/core/config/LogConfig;Lcom/syrelin/core/config/CardConfig;Lcom/syrelin/core/config/GeofenceConfig;Lcom/syrelin/core/config/DataSyncConfig;Lcom/syrelin/core/config/TrackingOptOutConfig;Lcom/syrelin/core/DataCenter;Lcom/syrelin/core/model/IntegrationPartner;Lcom/syrelin/core/config/StorageSecurityConfig;Lcom/syrelin/core/config/NetworkRequestConfig;Lcom/syrelin/core/config/UserRegistrationConfig;)V", "")]
        public unsafe SyreLinBuilderKtx (global::Android.App.Application application, string appId, global::Com.Syrelin.Core.Config.NotificationConfig? notificationConfig, global::Com.Syrelin.Core.Config.FcmConfig? fcmConfig, global::Com.Syrelin.Core.Config.MiPushConfig? miConfig, global::Com.Syrelin.Core.Config.PushKitConfig? pushKitConfig, global::Com.Syrelin.Core.Config.RttConfig? rttConfig, long tokenRetryInterval, global::Com.Syrelin.Core.Config.InAppConfig? inAppConfig, global::Com.Syrelin.Core.Config.LogConfig? logConfig, global::Com.Syrelin.Core.Config.CardConfig? cardConfig, global::Com.Syrelin.Core.Config.GeofenceConfig? geofenceConfig, global::Com.Syrelin.Core.Config.DataSyncConfig? dataSyncConfig, global::Com.Syrelin.Core.Config.TrackingOptOutConfig? optOutConfig, global::Com.Syrelin.Core.DataCenter? dataCenter, global::Com.Syrelin.Core.Model.IntegrationPartner? integrationPartner, global::Com.Syrelin.Core.Config.StorageSecurityConfig? storageSecurityConfig, global::Com.Syrelin.Core.Config.NetworkRequestConfig? networkRequestConfig, global::Com.Syrelin.Core.Config.UserRegistrationConfig? userRegistrationConfig) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java instance is already attached when this constructor runs, no second Java
            // object is created and all the arguments are ignored.
            if (Handle != IntPtr.Zero)
                return;

            // appId becomes a JNI local string reference, released in the finally block whether or
            // not creation succeeds, so it does not leak if the Java constructor throws.
            global::System.IntPtr native_appId = JNIEnv.NewString (appId);
            try {
                // Nineteen stack slots, one per Java constructor parameter, filled in the exact
                // order of the JNI signature. Moving an entry hands a value to the wrong
                // parameter; for example, the retry interval must stay at index 7, where the
                // signature has J, or a long would be read as an object reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue [19];
                // Each nullable argument maps to IntPtr.Zero, which Java receives as null;
                // otherwise the wrapper's Handle is passed, so Java gets the object behind the
                // managed wrapper.
                __args [0] = new JniArgumentValue ((application == null) ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
                __args [1] = new JniArgumentValue (native_appId);
                __args [2] = new JniArgumentValue ((notificationConfig == null) ? IntPtr.Zero : notificationConfig.Handle);
                __args [3] = new JniArgumentValue ((fcmConfig == null) ? IntPtr.Zero : fcmConfig.Handle);
                __args [4] = new JniArgumentValue ((miConfig == null) ? IntPtr.Zero : miConfig.Handle);
                __args [5] = new JniArgumentValue ((pushKitConfig == null) ? IntPtr.Zero : pushKitConfig.Handle);
                __args [6] = new JniArgumentValue ((rttConfig == null) ? IntPtr.Zero : rttConfig.Handle);
                // The only primitive argument, passed by value as a Java long to match J in the
                // signature.
                __args [7] = new JniArgumentValue (tokenRetryInterval);
                __args [8] = new JniArgumentValue ((inAppConfig == null) ? IntPtr.Zero : inAppConfig.Handle);
                __args [9] = new JniArgumentValue ((logConfig == null) ? IntPtr.Zero : logConfig.Handle);
                __args [10] = new JniArgumentValue ((cardConfig == null) ? IntPtr.Zero : cardConfig.Handle);
                __args [11] = new JniArgumentValue ((geofenceConfig == null) ? IntPtr.Zero : geofenceConfig.Handle);
                __args [12] = new JniArgumentValue ((dataSyncConfig == null) ? IntPtr.Zero : dataSyncConfig.Handle);
                __args [13] = new JniArgumentValue ((optOutConfig == null) ? IntPtr.Zero : optOutConfig.Handle);
                __args [14] = new JniArgumentValue ((dataCenter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCenter).Handle);
                __args [15] = new JniArgumentValue ((integrationPartner == null) ? IntPtr.Zero : ((global::Java.Lang.Object) integrationPartner).Handle);
                __args [16] = new JniArgumentValue ((storageSecurityConfig == null) ? IntPtr.Zero : storageSecurityConfig.Handle);
                __args [17] = new JniArgumentValue ((networkRequestConfig == null) ? IntPtr.Zero : networkRequestConfig.Handle);
                __args [18] = new JniArgumentValue ((userRegistrationConfig == null) ? IntPtr.Zero : userRegistrationConfig.Handle);
                // StartCreateInstance produces the new Java object reference for this signature
                // and argument array. SetHandle then makes this peer own that local reference, and
                // FinishCreateInstance completes construction with the same arguments. SetHandle
                // sits between the two so the peer already holds its Java reference when
                // construction completes.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Application;Ljava/lang/String;Lcom/syrelin/core/config/NotificationConfig;Lcom/syrelin/core/config/FcmConfig;Lcom/syrelin/core/config/MiPushConfig;Lcom/syrelin/core/config/PushKitConfig;Lcom/syrelin/core/config/RttConfig;JLcom/syrelin/core/config/InAppConfig;Lcom/syrelin/core/config/LogConfig;Lcom/syrelin/core/config/CardConfig;Lcom/syrelin/core/config/GeofenceConfig;Lcom/syrelin/core/config/DataSyncConfig;Lcom/syrelin/core/config/TrackingOptOutConfig;Lcom/syrelin/core/DataCenter;Lcom/syrelin/core/model/IntegrationPartner;Lcom/syrelin/core/config/StorageSecurityConfig;Lcom/syrelin/core/config/NetworkRequestConfig;Lcom/syrelin/core/config/UserRegistrationConfig;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle,  JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Application;Ljava/lang/String;Lcom/syrelin/core/config/NotificationConfig;Lcom/syrelin/core/config/FcmConfig;Lcom/syrelin/core/config/MiPushConfig;Lcom/syrelin/core/config/PushKitConfig;Lcom/syrelin/core/config/RttConfig;JLcom/syrelin/core/config/InAppConfig;Lcom/syrelin/core/config/LogConfig;Lcom/syrelin/core/config/CardConfig;Lcom/syrelin/core/config/GeofenceConfig;Lcom/syrelin/core/config/DataSyncConfig;Lcom/syrelin/core/config/TrackingOptOutConfig;Lcom/syrelin/core/DataCenter;Lcom/syrelin/core/model/IntegrationPartner;Lcom/syrelin/core/config/StorageSecurityConfig;Lcom/syrelin/core/config/NetworkRequestConfig;Lcom/syrelin/core/config/UserRegistrationConfig;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_appId);
                // Keeps every managed argument reachable until the JNI calls above have returned,
                // so a wrapper cannot be collected and its Java reference released while its raw
                // handle is still in __args.
                global::System.GC.KeepAlive (application);
                global::System.GC.KeepAlive (notificationConfig);
                global::System.GC.KeepAlive (fcmConfig);
                global::System.GC.KeepAlive (miConfig);
                global::System.GC.KeepAlive (pushKitConfig);
                global::System.GC.KeepAlive (rttConfig);
                global::System.GC.KeepAlive (inAppConfig);
                global::System.GC.KeepAlive (logConfig);
                global::System.GC.KeepAlive (cardConfig);
                global::System.GC.KeepAlive (geofenceConfig);
                global::System.GC.KeepAlive (dataSyncConfig);
                global::System.GC.KeepAlive (optOutConfig);
                global::System.GC.KeepAlive (dataCenter);
                global::System.GC.KeepAlive (integrationPartner);
                global::System.GC.KeepAlive (storageSecurityConfig);
                global::System.GC.KeepAlive (networkRequestConfig);
                global::System.GC.KeepAlive (userRegistrationConfig);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.ktx']/class[@name='SyreLinBuilderKtx']/method[@name='build' and count(parameter)=0]"
        [Register ("build", "()Lcom/syrelin/core/SyreLin;", "")]
        public unsafe global::Com.Syrelin.Core.SyreLin Build ()
        {
            // The key combines the method name and JNI signature; _members looks up the method ID
            // under it and reuses it. The call runs on this instance's Java reference, so the
            // object must be fully constructed first.
            const string __id = "build.()Lcom/syrelin/core/SyreLin;";
            // The nonvirtual call invokes SyreLinBuilderKtx.build itself, not an override. The
            // Java class is bound here as sealed.
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
            // TransferLocalRef makes the returned wrapper own the local reference from the call;
            // the trailing ! only silences the nullable warning and adds no runtime check.
            return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.SyreLin> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
    }
}
