/*
 * Binds a Java interface with one call, cryptoText. It takes a CryptographyRequest and returns a
 * CryptographyResponse, and a managed implementation must derive from Java.Lang.Object.
 */
using System;
using Android.Runtime;

namespace Com.Syrelin.Core.Internal.Security {
	[global::Android.Runtime.Register ("com/syrelin/core/internal/security/SecurityHandler", "", "Com.Syrelin.Core.Internal.Security.ISecurityHandlerInvoker")]
	public interface ISecurityHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Both the request and the returned response are nullable in the binding, so callers must
		/// check the result for null before reading it.
		/// </summary>
		[global::Android.Runtime.Register ("cryptoText", "(Lcom/syrelin/core/internal/model/cryptography/CryptographyRequest;)Lcom/syrelin/core/internal/model/cryptography/CryptographyResponse;", "GetCryptoText_Lcom_syrelin_core_internal_model_cryptography_CryptographyRequest_Handler:Com.Syrelin.Core.Internal.Security.ISecurityHandlerInvoker, MiriVio")]
		global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyResponse? CryptoText (global::Com.Syrelin.Core.Internal.Model.Cryptography.CryptographyRequest? cryptographyRequest);
	}
}
