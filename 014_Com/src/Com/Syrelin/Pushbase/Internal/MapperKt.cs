/*
 * Gives managed code three static conversions, carried out in Java, between a TemplateTrackingMeta
 * object and JSON: from a JSONObject, to a JSONObject, and to a JSON string. Each method passes
 * its argument's JNI handle, or zero for null, through the shared _members table to a static Java
 * method. It then wraps the returned reference and keeps the argument's managed peer alive until
 * the call returns. None of them keeps state between calls, so they can be called in any order and
 * from separate places without setup.
 */
using Java.Interop;
using IJavaObject = Java.Interop.IJavaPeerable;

namespace Com.Syrelin.Pushbase.Internal
{
    [global::Android.Runtime.Register("com/syrelin/pushbase/internal/MapperKt", DoNotGenerateAcw = true)]
    public sealed class MapperKt : global::Java.Lang.Object
    {

        /// <summary>
        /// Member table bound to the Java class. Every static call in this file is looked up here
        /// by name plus JNI signature, so a signature string that differs from the Java declaration
        /// fails at call time rather than at build time.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/syrelin/pushbase/internal/MapperKt", typeof(MapperKt));

        /// <summary>
        /// Raw JNI handle of the Java class, the same value as ThresholdClass.
        /// </summary>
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
        /// Wraps an existing Java reference. The class exposes only static methods, so managed
        /// callers have no reason to create an instance.
        /// </summary>
        internal MapperKt(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Hands metaJson to the Java static method and wraps the TemplateTrackingMeta it builds.
        /// How missing or malformed keys are handled is up to the Java implementation.
        /// </summary>
        [global::Android.Runtime.Register("templateTrackingMetaFromJson", "(Lorg/json/JSONObject;)Lcom/syrelin/pushbase/internal/model/TemplateTrackingMeta;", "")]
        public static unsafe global::Com.Syrelin.Pushbase.Internal.Model.TemplateTrackingMeta TemplateTrackingMetaFromJson(global::Org.Json.JSONObject metaJson)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null metaJson becomes IntPtr.Zero, which Java receives as null.
                __args[0] = new JniArgumentValue((metaJson == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)metaJson).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("templateTrackingMetaFromJson.(Lorg/json/JSONObject;)Lcom/syrelin/pushbase/internal/model/TemplateTrackingMeta;", __args);
                // TransferLocalRef gives the returned local reference to the new or existing peer,
                // which releases it. A null Java result yields null.
                return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Model.TemplateTrackingMeta>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps metaJson's peer alive until Java has finished reading the handle passed
                // above.
                global::System.GC.KeepAlive(metaJson);
            }
        }

        /// <summary>
        /// The reverse direction: passes the meta object's handle to Java and wraps the JSONObject
        /// it returns.
        /// </summary>
        [global::Android.Runtime.Register("templateTrackingMetaToJson", "(Lcom/syrelin/pushbase/internal/model/TemplateTrackingMeta;)Lorg/json/JSONObject;", "")]
        public static unsafe global::Org.Json.JSONObject TemplateTrackingMetaToJson(global::Com.Syrelin.Pushbase.Internal.Model.TemplateTrackingMeta meta)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null meta is passed as a Java null; no check is made on the managed side.
                __args[0] = new JniArgumentValue((meta == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)meta).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("templateTrackingMetaToJson.(Lcom/syrelin/pushbase/internal/model/TemplateTrackingMeta;)Lorg/json/JSONObject;", __args);
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the argument's peer alive for the duration of the call, as in the other
                // two methods.
                global::System.GC.KeepAlive(meta);
            }
        }

        /// <summary>
        /// Same input as TemplateTrackingMetaToJson, but the result is returned as text instead of
        /// a JSONObject.
        /// </summary>
        [global::Android.Runtime.Register("templateTrackingMetaToJsonString", "(Lcom/syrelin/pushbase/internal/model/TemplateTrackingMeta;)Ljava/lang/String;", "")]
        public static unsafe string TemplateTrackingMetaToJsonString(global::Com.Syrelin.Pushbase.Internal.Model.TemplateTrackingMeta meta)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((meta == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)meta).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("templateTrackingMetaToJsonString.(Lcom/syrelin/pushbase/internal/model/TemplateTrackingMeta;)Ljava/lang/String;", __args);
                // GetString copies the Java string into a managed string and, with
                // TransferLocalRef, releases the local reference. A null Java result gives a null
                // string.
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::System.GC.KeepAlive(meta);
            }
        }
    }
}
