/*
 * Exposes a Java file-manager class to managed code as a sealed peer, so every managed method
 * forwards to its Java counterpart. Each method packs its arguments into a stack-allocated JNI
 * argument array and calls the Java method nonvirtually through the shared _members table. It then
 * converts the result back into a managed value or peer. Strings and collections are copied into
 * JNI local references that each finally block deletes. Managed Java.Lang.Object arguments travel
 * by handle and are kept alive with GC.KeepAlive until the call returns. Apart from the peer
 * handle, no managed state is kept between calls.
 */
using Android.Runtime;

using Com.Syrelin.Core.Internal.Model;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Syrelin.Inapp.Internal.Repository {

	[global::Android.Runtime.RegisterAttribute ("com/syrelin/inapp/internal/repository/InAppFileManager", DoNotGenerateAcw=true)]
	public sealed class InAppFileManager : global::Java.Lang.Object {

		/// <summary>
		/// Hides the inherited class_ref with `new` so code in this assembly gets this type's own
		/// JNI class handle, taken from the _members table rather than looked up again.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the member table for this Java class; base-class machinery resolves
		/// fields, methods and constructors through it, so it must be the same _members instance
		/// used below.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Helper type for a generated Java type.")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the JNI class handle of this binding, read from the same _members table as
		/// class_ref, so both always name the same Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in _members, which is InAppFileManager itself
		/// since the table was built with typeof(InAppFileManager).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer decides
		/// whether the new peer takes ownership of javaReference, for example by taking over a
		/// local reference, or leaves it with the caller.
		/// </summary>
		internal InAppFileManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One member table for the whole type, keyed by the JNI class name; every constructor and
		/// method lookup below goes through it, so the string must match the Java class name
		/// exactly or lookups fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/syrelin/inapp/internal/repository/InAppFileManager", typeof (InAppFileManager));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.inapp.internal.repository']/class[@name='InAppFileManager']/constructor[@name='InAppFileManager' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.syrelin.core.internal.model.SdkInstance']]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", "")]
		public unsafe InAppFileManager (global::Android.Content.Context? context, global::Com.Syrelin.Core.Internal.Model.SdkInstance? sdkInstance) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle here means a Java
			// object is already attached to this peer; returning avoids creating a second Java
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two slots in the order of the JNI constructor signature: the Context first, then
				// the SdkInstance.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument is sent as IntPtr.Zero, which Java receives as null;
				// whether Java accepts null here is decided on the Java side.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((sdkInstance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdkInstance).Handle);
				// Begins creating the Java object with the two-argument constructor signature and
				// returns its reference; GetType() names the managed type being built.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", GetType (), __args);
				// The peer must own its handle before FinishCreateInstance runs, and
				// TransferLocalRef makes the peer take over the local reference so it is not
				// leaked or freed twice.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature string and arguments passed to
				// StartCreateInstance; the two must stay identical.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/syrelin/core/internal/model/SdkInstance;)V", this, __args);
			} finally {
				// Keeps both managed wrappers reachable until the JNI calls finish, so their
				// handles stored in __args stay valid even if the wrappers are otherwise unused.
				GC.KeepAlive (context);
				GC.KeepAlive (sdkInstance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.repository']/class[@name='InAppFileManager']/method[@name='deleteHtmlAssetsForCampaignIds' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("deleteHtmlAssetsForCampaignIds", "(Ljava/util/Set;)V", "")]
		public unsafe void DeleteHtmlAssetsForCampaignIds (global::System.Collections.Generic.ICollection<string?> campaignIdList)
		{
			// Builds a Java Set from the managed collection as a new local reference; the finally
			// block below is responsible for freeing it.
			IntPtr native_campaignIdList = JavaSet<string>.ToLocalJniHandle (campaignIdList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignIdList);
				// The key "name.(descriptor)" selects one exact Java overload; nonvirtual dispatch
				// calls this class's own method directly.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("deleteHtmlAssetsForCampaignIds.(Ljava/util/Set;)V", this, __args);
			} finally {
				// Freed after the call whether it returned or threw; local references are a
				// limited per-thread resource, so skipping this in a loop over many campaigns
				// could exhaust them.
				JNIEnv.DeleteLocalRef (native_campaignIdList);
				GC.KeepAlive (campaignIdList);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.repository']/class[@name='InAppFileManager']/method[@name='deleteImagesForCampaignIds' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("deleteImagesForCampaignIds", "(Ljava/util/Set;)V", "")]
		public unsafe void DeleteImagesForCampaignIds (global::System.Collections.Generic.ICollection<string?> campaignIdList)
		{
			// Same marshalling as DeleteHtmlAssetsForCampaignIds; only the Java method name in the
			// lookup key differs.
			IntPtr native_campaignIdList = JavaSet<string>.ToLocalJniHandle (campaignIdList);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignIdList);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("deleteImagesForCampaignIds.(Ljava/util/Set;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignIdList);
				GC.KeepAlive (campaignIdList);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.repository']/class[@name='InAppFileManager']/method[@name='downloadAndSaveHtmlAssets' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.RegisterAttribute ("downloadAndSaveHtmlAssets", "(Ljava/lang/String;Ljava/util/Map;)I", "")]
		public unsafe int DownloadAndSaveHtmlAssets (string? campaignId, global::System.Collections.Generic.IDictionary<string, string?>? assets)
		{
			// Both arguments become new local references that are owned here and released in the
			// finally block.
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			// Copies the managed dictionary into a Java Map before the call; changes made to the
			// map on the Java side are not visible through the managed assets object.
			IntPtr native_assets = JavaDictionary<string, string>.ToLocalJniHandle (assets);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_campaignId);
				__args [1] = new JniArgumentValue (native_assets);
				// The Java int is returned unchanged; what its value means is defined by the Java
				// method.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("downloadAndSaveHtmlAssets.(Ljava/lang/String;Ljava/util/Map;)I", this, __args);
			} finally {
				// Both local references are deleted even when the call throws; only assets needs
				// GC.KeepAlive, since campaignId was a plain managed string copied into Java.
				JNIEnv.DeleteLocalRef (native_campaignId);
				JNIEnv.DeleteLocalRef (native_assets);
				GC.KeepAlive (assets);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.repository']/class[@name='InAppFileManager']/method[@name='getGifFromUrl' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("getGifFromUrl", "(Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", "")]
		public unsafe global::Java.IO.File? GetGifFromUrl (string? url, string? campaignId)
		{
			// Argument order must follow the descriptor: url first, then campaignId.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_campaignId);
				// Returns a local reference to a Java File, or a zero handle when Java returns
				// null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getGifFromUrl.(Ljava/lang/String;Ljava/lang/String;)Ljava/io/File;", this, __args);
				// TransferLocalRef hands the returned local reference to the managed File peer, so
				// it is not deleted in the finally block.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.repository']/class[@name='InAppFileManager']/method[@name='getHtmlAssetsPath' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("getHtmlAssetsPath", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? GetHtmlAssetsPath (string? campaignId)
		{
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getHtmlAssetsPath.(Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// Converts the returned Java string to a managed string and releases its local
				// reference in the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.inapp.internal.repository']/class[@name='InAppFileManager']/method[@name='getImageFromUrl' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("getImageFromUrl", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Landroid/graphics/Bitmap;", "")]
		public unsafe global::Android.Graphics.Bitmap? GetImageFromUrl (global::Android.Content.Context? context, string? url, string? campaignId)
		{
			// Only the two strings are copied into local references; the Context is passed by its
			// existing handle, so only the strings are deleted afterwards.
			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Context goes first, matching the three-parameter descriptor order (Context,
				// String, String).
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_url);
				__args [2] = new JniArgumentValue (native_campaignId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getImageFromUrl.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Landroid/graphics/Bitmap;", this, __args);
				// Wraps the returned Bitmap reference in a managed peer that takes ownership of
				// the local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_campaignId);
				// Keeps the Context wrapper alive until after the call, because only its raw
				// handle was placed in __args.
				GC.KeepAlive (context);
			}
		}
	}
}
