using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Model {

	/// <summary>
	/// The outcome of a network call: ResultSuccess or ResultFailure.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.core.internal.model']/interface[@name='NetworkResult']"
	[Register ("com/syrelin/core/internal/model/NetworkResult", "", "Com.Syrelin.Core.Internal.Model.INetworkResultInvoker")]
	public partial interface INetworkResult : IJavaObject, IJavaPeerable {
	}
}
