/*
 * Managed wrapper for a Java helper class that reads in-app data for an app id: all active
 * campaigns, one campaign by id, a global state object and a set of strings, plus a preview call
 * that takes a campaign. Each method turns its string arguments into Java strings, forwards the
 * call to the Java object, and wraps the reply as a managed object or collection. Calls are bound
 * to the methods this Java class declares, with no interface dispatch involved. The Java strings
 * made for arguments are local references, released in finally blocks whether the call returns or
 * throws.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Inapp.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppInternalHelper']"
	[global::Android.Runtime.Register ("com/syrelin/inapp/internal/InAppInternalHelper", DoNotGenerateAcw=true)]
	public sealed class InAppInternalHelper : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class, shared by every instance through the static table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java helper object instead of creating a new
		/// one.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "This is a dummy constructor for source generators.")]
		internal InAppInternalHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Per-type table that names the Java class and caches the method ids the calls below look
		/// up.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/inapp/internal/InAppInternalHelper", typeof (InAppInternalHelper));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Along with ThresholdType, this tells the base class which Java class and managed
			// type this sealed wrapper binds.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppInternalHelper']/constructor[@name='InAppInternalHelper' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe InAppInternalHelper ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already set when Java created the object and the runtime is only attaching this
			// managed peer, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creates the Java object as a local reference, which SetHandle then takes over and
			// keeps.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppInternalHelper']/method[@name='getAllActiveCampaigns' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getAllActiveCampaigns", "(Landroid/content/Context;Ljava/lang/String;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Syrelin.Inapp.Internal.Model.Meta.InAppCampaign>? GetAllActiveCampaigns (global::Android.Content.Context? context, string? appId)
		{
			// Turns the app id into a new Java string local reference; it has to be deleted after
			// the call, which the finally block does.
			IntPtr native_appId = global::Android.Runtime.JNIEnv.NewString (appId);
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The string goes in as a raw JNI handle, since it is not wrapped in a managed
				// object.
				__args [1] = new JniArgumentValue (native_appId);
				// Calls the method as this Java class declares it; the java/util/List return type
				// in the descriptor is what lets the result be wrapped as a list below.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAllActiveCampaigns.(Landroid/content/Context;Ljava/lang/String;)Ljava/util/List;", this, __args);
				// FromJniHandle takes over the local reference and exposes the Java list as an
				// IList of InAppCampaign; a Java null yields null.
				return global::Android.Runtime.JavaList<global::Com.Syrelin.Inapp.Internal.Model.Meta.InAppCampaign>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the call throws, so the converted string is released exactly
				// once; JNI local reference tables are small, and leaking one per call would fill
				// them up.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppInternalHelper']/method[@name='getCampaignById' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getCampaignById", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/meta/InAppCampaign;", "")]
		public unsafe global::Com.Syrelin.Inapp.Internal.Model.Meta.InAppCampaign? GetCampaignById (global::Android.Content.Context? context, string? campaignId, string? appId)
		{
			// Both strings are converted before the try, campaign id first, so the finally block
			// can release each of them.
			IntPtr native_campaignId = global::Android.Runtime.JNIEnv.NewString (campaignId);
			IntPtr native_appId = global::Android.Runtime.JNIEnv.NewString (appId);
			try {
				 var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Slot 1 holds the campaign id and slot 2 the app id; both are strings, so
				// swapping them would still match the signature but look up the wrong campaign.
				__args [1] = new JniArgumentValue (native_campaignId);
				__args [2] = new JniArgumentValue (native_appId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCampaignById.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/meta/InAppCampaign;", this, __args);
				// A Java null result, which happens when the Java side finds no campaign, comes
				// back as a null wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.Meta.InAppCampaign> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaignId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppInternalHelper']/method[@name='getContext' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getContext", "(Ljava/lang/String;)Ljava/util/Set;", "")]
		public unsafe global::System.Collections.Generic.ICollection<string>? GetContext (string? appId)
		{
			// Takes only the app id and no Context, so the finally block only has to release the
			// string and keeps nothing alive.
			IntPtr native_appId = global::Android.Runtime.JNIEnv.NewString (appId);
			try {
				 var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_appId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getContext.(Ljava/lang/String;)Ljava/util/Set;", this, __args);
				// The Java Set is exposed as a collection of strings, with the local reference
				// handed over to the wrapper.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppInternalHelper']/method[@name='inAppGlobalState' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("inAppGlobalState", "(Landroid/content/Context;Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/InAppGlobalState;", "")]
		public unsafe global::Com.Syrelin.Inapp.Internal.Model.InAppGlobalState? InAppGlobalState (global::Android.Content.Context? context, string? appId)
		{
			// Same app-id conversion as above; the result is a single InAppGlobalState wrapper.
			IntPtr native_appId = global::Android.Runtime.JNIEnv.NewString (appId);
			try {
				 var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("inAppGlobalState.(Landroid/content/Context;Ljava/lang/String;)Lcom/syrelin/inapp/internal/model/InAppGlobalState;", this, __args);
				// GetObject takes over the local reference and returns null when Java returned
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Inapp.Internal.Model.InAppGlobalState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal']/class[@name='InAppInternalHelper']/method[@name='previewInApp' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.inapp.internal.model.meta.InAppCampaign'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("previewInApp", "(Landroid/content/Context;Lcom/syrelin/inapp/internal/model/meta/InAppCampaign;Ljava/lang/String;)V", "")]
		public unsafe void PreviewInApp (global::Android.Content.Context? context, global::Com.Syrelin.Inapp.Internal.Model.Meta.InAppCampaign? campaign, string? appId)
		{
			// Returns nothing; the campaign wrapper reaches Java by its handle, so it has to stay
			// alive until the call ends.
			IntPtr native_appId = global::Android.Runtime.JNIEnv.NewString (appId);
			try {
				 var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((campaign == null) ? IntPtr.Zero : ((global::Java.Lang.Object) campaign).Handle);
				__args [2] = new JniArgumentValue (native_appId);
				// Void call bound to this class's previewInApp, with context, campaign and app id
				// in descriptor order.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("previewInApp.(Landroid/content/Context;Lcom/syrelin/inapp/internal/model/meta/InAppCampaign;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_appId);
				GC.KeepAlive (context);
				// Keeps the campaign wrapper alive through the call, alongside the context; the
				// app id was released just above.
				GC.KeepAlive (campaign);
			}
		}

	}
}
