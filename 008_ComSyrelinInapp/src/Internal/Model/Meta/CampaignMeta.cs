/*
 * Exposes a Java campaign-metadata object to managed code: each property reads or writes the
 * matching Java instance field directly over JNI, addressed by a "name.descriptor" string, instead
 * of calling a Java getter or setter. The static _members table resolves those fields, the
 * twelve-argument constructor and the static toJson method against the Java class, and every
 * instance shares it. A CampaignMeta either wraps an existing Java object through the protected
 * handle constructor, or is created on the Java side by the public constructor, which passes
 * nested DisplayControl, DeliveryControl, Trigger, CampaignContext and enum values as their Java
 * handles. ToJson hands a whole instance to Java and wraps the JSONObject that comes back.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Syrelin.Inapp.Internal.Model.Enums;
using Com.Syrelin.Inapp.Model;
using Java.Interop;
using Java.Lang;
using Kotlin.Jvm.Internal;
using Org.Json;

namespace Com.Syrelin.Inapp.Internal.Model.Meta
{

	/// <summary>
	/// Binds this managed type to the existing Java class of that name; DoNotGenerateAcw=true means
	/// no separate Java class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/meta/CampaignMeta", DoNotGenerateAcw=true)]
	public class CampaignMeta : global::Java.Lang.Object {
		[Android.Runtime.Register("campaignContext")]
		public Com.Syrelin.Inapp.Model.CampaignContext CampaignContext {
			// GetObjectValue returns a local reference to the field's current value, and
			// TransferLocalRef lets GetObject take over and release it, so the getter leaves no
			// local reference behind; a Java null field comes back as null.
			get { return global::Java.Lang.Object.GetObject<Com.Syrelin.Inapp.Model.CampaignContext>(_members.InstanceFields.GetObjectValue("campaignContext.Lcom/syrelin/inapp/model/CampaignContext;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// SetValue needs a JNI reference of its own, so a local one is made here. Once
				// stored, the Java field holds the object independently, which is why the local
				// reference is deleted in finally even if SetValue throws.
				var __v = JNIEnv.ToLocalJniHandle ( value );
				try {
					_members.InstanceFields.SetValue("campaignContext.Lcom/syrelin/inapp/model/CampaignContext;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		[Android.Runtime.Register("campaignId")]
		public string CampaignId {
			// The key must match the Java field's name and JNI type descriptor exactly, or the
			// field lookup fails; GetString converts the Java string to a .NET string and, with
			// TransferLocalRef, frees the local reference it read.
			get { return JNIEnv.GetString (_members.InstanceFields.GetObjectValue("campaignId.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// NewString builds a new Java string from the managed value; that local reference
				// is only needed until SetValue has stored it in the field.
				global::System.IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue("campaignId.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Android.Runtime.Register("campaignName")]
		public string CampaignName {
			get { return JNIEnv.GetString (_members.InstanceFields.GetObjectValue("campaignName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				global::System.IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue("campaignName.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Android.Runtime.Register("campaignSubType")]
		public Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType CampaignSubType {
			// The field holds a Java enum constant, so the getter returns the managed wrapper for
			// whichever constant is currently stored.
			get { return global::Java.Lang.Object.GetObject<Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType>(_members.InstanceFields.GetObjectValue("campaignSubType.Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle ( value );
				try {
					_members.InstanceFields.SetValue("campaignSubType.Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		[Android.Runtime.Register("deliveryControl")]
		public Com.Syrelin.Inapp.Internal.Model.Meta.DeliveryControl DeliveryControl {
			get { return global::Java.Lang.Object.GetObject<Com.Syrelin.Inapp.Internal.Model.Meta.DeliveryControl>(_members.InstanceFields.GetObjectValue("deliveryControl.Lcom/syrelin/inapp/internal/model/meta/DeliveryControl;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle ( value );
				try {
					_members.InstanceFields.SetValue("deliveryControl.Lcom/syrelin/inapp/internal/model/meta/DeliveryControl;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		[Android.Runtime.Register("displayControl")]
		public Com.Syrelin.Inapp.Internal.Model.Meta.DisplayControl DisplayControl {
			get { return global::Java.Lang.Object.GetObject<Com.Syrelin.Inapp.Internal.Model.Meta.DisplayControl>(_members.InstanceFields.GetObjectValue("displayControl.Lcom/syrelin/inapp/internal/model/meta/DisplayControl;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle ( value );
				try {
					_members.InstanceFields.SetValue("displayControl.Lcom/syrelin/inapp/internal/model/meta/DisplayControl;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		[Android.Runtime.Register("expiryTime")]
		public long ExpiryTime {
			// "J" is the JNI descriptor for a Java long; primitive fields are read and written by
			// value, so no references need creating or deleting.
			get { return _members.InstanceFields.GetInt64Value("expiryTime.J", this); }
			set { _members.InstanceFields.SetValue("expiryTime.J", this, value); }
		}

		[Android.Runtime.Register("inAppType")]
		public Com.Syrelin.Inapp.Internal.Model.Enums.InAppType InAppType {
			get { return global::Java.Lang.Object.GetObject<Com.Syrelin.Inapp.Internal.Model.Enums.InAppType>(_members.InstanceFields.GetObjectValue("inAppType.Lcom/syrelin/inapp/internal/model/enums/InAppType;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle ( value );
				try {
					_members.InstanceFields.SetValue("inAppType.Lcom/syrelin/inapp/internal/model/enums/InAppType;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		[Android.Runtime.Register("lastUpdatedTime")]
		public long LastUpdatedTime {
			get { return _members.InstanceFields.GetInt64Value("lastUpdatedTime.J", this); }
			set { _members.InstanceFields.SetValue("lastUpdatedTime.J", this, value); }
		}

		[Android.Runtime.Register("supportedOrientations")]
		public System.Collections.ICollection SupportedOrientations {
			// The Java field is a java.util.Set, exposed here as a non-generic ICollection;
			// nothing in this getter checks the element type, while the constructor accepts only
			// an ICollection of ScreenOrientation.
			get { return global::Android.Runtime.JavaSet.FromJniHandle (_members.InstanceFields.GetObjectValue("supportedOrientations.Ljava/util/Set;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// JavaSet turns any ICollection into a local reference to a Java Set so it can be
				// stored in the field, and the finally block deletes that local reference
				// afterwards.
				var __v = Android.Runtime.JavaSet.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue("supportedOrientations.Ljava/util/Set;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		[Android.Runtime.Register("templateType")]
		public string TemplateType {
			get { return JNIEnv.GetString (_members.InstanceFields.GetObjectValue("templateType.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				global::System.IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue("templateType.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[Android.Runtime.Register("trigger")]
		public Com.Syrelin.Inapp.Internal.Model.Meta.Trigger Trigger {
			get { return global::Java.Lang.Object.GetObject<Com.Syrelin.Inapp.Internal.Model.Meta.Trigger>(_members.InstanceFields.GetObjectValue("trigger.Lcom/syrelin/inapp/internal/model/meta/Trigger;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				var __v = JNIEnv.ToLocalJniHandle ( value );
				try {
					_members.InstanceFields.SetValue("trigger.Lcom/syrelin/inapp/internal/model/meta/Trigger;", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Shared lookup table keyed by the Java class name and this managed type; every field
		/// access, the constructor call and ToJson go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/meta/CampaignMeta", typeof (CampaignMeta));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Wraps an existing Java object without creating a new one; this is the path GetObject
		/// takes when a Java field or return value, such as those in this document's other classes,
		/// yields a CampaignMeta, and transfer says how the base takes ownership of the reference.
		/// </summary>
		protected CampaignMeta (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;JJLcom/syrelin/inapp/internal/model/meta/DisplayControl;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/meta/DeliveryControl;Lcom/syrelin/inapp/internal/model/meta/Trigger;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;)V", "")]
		public unsafe CampaignMeta (string campaignId, string campaignName, long expiryTime, long lastUpdatedTime, global::Com.Syrelin.Inapp.Internal.Model.Meta.DisplayControl displayControl, string templateType, global::Com.Syrelin.Inapp.Internal.Model.Meta.DeliveryControl deliveryControl, global::Com.Syrelin.Inapp.Internal.Model.Meta.Trigger trigger, global::Com.Syrelin.Inapp.Model.CampaignContext campaignContext, global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType inAppType, global::System.Collections.Generic.ICollection<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation> supportedOrientations, global::Com.Syrelin.Inapp.Internal.Model.Enums.CampaignSubType campaignSubType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so Handle is nonzero here only if a Java object was
			// already bound to this instance during construction; returning then stops a second
			// Java object from being created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Only the three strings and the orientation Set need new local references; the other
			// object arguments are passed through their wrappers' existing handles. All four are
			// deleted in finally.
			IntPtr native_campaignId = global::Android.Runtime.JNIEnv.NewString (campaignId);
			IntPtr native_campaignName = global::Android.Runtime.JNIEnv.NewString (campaignName);
			IntPtr native_templateType = global::Android.Runtime.JNIEnv.NewString (templateType);
			IntPtr native_supportedOrientations = global::Android.Runtime.JavaSet<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>.ToLocalJniHandle (supportedOrientations);
			try {
				// One slot per constructor parameter, in JNI signature order. For example, slots 0
				// and 1 are the two Strings, and expiryTime and lastUpdatedTime fill slots 2 and 3
				// as the two J entries; moving any value would hand it to the wrong Java
				// parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [12];
				__args [0] = new JniArgumentValue (native_campaignId);
				__args [1] = new JniArgumentValue (native_campaignName);
				__args [2] = new JniArgumentValue (expiryTime);
				__args [3] = new JniArgumentValue (lastUpdatedTime);
				// A null managed argument becomes IntPtr.Zero, which the Java constructor receives
				// as null.
				__args [4] = new JniArgumentValue ((displayControl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) displayControl).Handle);
				__args [5] = new JniArgumentValue (native_templateType);
				__args [6] = new JniArgumentValue ((deliveryControl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) deliveryControl).Handle);
				__args [7] = new JniArgumentValue ((trigger == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trigger).Handle);
				__args [8] = new JniArgumentValue ((campaignContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignContext).Handle);
				__args [9] = new JniArgumentValue ((inAppType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppType).Handle);
				__args [10] = new JniArgumentValue (native_supportedOrientations);
				__args [11] = new JniArgumentValue ((campaignSubType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignSubType).Handle);
				// Starts construction of the Java object for the runtime type of this instance,
				// using the descriptor that matches the twelve slots.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;JJLcom/syrelin/inapp/internal/model/meta/DisplayControl;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/meta/DeliveryControl;Lcom/syrelin/inapp/internal/model/meta/Trigger;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;)V", GetType (), __args);
				// Binds the new Java object to this wrapper and takes over the local reference,
				// before FinishCreateInstance runs the rest of construction with the same
				// descriptor and arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;JJLcom/syrelin/inapp/internal/model/meta/DisplayControl;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/meta/DeliveryControl;Lcom/syrelin/inapp/internal/model/meta/Trigger;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;Lcom/syrelin/inapp/internal/model/enums/CampaignSubType;)V", this, __args);
			} finally {
				// Runs whether or not construction throws, so the four local references built
				// above never outlive the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaignId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaignName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_templateType);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_supportedOrientations);
				// Keeps each managed argument reachable until the JNI call has finished, so the
				// raw handles copied into __args stay valid while Java reads them.
				if (displayControl != null)
					GC.KeepAlive (displayControl);
				if (deliveryControl != null)
					GC.KeepAlive (deliveryControl);
				if (trigger != null)
					GC.KeepAlive (trigger);
				if (campaignContext != null)
					GC.KeepAlive (campaignContext);
				if (inAppType != null)
					GC.KeepAlive (inAppType);
				if (supportedOrientations != null)
					GC.KeepAlive (supportedOrientations);
				if (campaignSubType != null)
					GC.KeepAlive (campaignSubType);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1510:Use ArgumentNullException throw helper", Justification = "This is generated code and not worth changing. JNIEnv.Handle throw is also okay.")]
		[Register ("toJson", "(Lcom/syrelin/inapp/internal/model/meta/CampaignMeta;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject ToJson (global::Com.Syrelin.Inapp.Internal.Model.Meta.CampaignMeta meta)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the wrapper's handle, or Java null when meta is null, as the only
				// argument to the static Java method.
				__args [0] = new JniArgumentValue ((meta == null) ? IntPtr.Zero : ((global::Java.Lang.Object) meta).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("toJson.(Lcom/syrelin/inapp/internal/model/meta/CampaignMeta;)Lorg/json/JSONObject;", __args);
				// Wraps the returned JSONObject and releases the local reference it arrived in; a
				// Java null result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps meta reachable until the static call returns, so its handle in __args
				// stays valid throughout.
				if (meta != null)
					GC.KeepAlive (meta);
			}
		}
	}
}
