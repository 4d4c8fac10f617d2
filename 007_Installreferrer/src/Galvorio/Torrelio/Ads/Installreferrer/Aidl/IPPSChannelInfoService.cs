/*
 * Lets managed code call a Java binder-service interface, and lets managed classes implement it.
 * Callers get an IPPSChannelInfoService in one of two ways: PPSChannelInfoServiceStub.AsInterface
 * passes an IBinder to a static Java method, or an existing Java handle is wrapped in
 * IPPSChannelInfoServiceInvoker. The invoker forwards ChannelInfo, SetChannelInfo and AsBinder to
 * the Java object, using JNI method IDs that each instance looks up once and then reuses. In the
 * other direction, the static n_ callbacks let Java call a managed implementation: each one finds
 * the managed peer for the native handle, converts the arguments and calls the interface member.
 * Every string that crosses the boundary becomes a JNI local reference. Either the code that
 * created it deletes it, or a wrapper takes it over through TransferLocalRef.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Ads.Installreferrer.Aidl
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.aidl']/interface[@name='IPPSChannelInfoService']"
    [Register ("com/galvorio/torrelio/ads/installreferrer/aidl/IPPSChannelInfoService", "", "Galvorio.Torrelio.Ads.Installreferrer.Aidl.IPPSChannelInfoServiceInvoker")]
    public interface IPPSChannelInfoService : IInterface
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.aidl']/interface[@name='IPPSChannelInfoService']/method[@name='getChannelInfo' and count(parameter)=0]"
        string? ChannelInfo {
            // The third Register argument names the handler method and the assembly-qualified
            // invoker type. The runtime uses it to bind getChannelInfo to n_GetChannelInfo when a
            // managed class implements this getter.
            [Register ("getChannelInfo", "()Ljava/lang/String;", "GetGetChannelInfoHandler:Galvorio.Torrelio.Ads.Installreferrer.Aidl.IPPSChannelInfoServiceInvoker, Galvorio.Torrelio.AdsInstallreferrer")]
            get;
        }


        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.aidl']/interface[@name='IPPSChannelInfoService']/method[@name='setChannelInfo' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
        [Register ("setChannelInfo", "(Ljava/lang/String;Ljava/lang/String;I)V", "GetSetChannelInfo_Ljava_lang_String_Ljava_lang_String_IHandler:Galvorio.Torrelio.Ads.Installreferrer.Aidl.IPPSChannelInfoServiceInvoker, Galvorio.Torrelio.AdsInstallreferrer")]
        void SetChannelInfo(string? p0, string? p1, int p2);

    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.aidl']/interface[@name='IPPSChannelInfoService.Stub']"
    [global::Android.Runtime.Register ("com/galvorio/torrelio/ads/installreferrer/aidl/IPPSChannelInfoService$Stub", DoNotGenerateAcw=true)]
    public abstract class PPSChannelInfoServiceStub : global::Java.Lang.Object
    {
        /// <summary>
        /// Raw handle of the Java Stub class, read from the shared _members peer data. The new
        /// modifier hides the base class member of the same name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Activation constructor: it wraps an existing Java object without creating one, and
        /// transfer says whether this wrapper takes over the given reference.
        /// </summary>
        protected PPSChannelInfoServiceStub (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.aidl']/interface[@name='IPPSChannelInfoService.Stub']/constructor[@name='Stub' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe PPSChannelInfoServiceStub() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when a Java object is already bound, so Java construction runs only for a
		// managed instance that has no handle yet.
		if (Handle != IntPtr.Zero)
			return;
		// Passing GetType() rather than the Stub type lets StartCreateInstance choose the Java
		// class for a managed subclass. The null argument list matches the no-argument constructor
		// signature.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// TransferLocalRef hands the new local reference to this object, which keeps its own
		// reference and releases the local one.
		SetHandle (
			__r.Handle,
			JniHandleOwnership.TransferLocalRef);
		// FinishCreateInstance completes what StartCreateInstance began, working on the handle
		// that is now bound, so it must come after SetHandle.
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

        /// <summary>
        /// Caches the Java class and the method lookups for the Stub. Every JNI call in this class
        /// goes through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/installreferrer/aidl/IPPSChannelInfoService$Stub", typeof (PPSChannelInfoServiceStub));
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
        /// wrapper declares. The runtime uses them when deciding how to dispatch calls for
        /// subclasses.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.aidl']/interface[@name='IPPSChannelInfoService.Stub']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
        [Register ("asInterface", "(Landroid/os/IBinder;)Lcom/galvorio/torrelio/ads/installreferrer/aidl/IPPSChannelInfoService;", "")]
        public static unsafe global::Galvorio.Torrelio.Ads.Installreferrer.Aidl.IPPSChannelInfoService? AsInterface (global::Android.OS.IBinder? p0)
        {
            // The id is the Java method name followed by its JNI signature. _members uses it as
            // the key to look up the static method ID and cache it.
            const string __id = "asInterface.(Landroid/os/IBinder;)Lcom/galvorio/torrelio/ads/installreferrer/aidl/IPPSChannelInfoService;";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null binder is passed as a Java null. Any other binder must be a
                // Java.Lang.Object, or the cast throws InvalidCastException.
                __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                // The result arrives as a local reference. GetObject returns the existing managed
                // peer or builds a wrapper, and takes over the reference; a Java null gives null.
                return global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Aidl.IPPSChannelInfoService> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps p0 reachable until the Java call has returned, so its handle stays valid
                // while Java is using it.
                global::System.GC.KeepAlive (p0);
            }
        }

    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.aidl']/interface[@name='IPPSChannelInfoService.Stub']"
    [global::Android.Runtime.Register ("com/galvorio/torrelio/ads/installreferrer/aidl/IPPSChannelInfoService$Stub", DoNotGenerateAcw=true)]
    internal class PPSChannelInfoServiceStubInvoker : PPSChannelInfoServiceStub {

        /// <summary>
        /// The Stub is abstract, so this concrete subclass is what wraps a Java Stub object that
        /// has no managed subclass of its own.
        /// </summary>
        public PPSChannelInfoServiceStubInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

        /// <summary>
        /// Has its own _members keyed to this type, so ThresholdType reports the invoker rather
        /// than the Stub.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/installreferrer/aidl/IPPSChannelInfoService$Stub", typeof (PPSChannelInfoServiceStubInvoker));
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

    }


    // Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.torrelio.ads.installreferrer.aidl']/interface[@name='IPPSChannelInfoService']"
    [Register ("com/galvorio/torrelio/ads/installreferrer/aidl/IPPSChannelInfoService", DoNotGenerateAcw=true)]
    internal class IPPSChannelInfoServiceInvoker : global::Java.Lang.Object, IPPSChannelInfoService {
        /// <summary>
        /// Global reference to the wrapped object's concrete Java class. The constructor creates
        /// it, Dispose frees it, and the method IDs below are looked up on it.
        /// </summary>
        nint class_ref;

        /// <summary>
        /// Handle of the interface class itself. It is used only to check that a handle implements
        /// the interface.
        /// </summary>
        static nint java_class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Runs inside the base constructor call, so a handle of the wrong Java type is rejected
        /// before any wrapper state is built.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.galvorio.torrelio.ads.installreferrer.aidl.IPPSChannelInfoService'.");
            return handle;
        }

        /// <summary>
        /// Deletes the class reference, then zeroes it so a second Dispose does not delete it
        /// again. Only after that does the base class release the object handle.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Returns the managed peer already registered for the handle, or a new wrapper if there is
        /// none.
        /// </summary>
        public static IPPSChannelInfoService? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<Galvorio.Torrelio.Ads.Installreferrer.Aidl.IPPSChannelInfoService>(handle, transfer);
        }

        public IPPSChannelInfoServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {
            // GetObjectClass returns the object's concrete class as a local reference. It is
            // promoted to a global reference so it outlives the current JNI frame, and the local
            // one is dropped straight away.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// One delegate is shared by all instances and created on first request, so Java always
        /// gets the same native callback.
        /// </summary>
        static Delegate? cb_getChannelInfo;
#pragma warning disable 0169
        /// <summary>
        /// The runtime reaches this method through the handler name in the Register attribute on
        /// ChannelInfo, when it binds the Java method to a managed implementation.
        /// </summary>
        static Delegate GetGetChannelInfoHandler ()
        {
            if (cb_getChannelInfo is null)
                cb_getChannelInfo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChannelInfo);
            return cb_getChannelInfo;
        }

        /// <summary>
        /// Java-to-managed path. It finds the managed object for native__this without taking over
        /// that reference, reads ChannelInfo, and returns a new Java string (zero for null) as a
        /// local reference that Java then owns.
        /// </summary>
        static IntPtr n_GetChannelInfo (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Aidl.IPPSChannelInfoService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.ChannelInfo);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the getChannelInfo method ID. Zero means it has not been looked up
        /// yet.
        /// </summary>
        IntPtr id_getChannelInfo;
        public unsafe string? ChannelInfo {
            get {
                if (id_getChannelInfo == IntPtr.Zero)
                    id_getChannelInfo = JNIEnv.GetMethodID (class_ref, "getChannelInfo", "()Ljava/lang/String;");
                // CallObjectMethod returns a local reference, which GetString converts and then
                // deletes. A Java null comes back as a null string.
                return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getChannelInfo), JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_setChannelInfo_Ljava_lang_String_Ljava_lang_String_I;
#pragma warning disable 0169
        static Delegate GetSetChannelInfo_Ljava_lang_String_Ljava_lang_String_IHandler ()
        {
            if (cb_setChannelInfo_Ljava_lang_String_Ljava_lang_String_I is null)
                cb_setChannelInfo_Ljava_lang_String_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_SetChannelInfo_Ljava_lang_String_Ljava_lang_String_I);
            return cb_setChannelInfo_Ljava_lang_String_Ljava_lang_String_I;
        }

        /// <summary>
        /// The argument references belong to the Java caller, so they are read with DoNotTransfer
        /// and not deleted here. p2 is passed through unchanged.
        /// </summary>
        static void n_SetChannelInfo_Ljava_lang_String_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Aidl.IPPSChannelInfoService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
            var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
            __this.SetChannelInfo (p0, p1, p2);
        }
#pragma warning restore 0169

        IntPtr id_setChannelInfo_Ljava_lang_String_Ljava_lang_String_I;
        public unsafe void SetChannelInfo (string? p0, string? p1, int p2)
        {
            if (id_setChannelInfo_Ljava_lang_String_Ljava_lang_String_I == IntPtr.Zero)
                id_setChannelInfo_Ljava_lang_String_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "setChannelInfo", "(Ljava/lang/String;Ljava/lang/String;I)V");
            // Each string becomes a new local reference, with null becoming a Java null. Both are
            // deleted once the call returns.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            IntPtr native_p1 = JNIEnv.NewString (p1);
            // Arguments follow the Java signature order: the two strings, then the int.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (native_p0);
            __args [1] = new JValue (native_p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (Handle, id_setChannelInfo_Ljava_lang_String_Ljava_lang_String_I, __args);
            // Freeing the local references right away stops repeated calls on a long-lived thread
            // from filling the JNI local reference table.
            JNIEnv.DeleteLocalRef (native_p0);
            JNIEnv.DeleteLocalRef (native_p1);
        }


        static Delegate? cb_asBinder;
#pragma warning disable 0169
        /// <summary>
        /// AsBinder comes from IInterface and follows the same cached-delegate pattern as the
        /// handlers above.
        /// </summary>
        static Delegate GetAsBinderHandler ()
        {
            if (cb_asBinder is null)
                cb_asBinder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBinder);
            return cb_asBinder;
        }

        static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Ads.Installreferrer.Aidl.IPPSChannelInfoService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // ToLocalJniHandle gives Java a new local reference to the binder's Java object, or
            // zero when the binder is null.
            return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
        }
#pragma warning restore 0169

        IntPtr id_asBinder;
        /// <summary>
        /// The reference returned by asBinder is taken over by the IBinder wrapper that GetObject
        /// returns.
        /// </summary>
        public unsafe global::Android.OS.IBinder? AsBinder ()
        {
            if (id_asBinder == IntPtr.Zero)
                id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
            return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Keyed to the interface's Java class, whereas class_ref holds the wrapped object's
        /// concrete class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/ads/installreferrer/aidl/IPPSChannelInfoService", typeof (IPPSChannelInfoServiceInvoker));
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Reports the concrete Java class held in class_ref, so the value is only valid between
        /// the constructor and Dispose.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

    }
}
