/*
 * Exposes a Java singleton that encrypts and decrypts text and reports whether a module is
 * present. Instance reads the Java static INSTANCE field on every access. HasModule, Encrypt and
 * Decrypt call the Java methods nonvirtually through the shared peer-member table. Encrypt and
 * Decrypt copy the key into a new Java byte array and the text into a Java string, and pass them
 * along with the algorithm handle. They then wrap the returned response, and in a finally block
 * copy the array back and release both local references.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Security
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.syrelin.core.internal.security']/class[@name='SecurityManager']"
	[global::Android.Runtime.Register ("com/syrelin/core/internal/security/SecurityManager", DoNotGenerateAcw=true)]
	public sealed class SecurityManager : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.syrelin.core.internal.security']/class[@name='SecurityManager']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Com.Syrelin.Core.Internal.Security.SecurityManager? Instance {
			get {
				// The field key is the Java field name and type descriptor joined by a period.
				// Each get makes a fresh JNI read, and a null field yields a null result.
				const string __id = "INSTANCE.Lcom/syrelin/core/internal/security/SecurityManager;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Security.SecurityManager> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the cached field and method lookups for the Java class; every member below goes
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syrelin/core/internal/security/SecurityManager", typeof (SecurityManager));

		/// <summary>
		/// Raw handle of the class reference owned by _members, for other bindings in the assembly.
		/// The new modifier hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		internal SecurityManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe bool HasModule {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.security']/class[@name='SecurityManager']/method[@name='hasModule' and count(parameter)=0]"
			[Register ("hasModule", "()Z", "")]
			get {
				// Nonvirtual call, so this class's own hasModule runs. The result is not cached,
				// so every read of the property crosses JNI again.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("hasModule.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.security']/class[@name='SecurityManager']/method[@name='decrypt' and count(parameter)=3 and parameter[1][@type='com.syrelin.core.internal.model.cryptography.CryptographyAlgorithm'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String']]"
		[Register ("decrypt", "(Lcom/syrelin/core/internal/model/cryptography/CryptographyAlgorithm;[BLjava/lang/String;)Lcom/syrelin/core/internal/model/cryptography/CryptographyResponse;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyResponse? Decrypt (global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyAlgorithm? algorithm, byte[]? key, string? text)
		{
			// NewArray copies the managed bytes into a new Java array, so any change Java makes
			// lands in that copy. This is why the finally block copies the array back.
			IntPtr native_key = JNIEnv.NewArray (key);
			IntPtr native_text = JNIEnv.NewString (text);
			// The finally block runs even when the Java call throws, so local references are not
			// left behind on failure.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null algorithm is passed as a Java null reference.
				__args [0] = new JniArgumentValue (algorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
				__args [1] = new JniArgumentValue (native_key);
				__args [2] = new JniArgumentValue (native_text);
				// The lookup key must match the Java name and JNI signature exactly, or method
				// resolution fails at run time.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("decrypt.(Lcom/syrelin/core/internal/model/cryptography/CryptographyAlgorithm;[BLjava/lang/String;)Lcom/syrelin/core/internal/model/cryptography/CryptographyResponse;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Guarded because a null key produced no Java array to copy from or delete.
				if (key != null) {
					// Writes back any bytes the Java method changed, so the caller's key array
					// reflects them after the call returns.
					JNIEnv.CopyArray (native_key, key);
					JNIEnv.DeleteLocalRef (native_key);
				}
				JNIEnv.DeleteLocalRef (native_text);
				// Keeps the managed wrappers alive until after the call, so the handles passed as
				// raw values in the argument block are not released while Java is using them.
				GC.KeepAlive (algorithm);
				GC.KeepAlive (key);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.syrelin.core.internal.security']/class[@name='SecurityManager']/method[@name='encrypt' and count(parameter)=3 and parameter[1][@type='com.syrelin.core.internal.model.cryptography.CryptographyAlgorithm'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String']]"
		[Register ("encrypt", "(Lcom/syrelin/core/internal/model/cryptography/CryptographyAlgorithm;[BLjava/lang/String;)Lcom/syrelin/core/internal/model/cryptography/CryptographyResponse;", "")]
		public unsafe global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyResponse? Encrypt (global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyAlgorithm? algorithm, byte[]? key, string? text)
		{
			// Same marshaling, copy-back and cleanup as Decrypt; only the Java method invoked
			// differs.
			IntPtr native_key = JNIEnv.NewArray (key);
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (algorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) algorithm).Handle);
				__args [1] = new JniArgumentValue (native_key);
				__args [2] = new JniArgumentValue (native_text);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("encrypt.(Lcom/syrelin/core/internal/model/cryptography/CryptographyAlgorithm;[BLjava/lang/String;)Lcom/syrelin/core/internal/model/cryptography/CryptographyResponse;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (key != null) {
					JNIEnv.CopyArray (native_key, key);
					JNIEnv.DeleteLocalRef (native_key);
				}
				JNIEnv.DeleteLocalRef (native_text);
				GC.KeepAlive (algorithm);
				GC.KeepAlive (key);
			}
		}
	}
}
