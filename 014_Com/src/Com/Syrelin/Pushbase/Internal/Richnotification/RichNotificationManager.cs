/*
 * Reaches a Java singleton through its static INSTANCE field and exposes one query on it,
 * HasModule. Each read of Instance fetches the field over JNI and wraps the reference it gets.
 * HasModule calls the Java method nonvirtually every time it is read, so neither value is stored
 * on the managed side.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Pushbase.Internal.Richnotification
{
	[global::Android.Runtime.Register ("com/syrelin/pushbase/internal/richnotification/RichNotificationManager", DoNotGenerateAcw=true)]
	public sealed class RichNotificationManager : global::Java.Lang.Object
	{
		[global::Android.Runtime.Register("INSTANCE")]
		public static global::Com.Syrelin.Pushbase.Internal.Richnotification.RichNotificationManager Instance
		{
			get
			{
				// The static field is found by its name and type signature; the wrapper takes over
				// the returned local reference, and a null field gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Pushbase.Internal.Richnotification.RichNotificationManager>(_members.StaticFields.GetObjectValue("INSTANCE.Lcom/syrelin/pushbase/internal/richnotification/RichNotificationManager;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new System.IntPtr class_ref
		{
			get
			{
				return RichNotificationManager._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return RichNotificationManager._members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass
		{
			get
			{
				return RichNotificationManager._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type? ThresholdType
		{
			get
			{
				return RichNotificationManager._members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Internal only, so managed code gets this object through Instance and does not construct
		/// it.
		/// </summary>
		internal RichNotificationManager(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public unsafe bool HasModule
		{
			[Android.Runtime.Register ("hasModule", "()Z", "")]
			get
			{
				// Nonvirtual call to this class's own hasModule; the result is not stored, so each
				// read asks Java again.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("hasModule.()Z", this, null);
			}
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/pushbase/internal/richnotification/RichNotificationManager", typeof (global::Com.Syrelin.Pushbase.Internal.Richnotification.RichNotificationManager));
	}
}
