/*
 * Gives managed code access to a Java-side singleton over JNI. The static Instance property reads
 * the Java class's INSTANCE static field and wraps that object as a PushManager peer. The four
 * boolean Has...Module properties each call a no-argument Java method on that object and return
 * its answer. Every lookup goes through the shared static _members table bound to
 * com/syrelin/core/internal/push/PushManager. No state is kept on the managed side beyond the
 * object handle, so every property read calls into Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Push {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.push']/class[@name='PushManager']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/push/PushManager", DoNotGenerateAcw=true)]
	public sealed class PushManager : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.push']/class[@name='PushManager']/field[@name='INSTANCE']"
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Push.PushManager Instance {
			get {
				// The id joins the field name and its JNI type descriptor with a dot. If either
				// changes on the Java side, the field lookup fails at runtime rather than at
				// compile time.
				const string __id = "INSTANCE.Lcom/syrelin/core/internal/push/PushManager;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference from GetObjectValue to GetObject,
				// which wraps it, so __v needs no separate release. A null field comes back as
				// null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Push.PushManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared peer members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Some cases handled by MarshalMemberBuilder")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java PushManager handle, as GetObject does for
		/// Instance. There is no public constructor, so managed code reaches the object only
		/// through Instance.
		/// </summary>
		internal PushManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.push']/class[@name='PushManager']/method[@name='hasFcmModule' and count(parameter)=0]"
		public unsafe bool HasFcmModule {
			[global::Android.Runtime.Register ("hasFcmModule", "()Z", "")]
			get {
				// Nonvirtual call on this object's handle with a null argument pointer. The ()Z
				// signature means the Java method returns a boolean, which arrives directly with
				// no wrapper or reference to own.
				const string __id = "hasFcmModule.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.push']/class[@name='PushManager']/method[@name='hasMiPushModule' and count(parameter)=0]"
		public unsafe bool HasMiPushModule {
			[global::Android.Runtime.Register ("hasMiPushModule", "()Z", "")]
			get {
				const string __id = "hasMiPushModule.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.push']/class[@name='PushManager']/method[@name='hasPushBaseModule' and count(parameter)=0]"
		public unsafe bool HasPushBaseModule {
			[global::Android.Runtime.Register ("hasPushBaseModule", "()Z", "")]
			get {
				const string __id = "hasPushBaseModule.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.push']/class[@name='PushManager']/method[@name='hasPushKitModule' and count(parameter)=0]"
		public unsafe bool HasPushKitModule {
			[global::Android.Runtime.Register ("hasPushKitModule", "()Z", "")]
			get {
				const string __id = "hasPushKitModule.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Shared member table through which Instance and the four module checks resolve their Java
		/// field and methods by id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/push/PushManager", typeof (PushManager));
	}
}
