/*
 * Binds a Java class without exposing any of its members, so this type serves only as a managed
 * name and peer for that class. It holds the usual JNI plumbing: a member table, the class handle
 * and the threshold values the base object reads.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Pushbase.Internal.Repository
{
	[global::Android.Runtime.Register ("com/syrelin/pushbase/internal/repository/ParserKt", DoNotGenerateAcw=true)]
	public sealed class ParserKt : global::Java.Lang.Object
	{
		internal static new System.IntPtr class_ref
		{
			get
			{
				return ParserKt._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return ParserKt._members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass
		{
			get
			{
				return ParserKt._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type? ThresholdType
		{
			get
			{
				return ParserKt._members.ManagedPeerType;
			}
		}

		/// <summary>
		/// No public constructor exists, so instances arise only by wrapping a Java reference
		/// obtained elsewhere.
		/// </summary>
		internal ParserKt(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// Resolves the Java class through this name and shares the result with every wrapper
		/// instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/pushbase/internal/repository/ParserKt", typeof (global::Com.Syrelin.Pushbase.Internal.Repository.ParserKt));
	}
}
