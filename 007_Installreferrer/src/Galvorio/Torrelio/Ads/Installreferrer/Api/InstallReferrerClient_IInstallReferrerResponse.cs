using System;
using Android.Runtime;

namespace Galvorio.Torrelio.Ads.Installreferrer.Api {
	public abstract partial class InstallReferrerClient {
		/// <summary>
		/// The response annotation type (java.lang.annotation.Annotation). Its Java objects are
		/// wrapped by IInstallReferrerResponseInvoker; the response codes are the constants of
		/// InstallReferrerResponse.
		/// </summary>
		[Register ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$InstallReferrerResponse", "", "Galvorio.Torrelio.Ads.Installreferrer.Api.InstallReferrerClient/IInstallReferrerResponseInvoker")]
		public partial interface IInstallReferrerResponse : global::Java.Lang.Annotation.IAnnotation {
		}
	}
}
