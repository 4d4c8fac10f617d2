/*
 * Binds a Java class that exposes two string constants, the keys "name" and "value", and no
 * callable methods. Apart from the JNI plumbing that the other wrappers share, it has only an
 * internal constructor. Managed code therefore never creates an instance, and one exists only when
 * an existing Java reference is wrapped.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Pushbase.Internal.Repository
{
	[global::Android.Runtime.Register ("com/syrelin/pushbase/internal/repository/ActionParserKt", DoNotGenerateAcw=true)]
	public sealed class ActionParserKt : global::Java.Lang.Object
	{

		/// <summary>
		/// As C# constants these values are copied into each caller at compile time, so they are
		/// never read from Java, and changing one means rebuilding its callers.
		/// </summary>
		[global::Android.Runtime.Register ("NAME")]
		public const string Name = (string) "name";

		[global::Android.Runtime.Register ("VALUE")]
		public const string Value = (string) "value";

		internal static new System.IntPtr class_ref
		{
			get
			{
				return ActionParserKt._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return ActionParserKt._members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass
		{
			get
			{
				return ActionParserKt._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type? ThresholdType
		{
			get
			{
				return ActionParserKt._members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The only constructor, used to wrap a reference that already exists on the Java side.
		/// </summary>
		internal ActionParserKt(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/syrelin/pushbase/internal/repository/ActionParserKt", typeof (global::Com.Syrelin.Pushbase.Internal.Repository.ActionParserKt));
	}
}
