/*
 * Exposes the Java enum CryptographyType to managed code. The Decrypt and Encrypt properties read
 * the enum's static constant fields, ValueOf looks a constant up by name, and Values returns the
 * constants as an array. Each of these makes its own JNI call through the static _members table.
 * The constructor is internal, so managed code gets instances only from these members or from
 * wrapping Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Model.Cryptography {

	[global::Android.Runtime.Register ("com/syrelin/core/internal/model/cryptography/CryptographyType", DoNotGenerateAcw=true)]
	public sealed class CryptographyType : global::Java.Lang.Enum {

		/// <summary>
		/// Each read goes to Java again and wraps the static field value, so nothing is cached on
		/// the managed side. GetObject takes over the local reference returned by the field read.
		/// </summary>
		[Register ("DECRYPT")]
		public static global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyType? Decrypt {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyType> (_members.StaticFields.GetObjectValue ("DECRYPT.Lcom/syrelin/core/internal/model/cryptography/CryptographyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ENCRYPT")]
		public static global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyType? Encrypt {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyType> (_members.StaticFields.GetObjectValue ("ENCRYPT.Lcom/syrelin/core/internal/model/cryptography/CryptographyType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member '_members.JniPeerType' could break functionality when trimming application code", Justification = "_members has DynamicallyAccessedMembers") ]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// This constructor is internal, so instances come only from wrapping existing Java
		/// constants; a Java enum cannot gain new constants at run time.
		/// </summary>
		internal CryptographyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/model/cryptography/CryptographyType", typeof (CryptographyType));
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/syrelin/core/internal/model/cryptography/CryptographyType;", "")]
		public static unsafe global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyType? ValueOf (string? value)
		{
			// The name must match a constant exactly, including case. "ENCRYPT" resolves to the
			// same constant the Encrypt property reads, while "encrypt" does not, and Java's
			// valueOf throws for any name without a match. The string's local reference is freed
			// in finally on both paths.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/syrelin/core/internal/model/cryptography/CryptographyType;", __args);
				// The reference returned by valueOf is handed to GetObject with TransferLocalRef,
				// so it is released once wrapped.
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		[Register ("values", "()[Lcom/syrelin/core/internal/model/cryptography/CryptographyType;", "")]
		public static unsafe global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyType?[] Values ()
		{
			// values() returns a new Java array on each call. GetArray converts it into a managed
			// array of CryptographyType, taking over its local reference. The elements are in the
			// enum's declaration order, as Java's values() returns them.
			return (global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyType?[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/syrelin/core/internal/model/cryptography/CryptographyType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyType));
		}
	}
}
