/*
 * Makes a Java class's single shared instance usable from .NET by reading its static INSTANCE
 * field over JNI and wrapping the reference it gets back in a managed object. The static _members
 * table ties the Java class name to this type, and every property here reads from it. Because the
 * only constructor is internal, managed code gets an instance through Instance rather than by
 * creating one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Inbox {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/inbox/InboxManager", DoNotGenerateAcw=true)]
	public sealed partial class InboxManager : global::Java.Lang.Object {

		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Inbox.InboxManager Instance {
			[global::Android.Runtime.Register ("INSTANCE", "Lcom/syrelin/core/internal/inbox/InboxManager;", "")]
			get {
				// The id joins the field name and its JNI type signature, and both must match the
				// Java declaration for the static field lookup to succeed.
				const string __id = "INSTANCE.Lcom/syrelin/core/internal/inbox/InboxManager;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands ownership of the local reference to the wrapper, so this
				// code does not delete it afterwards.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Inbox.InboxManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This gives the same JNI class handle as ThresholdClass, for internal callers that need
		/// the raw class reference.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// This is built once per type and holds the class reference and member caches that
		/// Instance and the overrides below use.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/syrelin/core/internal/inbox/InboxManager", typeof (InboxManager));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "Some custom attributes may be missing.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2070:UnrecognizedReflectionPattern",
			Justification = "Some custom attributes may be missing.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "Some custom attributes may be missing.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2070:UnrecognizedReflectionPattern",
			Justification = "Some custom attributes may be missing.")]
		protected override global::System.Type ThresholdType {
			get {
				// ThresholdType and ThresholdClass give the Java.Lang.Object base this type and
				// its Java class handle.
				return _members.ManagedPeerType;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026:RequiresUnreferencedCode",
			Justification = "Some custom attributes may be missing.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2070:UnrecognizedReflectionPattern",
			Justification = "Some custom attributes may be missing.")]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

#pragma warning disable 1591

		/// <summary>
		/// The runtime calls this to wrap an existing Java reference, and transfer says whether
		/// that reference is copied, taken over or left alone.
		/// </summary>
		internal InboxManager (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer) {}

#pragma warning restore 1591
	}
}
