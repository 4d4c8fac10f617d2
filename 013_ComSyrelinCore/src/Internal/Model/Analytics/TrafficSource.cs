/*
 * Wraps a Java object of class com/syrelin/core/internal/model/analytics/TrafficSource so that
 * managed code can read and write the eight fields exposed here and create new instances through
 * JNI. Every member goes through the single static _members table, which looks up fields and
 * constructors by name plus JNI type signature. The property accessors fetch or store the Java
 * field on every call, so nothing is cached on the managed side and a change made from Java shows
 * up on the next read. Each constructor runs the same steps: turn the arguments into local
 * references, allocate the Java object, attach it to this peer, run the Java constructor, then
 * free the local references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Model.Analytics {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/analytics/TrafficSource", DoNotGenerateAcw=true)]
	public class TrafficSource : global::Java.Lang.Object {

		/// <summary>
		/// Field lookups use the key "name.signature". The part before the dot is the Java field
		/// name, and the rest is its JNI type descriptor, here String. Both halves must match the
		/// Java declaration exactly, or the lookup fails at run time rather than at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("campaignId")]
		public string? CampaignId {
			get {
				// GetObjectValue returns a fresh local reference. Passing TransferLocalRef lets
				// GetString take ownership of it and release it after reading the characters, so
				// repeated reads do not pile up references in the JNI local reference table.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("campaignId.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a Java copy of the managed string as a local reference. The
				// finally block deletes that reference whether or not SetValue throws. The Java
				// field keeps its own reference to the stored string, so deleting the local one
				// does not clear the field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("campaignId.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("campaignName")]
		public string? CampaignName {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("campaignName.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("campaignName.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("content")]
		public string? Content {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("content.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("content.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This field is a java.util.HashMap, not a String. The getter wraps it as a non-generic
		/// IDictionary, so keys and values come back untyped, while the eight-argument constructor
		/// takes an IDictionary&lt;string, string&gt;.
		/// </summary>
		[global::Android.Runtime.Register ("extras")]
		public global::System.Collections.IDictionary? Extras {
			get {
				return JavaDictionary.FromJniHandle (_members.InstanceFields.GetObjectValue ("extras.Ljava/util/HashMap;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle yields a local reference to a Java map for the dictionary. As
				// with the string setters, it is freed in finally after the field has been
				// assigned.
				IntPtr native_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("extras.Ljava/util/HashMap;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("medium")]
		public string? Medium {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("medium.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("medium.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Source, Medium, CampaignName, CampaignId, Content and Term are passed by every
		/// constructor that takes arguments, always in that order as the first six arguments.
		/// </summary>
		[global::Android.Runtime.Register ("source")]
		public string? Source {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("source.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("source.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Only the seven- and eight-argument constructors pass a sourceUrl, as their seventh
		/// argument.
		/// </summary>
		[global::Android.Runtime.Register ("sourceUrl")]
		public string? SourceUrl {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("sourceUrl.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("sourceUrl.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("term")]
		public string? Term {
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("term.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("term.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Gives the JNI class handle of the Java TrafficSource class, taken from _members. The
		/// handle is held by _members rather than created per call, so callers use it without
		/// deleting it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Java.Lang.Object consults this table for field and method lookups on this instance.
		/// Returning the shared static table means every TrafficSource peer resolves members
		/// against the same Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '_members.JniPeerType' could break functionality when trimming application code", Justification = "_members has DynamicallyAccessedMembers") ]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class the Java class and the managed type
		/// this binding stands for. The base compares them with the runtime type to tell a plain
		/// TrafficSource from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '_members.JniPeerType' could break functionality when trimming application code", Justification = "_members has DynamicallyAccessedMembers") ]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '_members.ManagedPeerType' could break functionality when trimming application code", Justification = "_members has DynamicallyAccessedMembers") ]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Attaches a managed peer to a Java object that already exists, such as the one the
		/// UserSession.TrafficSource getter returns. The transfer argument tells the base whether
		/// to take over the given reference or make its own.
		/// </summary>
		protected TrafficSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This table is shared by every instance and static member. Because it is a static
		/// readonly field, it is initialized before any member here can run, even though it is
		/// declared after the properties that use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/analytics/TrafficSource", typeof (TrafficSource));
		[Register (".ctor", "()V", "")]
		public unsafe TrafficSource () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this peer is being activated for a Java object that
			// exists already. Returning here avoids allocating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			global::Java.Interop.JniObjectReference o;
			// StartCreateInstance allocates the Java object using GetType(), so a managed subclass
			// gets its own Java class rather than this one. SetHandle must run before
			// FinishCreateInstance, because the Java constructor runs only in
			// FinishCreateInstance, and any call it makes back into managed code needs this peer
			// to be attached already.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe TrafficSource (string? source, string? medium, string? campaignName, string? campaignId, string? content, string? term) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_source = JNIEnv.NewString (source);
			IntPtr native_medium = JNIEnv.NewString (medium);
			IntPtr native_campaignName = JNIEnv.NewString (campaignName);
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			IntPtr native_content = JNIEnv.NewString (content);
			IntPtr native_term = JNIEnv.NewString (term);
			try {
				// stackalloc keeps the argument block on the stack for the duration of the call.
				// The slots follow the descriptor's order, with source first and term last.
				// Swapping two indices would pass a value to the wrong constructor parameter with
				// no type error, since all six are String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_source);
				__args [1] = new JniArgumentValue (native_medium);
				__args [2] = new JniArgumentValue (native_campaignName);
				__args [3] = new JniArgumentValue (native_campaignId);
				__args [4] = new JniArgumentValue (native_content);
				__args [5] = new JniArgumentValue (native_term);
				var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The local references are needed only while the Java constructor runs. Deleting
				// them in finally keeps them from building up even when construction throws.
				JNIEnv.DeleteLocalRef (native_source);
				JNIEnv.DeleteLocalRef (native_medium);
				JNIEnv.DeleteLocalRef (native_campaignName);
				JNIEnv.DeleteLocalRef (native_campaignId);
				JNIEnv.DeleteLocalRef (native_content);
				JNIEnv.DeleteLocalRef (native_term);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe TrafficSource (string? source, string? medium, string? campaignName, string? campaignId, string? content, string? term, string? sourceUrl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_source = JNIEnv.NewString (source);
			IntPtr native_medium = JNIEnv.NewString (medium);
			IntPtr native_campaignName = JNIEnv.NewString (campaignName);
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			IntPtr native_content = JNIEnv.NewString (content);
			IntPtr native_term = JNIEnv.NewString (term);
			IntPtr native_sourceUrl = JNIEnv.NewString (sourceUrl);
			try {
				// These are the same steps as the six-argument constructor, with sourceUrl added
				// as slot 6. The descriptor must list one String per slot, in the same order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_source);
				__args [1] = new JniArgumentValue (native_medium);
				__args [2] = new JniArgumentValue (native_campaignName);
				__args [3] = new JniArgumentValue (native_campaignId);
				__args [4] = new JniArgumentValue (native_content);
				__args [5] = new JniArgumentValue (native_term);
				__args [6] = new JniArgumentValue (native_sourceUrl);
				var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_source);
				JNIEnv.DeleteLocalRef (native_medium);
				JNIEnv.DeleteLocalRef (native_campaignName);
				JNIEnv.DeleteLocalRef (native_campaignId);
				JNIEnv.DeleteLocalRef (native_content);
				JNIEnv.DeleteLocalRef (native_term);
				JNIEnv.DeleteLocalRef (native_sourceUrl);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap;)V", "")]
		public unsafe TrafficSource (string? source, string? medium, string? campaignName, string? campaignId, string? content, string? term, string? sourceUrl, global::System.Collections.Generic.IDictionary<string, string>? extras) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_source = JNIEnv.NewString (source);
			IntPtr native_medium = JNIEnv.NewString (medium);
			IntPtr native_campaignName = JNIEnv.NewString (campaignName);
			IntPtr native_campaignId = JNIEnv.NewString (campaignId);
			IntPtr native_content = JNIEnv.NewString (content);
			IntPtr native_term = JNIEnv.NewString (term);
			IntPtr native_sourceUrl = JNIEnv.NewString (sourceUrl);
			// extras is converted with the typed JavaDictionary<string, string> helper, unlike the
			// untyped JavaDictionary used by the Extras setter.
			IntPtr native_extras = JavaDictionary<string, string>.ToLocalJniHandle (extras);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (native_source);
				__args [1] = new JniArgumentValue (native_medium);
				__args [2] = new JniArgumentValue (native_campaignName);
				__args [3] = new JniArgumentValue (native_campaignId);
				__args [4] = new JniArgumentValue (native_content);
				__args [5] = new JniArgumentValue (native_term);
				__args [6] = new JniArgumentValue (native_sourceUrl);
				__args [7] = new JniArgumentValue (native_extras);
				var __rm = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap;)V", GetType (), __args);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_source);
				JNIEnv.DeleteLocalRef (native_medium);
				JNIEnv.DeleteLocalRef (native_campaignName);
				JNIEnv.DeleteLocalRef (native_campaignId);
				JNIEnv.DeleteLocalRef (native_content);
				JNIEnv.DeleteLocalRef (native_term);
				JNIEnv.DeleteLocalRef (native_sourceUrl);
				JNIEnv.DeleteLocalRef (native_extras);
				// GC.KeepAlive keeps extras reachable up to this point, so the managed dictionary
				// cannot be collected while the Java constructor is still working with the handle
				// made from it.
				GC.KeepAlive (extras);
			}
		}
	}
}
