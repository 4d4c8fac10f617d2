/*
 * Keeps the name InstallReferrerResponseConsts as a subclass of InstallReferrerResponse, but the
 * Obsolete attribute has error set to true, so any code that names it fails to compile and must
 * use InstallReferrerResponse instead.
 */
namespace Galvorio.Torrelio.Ads.Installreferrer.Api {
	public abstract partial class InstallReferrerClient {
		#pragma warning disable 1591
		[global::Android.Runtime.Register ("com/galvorio/torrelio/ads/installreferrer/api/InstallReferrerClient$InstallReferrerResponse", DoNotGenerateAcw=true)]
		[System.ObsoleteAttribute ("Use the 'InstallReferrerResponse' type. This type will be removed in a future release.", true)]
		public abstract class InstallReferrerResponseConsts : InstallReferrerClient.InstallReferrerResponse {
			private InstallReferrerResponseConsts ()
			{
			}
		}
		#pragma warning restore 1591
	}
}
