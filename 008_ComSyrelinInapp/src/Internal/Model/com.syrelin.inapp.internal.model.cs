/*
 * Wraps four Java model classes for managed code through JNI: a campaign payload, a nudge that
 * pairs that payload with an Android View, a result that holds a success flag and a nudge, and a
 * four-sided padding of doubles. Each class holds a static JniPeerMembers table keyed by its JNI
 * class name, and every constructor, getter and field accessor resolves its Java member through
 * that table. Constructors pack their arguments into a stack-allocated JniArgumentValue array,
 * then call StartCreateInstance, SetHandle and FinishCreateInstance in that order. Getters call
 * the Java method nonvirtually and wrap the returned local reference, so values nest as payload
 * inside nudge inside result.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Android.Views;
using Com.Syrelin.Inapp.Internal.Model.Enums;
using Org.Json;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NativeCampaignPayload']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/NativeCampaignPayload", DoNotGenerateAcw=true)]
	public sealed class NativeCampaignPayload : global::Com.Syrelin.Inapp.Internal.Model.CampaignPayload {
		/// <summary>
		/// The new modifier hides the base class's class_ref, so code that reads class_ref through
		/// this type gets the NativeCampaignPayload JNI class rather than the CampaignPayload one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own table means member lookups made through JniPeerMembers
			// resolve against the NativeCampaignPayload Java class, not against the base class's
			// table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both read from _members, so the JNI class handle
			// and the managed type the runtime uses as this wrapper's threshold always describe
			// the same class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once for the type when it is first used. The JNI name must match the Java class
		/// exactly, because every method and constructor descriptor below is resolved against it
		/// and a mismatch only fails at first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/NativeCampaignPayload", typeof (NativeCampaignPayload));
		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. transfer tells the base
		/// class whether this wrapper takes over the reference, and internal access limits this
		/// path to the runtime and to this assembly.
		/// </summary>
		internal NativeCampaignPayload (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NativeCampaignPayload']/constructor[@name='NativeCampaignPayload' and count(parameter)=10 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.syrelin.inapp.internal.model.enums.TemplateAlignment'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='long'] and parameter[6][@type='org.json.JSONObject'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='com.syrelin.inapp.model.CampaignContext'] and parameter[9][@type='com.syrelin.inapp.internal.model.enums.InAppType'] and parameter[10][@type='java.util.Set&lt;com.syrelin.inapp.internal.model.enums.ScreenOrientation&gt;']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;Ljava/lang/String;JLorg/json/JSONObject;Ljava/lang/String;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;)V", "")]
		public unsafe NativeCampaignPayload (string? campaignId, string? campaignName, global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment? alignment, string? templateType, long dismissInterval, global::Org.Json.JSONObject? campaignPayload, string? customPayload, global::Com.Syrelin.Inapp.Model.CampaignContext? campaignContext, global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType? inAppType, global::System.Collections.Generic.ICollection<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>? supportedOrientations) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so Handle is normally zero here. A
			// nonzero handle means a Java object is already attached, and returning early keeps
			// the code from creating a second Java instance for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The four strings become JNI local references before the try block. Every one of them
			// has to be deleted in the finally block, and that holds for all of them whether or
			// not construction succeeds.
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			IntPtr native_campaignName = JNIEnv.NewString (campaignName);
			IntPtr native_templateType = JNIEnv.NewString (templateType);
			IntPtr native_customPayload = JNIEnv.NewString (customPayload);
			// Produces a local JNI handle for a java.util.Set built from the managed collection.
			// Like the strings, it is a local reference this constructor owns and must release.
			IntPtr native_supportedOrientations = JavaSet<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>.ToLocalJniHandle (supportedOrientations);
			try {
				// There are ten slots, one per parameter in the JNI descriptor, and they must
				// follow the descriptor's order. For example, slot 4 is the J (long) for
				// dismissInterval, and slot 9 is the Set.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native_campaignId);
				__args [1] = new JniArgumentValue (native_campaignName);
				// Java-backed arguments pass their existing Handle, and a null argument passes
				// IntPtr.Zero, which Java sees as null. No new local reference is created for
				// them, so nothing is deleted for them later, but each one is kept alive in
				// finally.
				__args [2] = new JniArgumentValue ((alignment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) alignment).Handle);
				__args [3] = new JniArgumentValue (native_templateType);
				// dismissInterval is passed by value as a JNI long, which matches the J in the
				// descriptor. It needs no cleanup and no KeepAlive.
				__args [4] = new JniArgumentValue (dismissInterval);
				__args [5] = new JniArgumentValue ((campaignPayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignPayload).Handle);
				__args [6] = new JniArgumentValue (native_customPayload);
				__args [7] = new JniArgumentValue ((campaignContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignContext).Handle);
				__args [8] = new JniArgumentValue ((inAppType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppType).Handle);
				__args [9] = new JniArgumentValue (native_supportedOrientations);
				// StartCreateInstance receives the runtime type of this object and the same
				// descriptor as the Register attribute. The descriptor string selects which Java
				// constructor overload runs, so it must match the slot layout above character for
				// character.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;Ljava/lang/String;JLorg/json/JSONObject;Ljava/lang/String;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;)V", ((object) this).GetType (), __args);
				// Binds the new Java object to this wrapper and takes ownership of the local
				// reference. This has to happen between Start and Finish so the object is attached
				// before FinishCreateInstance runs with this.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance is given the same descriptor and arguments as
				// StartCreateInstance and completes creation for this instance. Changing one
				// descriptor without the other would make the two calls target different
				// constructors.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;Ljava/lang/String;JLorg/json/JSONObject;Ljava/lang/String;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;)V", this, __args);
			} finally {
				// Running in finally releases the temporary string and set references even if the
				// JNI call throws. Without it, each failed or repeated construction would leak
				// entries from the JNI local reference table, which has a limited size.
				JNIEnv.DeleteLocalRef (native_campaignId);
				JNIEnv.DeleteLocalRef (native_campaignName);
				JNIEnv.DeleteLocalRef (native_templateType);
				JNIEnv.DeleteLocalRef (native_customPayload);
				JNIEnv.DeleteLocalRef (native_supportedOrientations);
				// KeepAlive keeps each managed wrapper reachable until after the JNI call, so a
				// collection cannot release its Java reference while the handle is still sitting
				// in __args. The strings do not need this because their local references are
				// independent of any managed object.
				GC.KeepAlive (alignment);
				GC.KeepAlive (campaignPayload);
				GC.KeepAlive (campaignContext);
				GC.KeepAlive (inAppType);
				GC.KeepAlive (supportedOrientations);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NativeCampaignPayload']/constructor[@name='NativeCampaignPayload' and count(parameter)=10 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.syrelin.inapp.internal.model.InAppContainer'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='com.syrelin.inapp.internal.model.enums.TemplateAlignment'] and parameter[6][@type='long'] and parameter[7][@type='org.json.JSONObject'] and parameter[8][@type='com.syrelin.inapp.model.CampaignContext'] and parameter[9][@type='com.syrelin.inapp.internal.model.enums.InAppType'] and parameter[10][@type='java.util.Set&lt;com.syrelin.inapp.internal.model.enums.ScreenOrientation&gt;']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/InAppContainer;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;JLorg/json/JSONObject;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;)V", "")]
		public unsafe NativeCampaignPayload (string? campaignId, string? campaignName, global::Com.Syrelin.Inapp.Internal.Model.InAppContainer? primaryContainer, string? templateType, global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment? alignment, long dismissInterval, global::Org.Json.JSONObject? campaignPayload, global::Com.Syrelin.Inapp.Model.CampaignContext? campaignContext, global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType? inAppType, global::System.Collections.Generic.ICollection<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>? supportedOrientations) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This guard has the same role as in the first overload: an already attached handle
			// stops a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// This overload has no customPayload string, so only three strings and the set are
			// turned into local references here.
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			IntPtr native_campaignName = JNIEnv.NewString (campaignName);
			IntPtr native_templateType = JNIEnv.NewString (templateType);
			IntPtr native_supportedOrientations = JavaSet<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>.ToLocalJniHandle (supportedOrientations);
			try {
				// The ten slots follow a different descriptor from the first overload.
				// InAppContainer comes third, TemplateAlignment fifth, and dismissInterval sixth,
				// so copying slot code between overloads would misplace arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native_campaignId);
				__args [1] = new JniArgumentValue (native_campaignName);
				// primaryContainer is a Java-backed object passed by handle. A null value gives a
				// Java null, and the wrapper is kept alive in finally.
				__args [2] = new JniArgumentValue ((primaryContainer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) primaryContainer).Handle);
				__args [3] = new JniArgumentValue (native_templateType);
				__args [4] = new JniArgumentValue ((alignment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) alignment).Handle);
				__args [5] = new JniArgumentValue (dismissInterval);
				__args [6] = new JniArgumentValue ((campaignPayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignPayload).Handle);
				__args [7] = new JniArgumentValue ((campaignContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignContext).Handle);
				__args [8] = new JniArgumentValue ((inAppType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppType).Handle);
				__args [9] = new JniArgumentValue (native_supportedOrientations);
				// The descriptor here is the one that tells this overload apart from the others on
				// the Java side. It has the container in position three and no trailing String.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/InAppContainer;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;JLorg/json/JSONObject;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;)V", ((object) this).GetType (), __args);
				// Ownership of the new object's local reference passes to this wrapper, which is
				// the same order rule as in the first overload.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/InAppContainer;Ljava/lang/String;Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;JLorg/json/JSONObject;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;)V", this, __args);
			} finally {
				// Four deletes match the four local references created before the try block.
				// Adding a string parameter means adding both a NewString call and a matching
				// delete.
				JNIEnv.DeleteLocalRef (native_campaignId);
				JNIEnv.DeleteLocalRef (native_campaignName);
				JNIEnv.DeleteLocalRef (native_templateType);
				JNIEnv.DeleteLocalRef (native_supportedOrientations);
				// Six wrappers are kept alive, which is one for every Java-backed or collection
				// argument. The strings and the primitive long need no KeepAlive.
				GC.KeepAlive (primaryContainer);
				GC.KeepAlive (alignment);
				GC.KeepAlive (campaignPayload);
				GC.KeepAlive (campaignContext);
				GC.KeepAlive (inAppType);
				GC.KeepAlive (supportedOrientations);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NativeCampaignPayload']/constructor[@name='NativeCampaignPayload' and count(parameter)=11 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='long'] and parameter[5][@type='org.json.JSONObject'] and parameter[6][@type='com.syrelin.inapp.model.CampaignContext'] and parameter[7][@type='com.syrelin.inapp.internal.model.enums.InAppType'] and parameter[8][@type='java.util.Set&lt;com.syrelin.inapp.internal.model.enums.ScreenOrientation&gt;'] and parameter[9][@type='com.syrelin.inapp.internal.model.InAppContainer'] and parameter[10][@type='com.syrelin.inapp.internal.model.enums.TemplateAlignment'] and parameter[11][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;JLorg/json/JSONObject;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;Lcom/syrelin/inapp/internal/model/InAppContainer;Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;Ljava/lang/String;)V", "")]
		public unsafe NativeCampaignPayload (string? campaignId, string? campaignName, string? templateType, long dismissInterval, global::Org.Json.JSONObject? payload, global::Com.Syrelin.Inapp.Model.CampaignContext? campaignContext, global::Com.Syrelin.Inapp.Internal.Model.Enums.InAppType? inAppType, global::System.Collections.Generic.ICollection<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>? supportedOrientations, global::Com.Syrelin.Inapp.Internal.Model.InAppContainer? primaryContainer, global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment? alignment, string? customPayload) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The already attached handle check comes first, before any local reference is
			// allocated, so the early return never leaks.
			if (Handle != IntPtr.Zero)
				return;

			// This overload creates five local references: campaignId, campaignName, templateType,
			// the orientation set, and customPayload, which comes last.
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			IntPtr native_campaignName = JNIEnv.NewString (campaignName);
			IntPtr native_templateType = JNIEnv.NewString (templateType);
			IntPtr native_supportedOrientations = JavaSet<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>.ToLocalJniHandle (supportedOrientations);
			IntPtr native_customPayload = JNIEnv.NewString (customPayload);
			try {
				// There are eleven slots, matching the eleven-parameter descriptor. For example,
				// dismissInterval is at index 3, the JSONObject payload is at index 4, and
				// customPayload is at the final index 10.
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (native_campaignId);
				__args [1] = new JniArgumentValue (native_campaignName);
				__args [2] = new JniArgumentValue (native_templateType);
				__args [3] = new JniArgumentValue (dismissInterval);
				// This overload names its JSONObject parameter payload rather than
				// campaignPayload. It sits in slot 4 because here it follows dismissInterval
				// directly.
				__args [4] = new JniArgumentValue ((payload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) payload).Handle);
				__args [5] = new JniArgumentValue ((campaignContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignContext).Handle);
				__args [6] = new JniArgumentValue ((inAppType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppType).Handle);
				__args [7] = new JniArgumentValue (native_supportedOrientations);
				__args [8] = new JniArgumentValue ((primaryContainer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) primaryContainer).Handle);
				__args [9] = new JniArgumentValue ((alignment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) alignment).Handle);
				// customPayload goes last to match the trailing Ljava/lang/String; in the
				// descriptor.
				__args [10] = new JniArgumentValue (native_customPayload);
				// The descriptor puts the Set before the container, alignment and custom string.
				// It must stay identical to the Register attribute and to the FinishCreateInstance
				// call below.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;JLorg/json/JSONObject;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;Lcom/syrelin/inapp/internal/model/InAppContainer;Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// Ownership transfer happens between Start and Finish here too, which is the
				// ordering used by every constructor in this file.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;JLorg/json/JSONObject;Lcom/syrelin/inapp/model/CampaignContext;Lcom/syrelin/inapp/internal/model/enums/InAppType;Ljava/util/Set;Lcom/syrelin/inapp/internal/model/InAppContainer;Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;Ljava/lang/String;)V", this, __args);
			} finally {
				// All five local references are released, including customPayload, which was
				// allocated last.
				JNIEnv.DeleteLocalRef (native_campaignId);
				JNIEnv.DeleteLocalRef (native_campaignName);
				JNIEnv.DeleteLocalRef (native_templateType);
				JNIEnv.DeleteLocalRef (native_supportedOrientations);
				JNIEnv.DeleteLocalRef (native_customPayload);
				// KeepAlive covers the six non-string arguments, the same set the second overload
				// protects, and is listed in the order this overload declares them.
				GC.KeepAlive (payload);
				GC.KeepAlive (campaignContext);
				GC.KeepAlive (inAppType);
				GC.KeepAlive (supportedOrientations);
				GC.KeepAlive (primaryContainer);
				GC.KeepAlive (alignment);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NativeCampaignPayload']/method[@name='getAlignment' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment? Alignment {
			// Register maps this getter to the Java getAlignment method. Every read makes a JNI
			// call, and nothing is cached on the managed side.
			[Register ("getAlignment", "()Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;", "")]
			get {
				const string __id = "getAlignment.()Lcom/syrelin/inapp/internal/model/enums/TemplateAlignment;";
				// The call is nonvirtual, so it always runs NativeCampaignPayload's own
				// getAlignment. A null argument array is passed because the method takes no
				// parameters.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject takes ownership of the returned local reference and gives back a
				// managed wrapper. A Java null comes back as null, which is why the property type
				// is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Enums.TemplateAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NativeCampaignPayload']/method[@name='getCustomPayload' and count(parameter)=0]"
		public unsafe string? CustomPayload {
			[Register ("getCustomPayload", "()Ljava/lang/String;", "")]
			get {
				// The id string joins the method name and its descriptor, and _members uses it to
				// find and reuse the Java method id.
				const string __id = "getCustomPayload.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString converts the Java string to a managed string and releases the local
				// reference because of TransferLocalRef. A Java null gives a null string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NativeCampaignPayload']/method[@name='getPrimaryContainer' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Inapp.Internal.Model.InAppContainer? PrimaryContainer {
			[Register ("getPrimaryContainer", "()Lcom/syrelin/inapp/internal/model/InAppContainer;", "")]
			get {
				// Like the other getters, this reads through to Java on every access. Two reads
				// can therefore return different results if the Java side changes the container
				// between them.
				const string __id = "getPrimaryContainer.()Lcom/syrelin/inapp/internal/model/InAppContainer;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to GetObject, which owns it from then on.
				// The caller must not delete it separately.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.InAppContainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Nudge']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/Nudge", DoNotGenerateAcw=true)]
	public sealed class Nudge : global::Java.Lang.Object {

		/// <summary>
		/// Hides the class_ref from Java.Lang.Object, so lookups made through Nudge resolve the
		/// Nudge JNI class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the Nudge member table, so member lookups go through the Nudge class rather
			// than the base object's table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The threshold class and type both come from _members and therefore always match each
			// other.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once per type. Its JNI name must match the Java Nudge class or the constructor
		/// and getters fail when first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/Nudge", typeof (Nudge));
		/// <summary>
		/// The internal constructor lets the runtime wrap a Nudge that Java already created, for
		/// example one returned from NudgeResult.Nudge.
		/// </summary>
		internal Nudge (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Nudge']/constructor[@name='Nudge' and count(parameter)=2 and parameter[1][@type='com.syrelin.inapp.internal.model.NativeCampaignPayload'] and parameter[2][@type='android.view.View']]"
		[Register (".ctor", "(Lcom/syrelin/inapp/internal/model/NativeCampaignPayload;Landroid/view/View;)V", "")]
		public unsafe Nudge (global::Com.Syrelin.Inapp.Internal.Model.NativeCampaignPayload? nativeCampaignPayload, global::Android.Views.View? view) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning early when a handle is already attached prevents creating a second Java
			// Nudge.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are Java-backed objects passed by handle, so no local references are
			// created. The finally block only has to keep the two wrappers alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null payload or view is passed as a Java null. Whether the Java constructor
				// accepts that depends on the Java class.
				__args [0] = new JniArgumentValue ((nativeCampaignPayload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nativeCampaignPayload).Handle);
				__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// The descriptor says the payload comes first and the View second, so the two
				// slots must stay in that order.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syrelin/inapp/internal/model/NativeCampaignPayload;Landroid/view/View;)V", ((object) this).GetType (), __args);
				// Ownership of the new Java object's reference moves to this wrapper before
				// FinishCreateInstance, matching the other constructors.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/syrelin/inapp/internal/model/NativeCampaignPayload;Landroid/view/View;)V", this, __args);
			} finally {
				// Keeping the payload and view reachable until the JNI call ends stops either
				// handle from being released while Java is still reading it.
				GC.KeepAlive (nativeCampaignPayload);
				GC.KeepAlive (view);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Nudge']/method[@name='getNativeCampaignPayload' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Inapp.Internal.Model.NativeCampaignPayload? NativeCampaignPayload {
			[Register ("getNativeCampaignPayload", "()Lcom/syrelin/inapp/internal/model/NativeCampaignPayload;", "")]
			get {
				// The getter forwards to Java's getNativeCampaignPayload on every access and does
				// not store the payload passed to the constructor.
				const string __id = "getNativeCampaignPayload.()Lcom/syrelin/inapp/internal/model/NativeCampaignPayload;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The returned local reference is owned by GetObject, and a Java null becomes
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.NativeCampaignPayload> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Nudge']/method[@name='getView' and count(parameter)=0]"
		public unsafe global::Android.Views.View? View {
			[Register ("getView", "()Landroid/view/View;", "")]
			get {
				// Each read calls Java's getView nonvirtually. The result is an Android View
				// wrapper built from the returned local reference.
				const string __id = "getView.()Landroid/view/View;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef means the reference is released once it has been wrapped, so
				// callers hold only the managed View.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NudgeResult']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/NudgeResult", DoNotGenerateAcw=true)]
	public sealed class NudgeResult : global::Java.Lang.Object {

		/// <summary>
		/// Hides the inherited class_ref so NudgeResult lookups use its own JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the NudgeResult member table so member lookups resolve against this class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The threshold class and type come from one table and therefore always agree.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table per type, keyed by the NudgeResult JNI name. It is shared by the constructor
		/// and both getters.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/NudgeResult", typeof (NudgeResult));
		/// <summary>
		/// Used by the runtime when Java hands back an existing NudgeResult.
		/// </summary>
		internal NudgeResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NudgeResult']/constructor[@name='NudgeResult' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.syrelin.inapp.internal.model.Nudge']]"
		[Register (".ctor", "(ZLcom/syrelin/inapp/internal/model/Nudge;)V", "")]
		public unsafe NudgeResult (bool isSuccess, global::Com.Syrelin.Inapp.Internal.Model.Nudge? nudge) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means the Java object already exists, so construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// isSuccess travels as a JNI boolean, the Z in the descriptor. Being a value type,
				// it needs no KeepAlive, which is why only nudge is protected in finally.
				__args [0] = new JniArgumentValue (isSuccess);
				// A null nudge is passed as a Java null. Nothing in this wrapper stops a result
				// that reports success but carries no nudge.
				__args [1] = new JniArgumentValue ((nudge == null) ? IntPtr.Zero : ((global::Java.Lang.Object) nudge).Handle);
				// The descriptor puts the boolean before the Nudge, matching slots 0 and 1.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ZLcom/syrelin/inapp/internal/model/Nudge;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ZLcom/syrelin/inapp/internal/model/Nudge;)V", this, __args);
			} finally {
				// Only the Nudge wrapper is kept alive, because it is the only argument backed by
				// a Java handle.
				GC.KeepAlive (nudge);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NudgeResult']/method[@name='isSuccess' and count(parameter)=0]"
		public unsafe bool IsSuccess {
			[Register ("isSuccess", "()Z", "")]
			get {
				// The id pairs isSuccess with its ()Z descriptor, so the method lookup expects a
				// Java method that returns a primitive boolean.
				const string __id = "isSuccess.()Z";
				// InvokeNonvirtualBooleanMethod returns the bool directly, so no reference is
				// created and no ownership needs to be handled.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='NudgeResult']/method[@name='getNudge' and count(parameter)=0]"
		public unsafe global::Com.Syrelin.Inapp.Internal.Model.Nudge? Nudge {
			[Register ("getNudge", "()Lcom/syrelin/inapp/internal/model/Nudge;", "")]
			get {
				// Every access calls Java's getNudge. The value is not cached in this wrapper.
				const string __id = "getNudge.()Lcom/syrelin/inapp/internal/model/Nudge;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject owns the returned reference, and a Java null comes back as a null
				// Nudge.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Nudge> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Padding']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/model/Padding", DoNotGenerateAcw=true)]
	public class Padding : global::Java.Lang.Object {
		/// <summary>
		/// Unlike the other three classes, Padding is not sealed, so managed subclasses can exist.
		/// This table still describes only the Padding Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/model/Padding", typeof (Padding));

		/// <summary>
		/// Hides the inherited class_ref, so code reading class_ref through Padding gets the
		/// Padding JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Subclasses inherit this override unless they replace it, so they resolve Padding
			// members through this table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The threshold class and type let the runtime recognise Padding as the bound Java
			// class, even when the instance is a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the type registered with _members, which is Padding and not the
			// runtime type of a subclass instance.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Padding']/field[@name='bottom']"
		[Register ("bottom")]
		public double Bottom {
			// The getter reads the Java field directly through the id "bottom.D", which is the
			// field name plus the JNI type D for double. No Java getter method is involved.
			get {
				return _members.InstanceFields.GetDoubleValue ("bottom.D", this);
			}
			set {
				// The setter writes straight into the Java object's bottom field. The new value is
				// visible to Java at once, and no validation or range check is applied.
				_members.InstanceFields.SetValue ("bottom.D", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Padding']/field[@name='left']"
		[Register ("left")]
		public double Left {
			get {
				// Left is read straight from the Java field left, typed double. Every access is a
				// JNI round trip.
				return _members.InstanceFields.GetDoubleValue ("left.D", this);
			}
			set {
				// Writes go to the Java left field with no range check, so negative or NaN values
				// are stored as given.
				_members.InstanceFields.SetValue ("left.D", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Padding']/field[@name='right']"
		[Register ("right")]
		public double Right {
			get {
				// Right reads the Java right field by its double-typed id, and the value is not
				// cached on the managed side.
				return _members.InstanceFields.GetDoubleValue ("right.D", this);
			}
			set {
				// Assigning Right updates the Java field directly, just as the other three setters
				// do.
				_members.InstanceFields.SetValue ("right.D", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Padding']/field[@name='top']"
		[Register ("top")]
		public double Top {
			get {
				// Top reads the Java top field. Like the other sides, it depends on the field name
				// and the D type in the id matching the Java class.
				return _members.InstanceFields.GetDoubleValue ("top.D", this);
			}
			set {
				// Writing Top changes the shared Java object, so every wrapper that refers to the
				// same object sees the new value.
				_members.InstanceFields.SetValue ("top.D", this, value);
			}
		}

		/// <summary>
		/// Protected rather than internal, so subclasses can wrap an existing Java Padding
		/// reference through this constructor.
		/// </summary>
		protected Padding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.model']/class[@name='Padding']/constructor[@name='Padding' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double']]"
		[Register (".ctor", "(DDDD)V", "")]
		public unsafe Padding (double left, double right, double top, double bottom) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, for example by a subclass, the constructor stops so
			// it does not create a second Java Padding.
			if (Handle != IntPtr.Zero)
				return;

			// Four double slots, one for each D in the (DDDD)V descriptor. Because every argument
			// is primitive, there are no local references to delete and no wrappers to keep alive,
			// so no try and finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// The arguments are passed in declaration order: left, right, top, bottom. For
			// example, new Padding(1, 2, 3, 4) sends 1, 2, 3, 4 in those four slots, and swapping
			// lines here would silently swap sides.
			__args [0] = new JniArgumentValue (left);
			__args [1] = new JniArgumentValue (right);
			__args [2] = new JniArgumentValue (top);
			__args [3] = new JniArgumentValue (bottom);
			// The runtime type is passed rather than typeof(Padding), so when a managed subclass
			// is constructed StartCreateInstance receives the subclass type.
			var __r = _members.InstanceMethods.StartCreateInstance ("(DDDD)V", ((object) this).GetType (), __args);
			// Ownership of the new Java object's local reference moves to this wrapper before
			// FinishCreateInstance runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(DDDD)V", this, __args);
		}
	}
}
