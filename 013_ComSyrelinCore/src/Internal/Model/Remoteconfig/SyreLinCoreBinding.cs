/*
 * Exposes six Java remote-configuration model classes to C# as sealed Java.Lang.Object wrappers,
 * each following the same pattern. Every class keeps one static JniPeerMembers tied to its JNI
 * class name, and its constructor and getters use it to look up Java methods by name-and-signature
 * strings. Creating an instance from C# builds the Java object in two steps, StartCreateInstance
 * then FinishCreateInstance, after converting any string collections into temporary Java Set
 * references that are freed afterwards. The internal handle constructor instead wraps a Java
 * object that already exists. No values are stored on the C# side: each property read calls the
 * Java getter and converts the result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Model.Remoteconfig {

	/// <summary>
	/// Maps this type to the Java class by its JNI name. DoNotGenerateAcw means the existing Java
	/// class is used directly rather than a Java-side wrapper for a managed subclass, which also
	/// fits the class being sealed.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig", DoNotGenerateAcw=true)]
	public sealed class RemoteAnalyticsConfig : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle taken from the shared member table. The new modifier hides the base
		/// member of the same name, so code in this type resolves the handle of this Java class and
		/// not of java.lang.Object.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base Java.Lang.Object this type's member table, so JNI calls made through
			// the base class resolve against this Java class.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Returns the same class handle as class_ref, so the base class and this wrapper agree
			// on which Java class this binding stands for.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type registered with _members, which is RemoteAnalyticsConfig itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Created once per type and shared by all instances. It caches the class and method IDs
		/// keyed by the signature strings used below. The class name must match the Java class
		/// exactly, or lookups fail on first use rather than at load.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/remoteconfig/RemoteAnalyticsConfig", typeof (RemoteAnalyticsConfig));

		/// <summary>
		/// Used when a Java reference already exists, for example a config returned from Java. The
		/// transfer value tells the wrapper whether it takes over the reference or must copy it.
		/// </summary>
		internal RemoteAnalyticsConfig (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI signature (JLjava/util/Set;)V reads as a long, then a java.util.Set, returning
		/// void. The argument buffer below must follow this order.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JLjava/util/Set;)V", "")]
		public unsafe RemoteAnalyticsConfig (long sessionInActiveDuration, global::System.Collections.Generic.ICollection<string> sourceIdentifiers)
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the base constructor already bound this wrapper to a
			// Java object, so creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;
			// Builds a Java Set holding the strings and returns a local JNI reference to it. This
			// is done before the try, and the finally block releases it.
			IntPtr native_sourceIdentifiers = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (sourceIdentifiers);
			try {
				// Two slots, one per signature parameter. The buffer lives only for this call,
				// which is enough because the JNI calls below consume it synchronously.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (sessionInActiveDuration);
				__args [1] = new JniArgumentValue (native_sourceIdentifiers);
				// Allocates the Java object for the runtime type and returns its reference. The
				// Java constructor has not run yet.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JLjava/util/Set;)V", GetType (), __args);
				// The wrapper takes ownership of the local reference. This must happen before
				// FinishCreateInstance, which is passed this and needs the handle already set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments, completing the
				// object.
				_members.InstanceMethods.FinishCreateInstance ("(JLjava/util/Set;)V", this, __args);
			} finally {
				// Frees the temporary Set reference whether construction succeeded or threw. Local
				// references are limited per JNI frame, so leaking them in a loop could exhaust
				// that table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_sourceIdentifiers);
				// Keeps the managed collection reachable until its converted form is no longer in
				// use.
				global::System.GC.KeepAlive (sourceIdentifiers);
			}
		}

		/// <summary>
		/// Every read crosses JNI. Cache the value in a local if it is read repeatedly.
		/// </summary>
		public unsafe long SessionInActiveDuration {
			[global::Android.Runtime.Register ("getSessionInActiveDuration", "()J", "")]
			get {
				const string __id = "getSessionInActiveDuration.()J";
				// The key combines method name and signature. Null is passed because ()J takes no
				// arguments, and the call is nonvirtual, so this Java class's method is invoked
				// directly.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// Returns a new managed wrapper over the Java Set on every read, not a stored copy.
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<string> SourceIdentifiers {
			[global::Android.Runtime.Register ("getSourceIdentifiers", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getSourceIdentifiers.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the JavaSet wrapper,
				// which then owns and releases it.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}

	/// <summary>
	/// Same wrapper pattern as RemoteAnalyticsConfig, with twelve constructor values and one getter
	/// for each.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig", DoNotGenerateAcw=true)]
	public sealed class RemoteDataTrackingConfig : global::Java.Lang.Object {
		/// <summary>
		/// Handle of this class's Java peer, hiding the base member so lookups target this class.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes this type's member table to base-class JNI dispatch.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Same handle as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One shared table per type. The JNI name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/remoteconfig/RemoteDataTrackingConfig", typeof (RemoteDataTrackingConfig));

		/// <summary>
		/// Wraps an existing Java instance, for example one returned by a Java method.
		/// </summary>
		internal RemoteDataTrackingConfig (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Signature order: J J I Set Set J Set Set Set Z Set J, which is twelve entries for the
		/// twelve parameters. For example, the tenth entry is Z, so isPeriodicFlushEnabled goes in
		/// slot 9 as a boolean.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JJILjava/util/Set;Ljava/util/Set;JLjava/util/Set;Ljava/util/Set;Ljava/util/Set;ZLjava/util/Set;J)V", "")]
		public unsafe RemoteDataTrackingConfig (long dataSyncRetryInterval, long periodicFlushTime, int eventBatchCount, global::System.Collections.Generic.ICollection<string> blackListedEvents, global::System.Collections.Generic.ICollection<string> flushEvents, long userAttributeCacheTime, global::System.Collections.Generic.ICollection<string> gdprEvents, global::System.Collections.Generic.ICollection<string> blockUniqueIdRegex, global::System.Collections.Generic.ICollection<string> blackListedUserAttributes, bool isPeriodicFlushEnabled, global::System.Collections.Generic.ICollection<string> whitelistedEvents, long backgroundModeDataSyncInterval)
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor already attached a Java object.
			if (Handle != IntPtr.Zero)
				return;
			// Each of the six collections becomes its own local Set reference. All six are
			// released in the finally block.
			IntPtr native_blackListedEvents = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (blackListedEvents);
			IntPtr native_flushEvents = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (flushEvents);
			IntPtr native_gdprEvents = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (gdprEvents);
			IntPtr native_blockUniqueIdRegex = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (blockUniqueIdRegex);
			IntPtr native_blackListedUserAttributes = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (blackListedUserAttributes);
			IntPtr native_whitelistedEvents = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (whitelistedEvents);
			try {
				// Twelve slots, one per signature entry. Reordering any assignment would pass a
				// value into the wrong Java parameter or mismatch its JNI type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [12];
				__args [0] = new JniArgumentValue (dataSyncRetryInterval);
				__args [1] = new JniArgumentValue (periodicFlushTime);
				// Slot 2 is the I (int) entry, the only 32-bit integer in the signature.
				__args [2] = new JniArgumentValue (eventBatchCount);
				__args [3] = new JniArgumentValue (native_blackListedEvents);
				__args [4] = new JniArgumentValue (native_flushEvents);
				__args [5] = new JniArgumentValue (userAttributeCacheTime);
				__args [6] = new JniArgumentValue (native_gdprEvents);
				__args [7] = new JniArgumentValue (native_blockUniqueIdRegex);
				__args [8] = new JniArgumentValue (native_blackListedUserAttributes);
				// Slot 9 matches the Z entry. The bool is passed as a JNI boolean.
				__args [9] = new JniArgumentValue (isPeriodicFlushEnabled);
				__args [10] = new JniArgumentValue (native_whitelistedEvents);
				// Slot 11 is the final J entry. Together with slots 0, 1 and 5, these are the four
				// long parameters.
				__args [11] = new JniArgumentValue (backgroundModeDataSyncInterval);
				// The signature string must be identical in StartCreateInstance and
				// FinishCreateInstance, or the two calls would target different constructors.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JJILjava/util/Set;Ljava/util/Set;JLjava/util/Set;Ljava/util/Set;Ljava/util/Set;ZLjava/util/Set;J)V", GetType (), __args);
				// Takes ownership of the new object's reference before the Java constructor runs,
				// since FinishCreateInstance works on this.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JJILjava/util/Set;Ljava/util/Set;JLjava/util/Set;Ljava/util/Set;Ljava/util/Set;ZLjava/util/Set;J)V", this, __args);
			} finally {
				// Releases all six temporary Set references even if either creation step throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_blackListedEvents);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_flushEvents);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_gdprEvents);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_blockUniqueIdRegex);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_blackListedUserAttributes);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_whitelistedEvents);
				// Holds each managed collection alive until after the JNI calls that used its
				// converted form.
				global::System.GC.KeepAlive (blackListedEvents);
				global::System.GC.KeepAlive (flushEvents);
				global::System.GC.KeepAlive (gdprEvents);
				global::System.GC.KeepAlive (blockUniqueIdRegex);
				global::System.GC.KeepAlive (blackListedUserAttributes);
				global::System.GC.KeepAlive (whitelistedEvents);
			}
		}

		/// <summary>
		/// Read from Java on each access. No value is cached in this wrapper.
		/// </summary>
		public unsafe long BackgroundModeDataSyncInterval {
			[global::Android.Runtime.Register ("getBackgroundModeDataSyncInterval", "()J", "")]
			get {
				const string __id = "getBackgroundModeDataSyncInterval.()J";
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// Each read yields a fresh ICollection&lt;string&gt; backed by the Java Set the getter
		/// returns.
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<string> BlackListedEvents {
			[global::Android.Runtime.Register ("getBlackListedEvents", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getBlackListedEvents.()Ljava/util/Set;";
				// Nonvirtual call with no arguments, matching the ()Ljava/util/Set; signature.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The wrapper takes over the returned local reference.
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.ICollection<string> BlackListedUserAttributes {
			[global::Android.Runtime.Register ("getBlackListedUserAttributes", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getBlackListedUserAttributes.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.ICollection<string> BlockUniqueIdRegex {
			[global::Android.Runtime.Register ("getBlockUniqueIdRegex", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getBlockUniqueIdRegex.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe long DataSyncRetryInterval {
			[global::Android.Runtime.Register ("getDataSyncRetryInterval", "()J", "")]
			get {
				const string __id = "getDataSyncRetryInterval.()J";
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		public unsafe int EventBatchCount {
			[global::Android.Runtime.Register ("getEventBatchCount", "()I", "")]
			get {
				const string __id = "getEventBatchCount.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public unsafe global::System.Collections.Generic.ICollection<string> FlushEvents {
			[global::Android.Runtime.Register ("getFlushEvents", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getFlushEvents.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.ICollection<string> GdprEvents {
			[global::Android.Runtime.Register ("getGdprEvents", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getGdprEvents.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The getter name keeps the Java is-prefix because the registered Java method is
		/// isPeriodicFlushEnabled rather than getPeriodicFlushEnabled.
		/// </summary>
		public unsafe bool IsPeriodicFlushEnabled {
			[global::Android.Runtime.Register ("isPeriodicFlushEnabled", "()Z", "")]
			get {
				const string __id = "isPeriodicFlushEnabled.()Z";
				// Z return type, read through the boolean invoke method.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe long PeriodicFlushTime {
			[global::Android.Runtime.Register ("getPeriodicFlushTime", "()J", "")]
			get {
				const string __id = "getPeriodicFlushTime.()J";
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		public unsafe long UserAttributeCacheTime {
			[global::Android.Runtime.Register ("getUserAttributeCacheTime", "()J", "")]
			get {
				const string __id = "getUserAttributeCacheTime.()J";
				return _members.InstanceMethods.InvokeNonvirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// Like the other Set getters, each access calls Java again and wraps the result.
		/// </summary>
		public unsafe global::System.Collections.Generic.ICollection<string> WhitelistedEvents {
			[global::Android.Runtime.Register ("getWhitelistedEvents", "()Ljava/util/Set;", "")]
			get {
				const string __id = "getWhitelistedEvents.()Ljava/util/Set;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaSet<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}

	/// <summary>
	/// Single-value wrapper following the same pattern, holding one boolean.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig", DoNotGenerateAcw=true)]
	public sealed class RemoteInAppConfig : global::Java.Lang.Object {
		/// <summary>
		/// Class handle for this Java peer, hiding the base member.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared table keyed by this class's JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/remoteconfig/RemoteInAppConfig", typeof (RemoteInAppConfig));

		/// <summary>
		/// Binds to a Java object that already exists.
		/// </summary>
		internal RemoteInAppConfig (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The (Z)V signature means one boolean and a void return.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe RemoteInAppConfig (bool isStatsEnabled)
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if the base constructor already assigned a handle.
			if (Handle != IntPtr.Zero)
				return;
			// There is no try/finally here because a boolean needs no JNI reference to release.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isStatsEnabled);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			// Ownership of the new reference moves to this wrapper before the Java constructor
			// runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

		/// <summary>
		/// Each read calls the Java isStatsEnabled method.
		/// </summary>
		public unsafe bool IsStatsEnabled {
			[global::Android.Runtime.Register ("isStatsEnabled", "()Z", "")]
			get {
				const string __id = "isStatsEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

	}

	/// <summary>
	/// Two-value wrapper: an int and a boolean.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/remoteconfig/RemoteLogConfig", DoNotGenerateAcw=true)]
	public sealed class RemoteLogConfig : global::Java.Lang.Object {
		/// <summary>
		/// Handle of this class's Java peer.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared member table for this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/remoteconfig/RemoteLogConfig", typeof (RemoteLogConfig));

		/// <summary>
		/// Wraps an existing Java instance.
		/// </summary>
		internal RemoteLogConfig (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The (IZ)V signature means an int, then a boolean. The slot order below follows it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(IZ)V", "")]
		public unsafe RemoteLogConfig (int logLevel, bool isLoggingEnabled)
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a handle is already set.
			if (Handle != IntPtr.Zero)
				return;
			// Slot 0 holds the int logLevel and slot 1 the boolean. Swapping them would mismatch
			// the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (logLevel);
			__args [1] = new JniArgumentValue (isLoggingEnabled);
			var __r = _members.InstanceMethods.StartCreateInstance ("(IZ)V", GetType (), __args);
			// The wrapper owns the reference from here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IZ)V", this, __args);
		}

		public unsafe bool IsLoggingEnabled {
			[global::Android.Runtime.Register ("isLoggingEnabled", "()Z", "")]
			get {
				const string __id = "isLoggingEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Reads the int given as slot 0 of the constructor, through the Int32 invoke method.
		/// </summary>
		public unsafe int LogLevel {
			[global::Android.Runtime.Register ("getLogLevel", "()I", "")]
			get {
				const string __id = "getLogLevel.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

	}

	/// <summary>
	/// Wrapper over six boolean flags.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus", DoNotGenerateAcw=true)]
	public sealed class RemoteModuleStatus : global::Java.Lang.Object {
		/// <summary>
		/// Handle of this class's Java peer.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared member table for this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/remoteconfig/RemoteModuleStatus", typeof (RemoteModuleStatus));

		/// <summary>
		/// Wraps an existing Java instance.
		/// </summary>
		internal RemoteModuleStatus (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The (ZZZZZZ)V signature means six booleans. Because all six share one JNI type, a wrong
		/// order would not fail at the JNI level but would silently swap flags.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(ZZZZZZ)V", "")]
		public unsafe RemoteModuleStatus (bool isInAppEnabled, bool isGeofenceEnabled, bool isPushAmpEnabled, bool isRttEnabled, bool isMiPushEnabled, bool isCardsEnabled)
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a handle already exists.
			if (Handle != IntPtr.Zero)
				return;
			// Slots follow the parameter order: 0 in-app, 1 geofence, 2 push-amp, 3 rtt, 4
			// mi-push, 5 cards.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (isInAppEnabled);
			__args [1] = new JniArgumentValue (isGeofenceEnabled);
			__args [2] = new JniArgumentValue (isPushAmpEnabled);
			__args [3] = new JniArgumentValue (isRttEnabled);
			__args [4] = new JniArgumentValue (isMiPushEnabled);
			__args [5] = new JniArgumentValue (isCardsEnabled);
			var __r = _members.InstanceMethods.StartCreateInstance ("(ZZZZZZ)V", GetType (), __args);
			// Takes ownership of the new object's reference before its constructor runs.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(ZZZZZZ)V", this, __args);
		}

		/// <summary>
		/// Property order here is alphabetical and differs from the constructor's slot order. Match
		/// each flag by name, not by position.
		/// </summary>
		public unsafe bool IsCardsEnabled {
			[global::Android.Runtime.Register ("isCardsEnabled", "()Z", "")]
			get {
				const string __id = "isCardsEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool IsGeofenceEnabled {
			[global::Android.Runtime.Register ("isGeofenceEnabled", "()Z", "")]
			get {
				const string __id = "isGeofenceEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool IsInAppEnabled {
			[global::Android.Runtime.Register ("isInAppEnabled", "()Z", "")]
			get {
				const string __id = "isInAppEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool IsMiPushEnabled {
			[global::Android.Runtime.Register ("isMiPushEnabled", "()Z", "")]
			get {
				const string __id = "isMiPushEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool IsPushAmpEnabled {
			[global::Android.Runtime.Register ("isPushAmpEnabled", "()Z", "")]
			get {
				const string __id = "isPushAmpEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		public unsafe bool IsRttEnabled {
			[global::Android.Runtime.Register ("isRttEnabled", "()Z", "")]
			get {
				const string __id = "isRttEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

	}

	/// <summary>
	/// Single-boolean wrapper following the same pattern.
	/// </summary>
	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig", DoNotGenerateAcw=true)]
	public sealed class RemoteNetworkConfig : global::Java.Lang.Object {
		/// <summary>
		/// Handle of this class's Java peer.
		/// </summary>
		internal static new nint class_ref {
			[global::System.Runtime.CompilerServices.MethodImpl (global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared member table for this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/remoteconfig/RemoteNetworkConfig", typeof (RemoteNetworkConfig));

		/// <summary>
		/// Wraps an existing Java instance.
		/// </summary>
		internal RemoteNetworkConfig (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The (Z)V signature means one boolean.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Z)V", "")]
		public unsafe RemoteNetworkConfig (bool isGzipEnabled)
			: base (
				IntPtr.Zero,
				global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation if a handle is already attached.
			if (Handle != IntPtr.Zero)
				return;
			// No references are created here, so no cleanup block is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (isGzipEnabled);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Z)V", GetType (), __args);
			// Hands ownership of the new reference to this wrapper before completing construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Z)V", this, __args);
		}

		/// <summary>
		/// Each read calls the Java isGzipEnabled method through JNI.
		/// </summary>
		public unsafe bool IsGzipEnabled {
			[global::Android.Runtime.Register ("isGzipEnabled", "()Z", "")]
			get {
				const string __id = "isGzipEnabled.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

	}

}
