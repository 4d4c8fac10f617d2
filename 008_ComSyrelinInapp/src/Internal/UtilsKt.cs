/*
 * Exposes static Java helper functions to managed code through a sealed peer that is never
 * instantiated in order to call them. Each helper copies strings, sets and primitives into a
 * stack-allocated JNI argument array and calls the Java static method through
 * _members.StaticMethods. Results come back as managed values or wrappers. Local references
 * created for strings and sets are deleted in finally blocks. Managed Java.Lang.Object arguments
 * stay reachable through GC.KeepAlive until the call returns. The orientation helpers pair up:
 * GetCurrentOrientation yields an int, ScreenOrientationFromJson yields a set, and
 * CanShowInAppInCurrentOrientation takes one of each.
 */
using Android.Runtime;

using Com.Syrelin.Inapp.Internal.Model.Enums;
using System.Collections.Generic;
using Java.Interop;
using System;

namespace Com.Syrelin.Inapp.Internal {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/inapp/internal/UtilsKt", DoNotGenerateAcw=true)]
	public sealed class UtilsKt : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Helper type for a generated Java type.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal UtilsKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// StaticMethods on this table serve every helper below; no instance or Handle is involved
		/// in these calls.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/syrelin/inapp/internal/UtilsKt", typeof (UtilsKt));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='UtilsKt']/method[@name='addAttributesToProperties' and count(parameter)=4 and parameter[1][@type='com.syrelin.core.Properties'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.syrelin.inapp.model.CampaignContext']]"
		[global::Android.Runtime.RegisterAttribute ("addAttributesToProperties", "(Lcom/syrelin/core/Properties;Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/model/CampaignContext;)V", "")]
		public unsafe static void AddAttributesToProperties (global::Com.Syrelin.Core.Properties? properties, string? campaignId, string? campaignName, global::Com.Syrelin.Inapp.Model.CampaignContext? campaignContext)
		{
			// The two strings become local references owned here; the two object arguments reuse
			// their existing handles and need no deletion.
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			IntPtr native_campaignName = JNIEnv.NewString (campaignName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Argument order must follow the descriptor: Properties, campaign id, campaign
				// name, then CampaignContext; a null object is sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue ((properties == null) ? IntPtr.Zero : ((global::Java.Lang.Object) properties).Handle);
				__args [1] = new JniArgumentValue (native_campaignId);
				__args [2] = new JniArgumentValue (native_campaignName);
				__args [3] = new JniArgumentValue ((campaignContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaignContext).Handle);
				// A static call with no receiver object; any effect on properties happens on the
				// Java object behind that wrapper.
				_members.StaticMethods.InvokeVoidMethod ("addAttributesToProperties.(Lcom/syrelin/core/Properties;Ljava/lang/String;Ljava/lang/String;Lcom/syrelin/inapp/model/CampaignContext;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
				JNIEnv.DeleteLocalRef (native_campaignName);
				// Only the wrappers whose raw handles sit in __args need to stay alive; the
				// strings were already copied into Java.
				GC.KeepAlive (properties);
				GC.KeepAlive (campaignContext);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='UtilsKt']/method[@name='canShowInAppInCurrentOrientation' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.Set&lt;com.syrelin.inapp.internal.model.enums.ScreenOrientation&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("canShowInAppInCurrentOrientation", "(ILjava/util/Set;)Z", "")]
		public unsafe static bool CanShowInAppInCurrentOrientation (int orientation, global::System.Collections.Generic.ICollection<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>? supportedOrientations)
		{
			// Copies the managed collection of ScreenOrientation values into a Java Set local
			// reference, which the finally block frees.
			IntPtr native_supportedOrientations = JavaSet<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>.ToLocalJniHandle (supportedOrientations);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The int is passed as a JNI primitive, so it needs no reference and no cleanup.
				__args [0] = new JniArgumentValue (orientation);
				__args [1] = new JniArgumentValue (native_supportedOrientations);
				// Returns the Java boolean unchanged; the matching rule between orientation and
				// the set is decided in Java.
				return _members.StaticMethods.InvokeBooleanMethod ("canShowInAppInCurrentOrientation.(ILjava/util/Set;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_supportedOrientations);
				GC.KeepAlive (supportedOrientations);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='UtilsKt']/method[@name='getCurrentOrientation' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.RegisterAttribute ("getCurrentOrientation", "(Landroid/content/Context;)I", "")]
		public unsafe static int GetCurrentOrientation (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Only the Context handle is passed and no local reference is created, so the
				// finally block just keeps the wrapper alive.
				return _members.StaticMethods.InvokeInt32Method ("getCurrentOrientation.(Landroid/content/Context;)I", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='UtilsKt']/method[@name='isValidJavaScriptString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("isValidJavaScriptString", "(Ljava/lang/String;)Z", "")]
		public unsafe static bool IsValidJavaScriptString (string? @string)
		{
			// @string is the C# escape for a parameter named with the keyword string; its value is
			// copied to a Java string local reference.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				return _members.StaticMethods.InvokeBooleanMethod ("isValidJavaScriptString.(Ljava/lang/String;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='UtilsKt']/method[@name='screenOrientationFromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONArray']]"
		[global::Android.Runtime.RegisterAttribute ("screenOrientationFromJson", "(Lorg/json/JSONArray;)Ljava/util/Set;", "")]
		public unsafe static global::System.Collections.Generic.ICollection<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>? ScreenOrientationFromJson (global::Org.Json.JSONArray? jsonArray)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((jsonArray == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonArray).Handle);
				// Returns a local reference to a Java Set, or a zero handle when Java returns
				// null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("screenOrientationFromJson.(Lorg/json/JSONArray;)Ljava/util/Set;", __args);
				// TransferLocalRef gives the returned reference to the managed collection wrapper,
				// so no DeleteLocalRef is needed here.
				return JavaSet<global::Com.Syrelin.Inapp.Internal.Model.Enums.ScreenOrientation>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (jsonArray);
			}
		}

	}
}
