using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Internal.Rest {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.syrelin.core.internal.rest']/interface[@name='NetworkResponse']"
	[Register ("com/syrelin/core/internal/rest/NetworkResponse", "", "Com.Syrelin.Core.Internal.Rest.INetworkResponseInvoker")]
	public partial interface INetworkResponse : IJavaObject, IJavaPeerable {
	}
}
