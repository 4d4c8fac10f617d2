/*
 * Wraps the Java class com/syrelin/core/internal/CoreEvaluator so that managed code can create it
 * and call its yes/no checks. Each check converts its arguments into JNI values, calls the Java
 * method of the same name on this exact class, and returns the Java boolean unchanged. All lookups
 * go through the static peer-member table. The Java object must exist, made by the public
 * constructor or wrapped by the handle constructor, before any check is called.
 */
using Android.Runtime;
using AndroidX.Fragment.App;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Syrelin.Core.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreEvaluator']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/CoreEvaluator", DoNotGenerateAcw=true)]
	public sealed class CoreEvaluator : global::Java.Lang.Object {
		/// <summary>
		/// One table for the whole class, keyed by the Java class name; every method id below is
		/// resolved against it, so that name must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/CoreEvaluator", typeof (CoreEvaluator));

		internal static new nint class_ref {
			// Hides the base member and returns the JNI handle of the Java class itself, not of
			// any instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Get the <see cref="Com.Syrelin.Core.Internal.CoreEvaluator"/> JNI peer member accessors.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the shared table to the base Java.Lang.Object, so member lookups done by the
			// base resolve against this class.
			get { return _members; }
		}

		/// <summary>
		/// These two overrides report this class's JNI handle and managed type to the base class,
		/// the same values the peer table holds.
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
		/// Used when an existing Java object is wrapped; the transfer value decides whether this
		/// wrapper takes ownership of the passed reference.
		/// </summary>
		internal CoreEvaluator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreEvaluator']/constructor[@name='CoreEvaluator' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CoreEvaluator () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// "()V" is the JNI signature of a constructor with no parameters.
			const global::System.String __id = "()V";
			// A non-zero handle means a Java object is already bound to this wrapper, so creating
			// a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object; the handle is bound to this wrapper before
				// FinishCreateInstance runs the Java constructor on it, so that order must be
				// kept.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef makes the wrapper take over the local reference returned by the
				// allocation.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreEvaluator']/method[@name='canShowCampaignNow' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("canShowCampaignNow", "(JJII)Z", "")]
		public unsafe bool CanShowCampaignNow (long startTime, long endTime, int currentHour, int currentMinutes)
		{
			const global::System.String __id = "canShowCampaignNow.(JJII)Z";
			// Slot order must follow the signature; swapping startTime and endTime here would
			// still compile but pass the values in the wrong order.
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (startTime);
			__args [1] = new JniArgumentValue (endTime);
			__args [2] = new JniArgumentValue (currentHour);
			__args [3] = new JniArgumentValue (currentMinutes);
			// Nonvirtual dispatch calls this class's own Java implementation directly, which
			// matches the class being sealed.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreEvaluator']/method[@name='hasStorageEncryptionRequirementsMet' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean']]"
		[Register ("hasStorageEncryptionRequirementsMet", "(ZZZ)Z", "")]
		public unsafe bool HasStorageEncryptionRequirementsMet (bool isEncryptionEnabled, bool hasEncryptedStorageModule, bool hasSecurityModule)
		{
			const global::System.String __id = "hasStorageEncryptionRequirementsMet.(ZZZ)Z";
			// Three boolean slots, in the order of "(ZZZ)Z".
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (isEncryptionEnabled);
			__args [1] = new JniArgumentValue (hasEncryptedStorageModule);
			__args [2] = new JniArgumentValue (hasSecurityModule);
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreEvaluator']/method[@name='isConfigApiDisabled' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("isConfigApiDisabled", "(ZZ)Z", "")]
		public unsafe bool IsConfigApiDisabled (bool isSdkEnabled, bool isStorageAndAPICallEnabled)
		{
			const global::System.String __id = "isConfigApiDisabled.(ZZ)Z";
			// Two boolean slots, in the order of "(ZZ)Z": isSdkEnabled first.
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (isSdkEnabled);
			__args [1] = new JniArgumentValue (isStorageAndAPICallEnabled);
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreEvaluator']/method[@name='isEmptySource' and count(parameter)=1 and parameter[1][@type='com.syrelin.core.internal.model.analytics.TrafficSource']]"
		[Register ("isEmptySource", "(Lcom/syrelin/core/internal/model/analytics/TrafficSource;)Z", "")]
		public unsafe bool IsEmptySource (global::Com.Syrelin.Core.Internal.Model.Analytics.TrafficSource? source)
		{
			const global::System.String __id = "isEmptySource.(Lcom/syrelin/core/internal/model/analytics/TrafficSource;)Z";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null source is sent as a zero handle, so the Java method receives null rather
				// than the call failing on the managed side.
				__args [0] = new JniArgumentValue ((object?) source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the managed wrapper reachable until the call returns, so its handle stays
				// valid while Java is still using it.
				GC.KeepAlive (source);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreEvaluator']/method[@name='isValidUniqueId' and count(parameter)=2 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;'] and parameter[2][@type='java.lang.String']]"
		[Register ("isValidUniqueId", "(Ljava/util/Set;Ljava/lang/String;)Z", "")]
		public unsafe bool IsValidUniqueId (global::System.Collections.Generic.ICollection<string>? uniqueIdRegexList, string? trackedUniqueId)
		{
			const global::System.String __id = "isValidUniqueId.(Ljava/util/Set;Ljava/lang/String;)Z";
			// Builds a Java Set from the managed collection as a local reference; duplicates in
			// the collection collapse in the Set.
			IntPtr native_uniqueIdRegexList = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (uniqueIdRegexList);
			// Creates a Java string as a local reference.
			IntPtr native_trackedUniqueId = global::Android.Runtime.JNIEnv.NewString (trackedUniqueId);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_uniqueIdRegexList);
				__args [1] = new JniArgumentValue (native_trackedUniqueId);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Both local references are freed in finally, even when the Java call throws, so
				// repeated calls do not fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uniqueIdRegexList);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_trackedUniqueId);
				GC.KeepAlive (uniqueIdRegexList);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal']/class[@name='CoreEvaluator']/method[@name='shouldTrackScreenName' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Set&lt;java.lang.String&gt;']]"
		[Register ("shouldTrackScreenName", "(Ljava/lang/String;Ljava/util/Set;)Z", "")]
		public unsafe bool ShouldTrackScreenName (string? screenName, global::System.Collections.Generic.ICollection<string>? optedOutScreenNames)
		{
			// Parameter order is the reverse of IsValidUniqueId: the string comes first, then the
			// Set, as in "(Ljava/lang/String;Ljava/util/Set;)Z".
			const global::System.String __id = "shouldTrackScreenName.(Ljava/lang/String;Ljava/util/Set;)Z";
			IntPtr native_screenName = global::Android.Runtime.JNIEnv.NewString (screenName);
			IntPtr native_optedOutScreenNames = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (optedOutScreenNames);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_screenName);
				__args [1] = new JniArgumentValue (native_optedOutScreenNames);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Frees the string and Set references whether or not the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_screenName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_optedOutScreenNames);
				GC.KeepAlive (optedOutScreenNames);
			}
		}

	}
}
