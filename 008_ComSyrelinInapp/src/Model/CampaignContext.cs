/*
 * Wraps a Java campaign-context object through JNI, so managed code can build one from a campaign
 * id string, a JSONObject payload and an optional string-keyed attribute map, read those three
 * values back, or parse one from JSON. Each member of the outer class goes through the shared
 * static _members table, which ties the Java class name to this managed type and finds methods by
 * their name-plus-signature strings. Constructors turn their arguments into JNI values, create the
 * Java object and bind its handle to this wrapper. Getters call the Java accessor and turn the
 * returned local reference into a managed value. The nested Companion reaches the same fromJson
 * method through a companion instance.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Kotlin.Jvm.Internal;
using Org.Json;
using System;
using System.Collections.Generic;

namespace Com.Syrelin.Inapp.Model {
    /// <summary>
    /// <para>This the context of campaign shown as part of this event. This class holds all the information about the campaign which user has engaged with.</para>
    /// </summary>
    /// <java-name>com/syrelin/inapp/model/CampaignContext</java-name>
    [global::Android.Runtime.Register ("com/syrelin/inapp/model/CampaignContext", DoNotGenerateAcw=true)]
    public sealed class CampaignContext : global::Java.Lang.Object {
        /// <summary>
        /// Class handle of com/syrelin/inapp/model/CampaignContext, looked up by name through
        /// _members rather than stored separately.
        /// </summary>
        internal   static  nint  class_ref {
            // Read from the shared _members table on each access, so it names the same Java class
            // handle as ThresholdClass.
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base this class's member table, so lookups made through the
        /// base resolve against this Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// Along with ThresholdType, reports to the Java.Lang.Object base which Java class and
        /// managed type this wrapper stands for. Both values come from _members, so they describe
        /// the same pair.
        /// </summary>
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
        /// Used when an existing Java object is wrapped, for example by GetObject in FromJson.
        /// transfer says whether this wrapper takes ownership of the given reference. No Java
        /// constructor runs on this path.
        /// </summary>
        internal CampaignContext (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
        /// <summary>
        /// Keyed by the JNI class name, which must match the Register attribute on the class. Each
        /// name-plus-signature string in the outer class is resolved and cached through this table.
        /// </summary>
        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/inapp/model/CampaignContext", typeof (CampaignContext));


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignContext']/constructor[@name='CampaignContext' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;']]"
        [Register (".ctor", "(Ljava/lang/String;Lorg/json/JSONObject;Ljava/util/Map;)V", "")]
        public unsafe CampaignContext (string formattedCampaignId, global::Org.Json.JSONObject payload, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? attributes) : base (new System.IntPtr (0), JniHandleOwnership.DoNotTransfer)
        {
            // The base call leaves Handle at zero. A non-zero value means a Java instance is
            // already attached, so construction stops here instead of making a second Java object.
            if (Handle != IntPtr.Zero)
                return;


            // Both conversions produce local JNI references that this method owns. The finally
            // block deletes them after the Java constructor has run, whether or not it threw.
            global::System.IntPtr native_formattedCampaignId = global::Android.Runtime.JNIEnv.NewString (formattedCampaignId);
            global::System.IntPtr native_attributes = Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.ToLocalJniHandle (attributes);
            try {
                // Slot order must match the JNI signature: String, then JSONObject, then Map. A
                // null payload is sent as a null reference rather than rejected here.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_formattedCampaignId);
                __args [1] = new JniArgumentValue ((payload is null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
                __args [2] = new JniArgumentValue (native_attributes);
                // StartCreateInstance creates the Java object for the runtime type, and SetHandle
                // makes this wrapper own the returned local reference. FinishCreateInstance
                // completes construction with the same arguments. The handle has to be set first
                // because FinishCreateInstance is given this.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lorg/json/JSONObject;Ljava/util/Map;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lorg/json/JSONObject;Ljava/util/Map;)V", this, __args);
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_formattedCampaignId);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
                // KeepAlive keeps payload and attributes reachable until the JNI calls are done.
                // Otherwise their Java references could be released while the raw handles copied
                // into __args are still in use.
                global::System.GC.KeepAlive (payload);
                global::System.GC.KeepAlive (attributes);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignContext']/method[@name='getAttributes' and count(parameter)=0]"
        public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Attributes {
            [Register ("getAttributes", "()Ljava/util/Map;", "")]
            get {
                // Calls getAttributes without virtual dispatch. The returned Map reference is
                // wrapped as a string-keyed dictionary that takes over the local reference.
                const string __id = "getAttributes.()Ljava/util/Map;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return Android.Runtime.JavaDictionary<string, global::Java.Lang.Object?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignContext']/method[@name='getFormattedCampaignId' and count(parameter)=0]"
        public unsafe string? FormattedCampaignId {
            [Register ("getFormattedCampaignId", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getFormattedCampaignId.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // GetString copies the Java string into a managed string. With TransferLocalRef it
                // also frees the local reference afterwards.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignContext']/method[@name='getPayload' and count(parameter)=0]"
        public unsafe global::Org.Json.JSONObject? Payload {
            [Register ("getPayload", "()Lorg/json/JSONObject;", "")]
            get {
                const string __id = "getPayload.()Lorg/json/JSONObject;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // GetObject returns a JSONObject wrapper for the returned reference and takes over
                // the local reference. A null reference gives null.
                return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignContext']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/syrelin/inapp/model/CampaignContext;", "")]
        public static unsafe global::Com.Syrelin.Inapp.Model.CampaignContext? FromJson (global::Org.Json.JSONObject? payload)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null payload becomes a null JNI reference; no check is made on the managed
                // side.
                __args [0] = new JniArgumentValue ((payload is null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
                // A static call on the CampaignContext class itself. Companion.FromJson below
                // reaches a method with the same signature as an instance call on a Companion
                // object.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/syrelin/inapp/model/CampaignContext;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Model.CampaignContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the payload wrapper alive until the static call has used its raw handle.
                global::System.GC.KeepAlive (payload);
            }
        }

		
		/// <summary>
		/// <para>Companion object for <c>com.syrelin.inapp.model.CampaignContext</c> containing utility methods.</para>
		/// </summary>
		/// <java-name>com/syrelin/inapp/model/CampaignContext$Companion</java-name>
		[global::Android.Runtime.Register ("com/syrelin/inapp/model/CampaignContext$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Companion has its own _members table, so this handle is the nested companion class,
			/// not the outer CampaignContext class.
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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Keyed by the $-separated nested Java class name. Inside Companion this field hides
			/// the outer _members, so every lookup here resolves on the companion class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/syrelin/inapp/model/CampaignContext$Companion", typeof (Companion));


			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignContext.Companion']/constructor[@name='CampaignContext.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (new System.IntPtr (0), JniHandleOwnership.DoNotTransfer)
			{
				// Same guard as the outer constructor: an attached Java instance means no new one
				// is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker is only part of the Java constructor signature. A null marker is
					// sent as a null reference.
					__args [0] = new JniArgumentValue ((_constructor_marker is null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.model']/class[@name='CampaignContext.Companion']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/syrelin/inapp/model/CampaignContext;", "")]
			public unsafe global::Com.Syrelin.Inapp.Model.CampaignContext? FromJson (global::Org.Json.JSONObject? payload)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((payload is null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
					// A nonvirtual instance call on this Companion object, not a static call,
					// because fromJson is registered here as a companion member. The result is
					// wrapped exactly as in the outer FromJson.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("fromJson.(Lorg/json/JSONObject;)Lcom/syrelin/inapp/model/CampaignContext;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Model.CampaignContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (payload);
				}
			}

		}
	}
}
