using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Zaldazo.Mobile.Foundation;

namespace Zaldazo.Droid.Core
{
    public partial class VideoCallActivity 
    {
		/// <summary>
		/// Leaving the app (e.g. Home) during a connected video call enters PiP instead of stopping
		/// the call. A voice call just goes to the background.
		/// </summary>
		protected override void OnUserLeaveHint()
		{
			var isPipAvailable = IsPIPFeatureAvailable();
			//minimize to PiP only when we are connected
			if (VideoCallManager.IsUserInCall && isPipAvailable && !isVoiceCall)
			{
				MinimizeToPIP();
			}
			base.OnUserLeaveHint();
		}

		/// <summary>
		/// PiP shows only the remote video: controls and the self-view are hidden, and restored on
		/// return.
		/// </summary>
		public override void OnPictureInPictureModeChanged(bool isInPictureInPictureMode, Configuration newConfig)
		{
			base.OnPictureInPictureModeChanged(isInPictureInPictureMode, newConfig);

			HideExtraElements(isInPictureInPictureMode, considerAllElements: true);
		}

		//minimize to picture in picture
		private void MinimizeToPIP()
		{
			try
			{
				// 9:16 portrait window, matching the portrait-locked activity.
				var pipBuilder = new PictureInPictureParams
				 .Builder()
				 .SetAspectRatio(new Rational(9, 16))
				.Build();
				EnterPictureInPictureMode(pipBuilder);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		/// <summary>
		/// Tapping the remote video toggles the controls only once connected, and keeps the
		/// self-view visible.
		/// </summary>
		private void MSubscriberViewContainer_Click(object sender, EventArgs e)
		{
			if (connectionEstablished)
			{
				HideExtraElements(!isExtraHidden, considerAllElements: false);
			}
		}

		//hides the call options, call actions and root layout, and optionally the publisher view container
		//params
		//hidden value to indicate if we want to hide them entirely or show them again
		//considerAllElements: a value to indicate if the publisher view container is hidden or shown as well
		private void HideExtraElements(bool hidden, bool considerAllElements = true)
		{
			try
			{
				CallOptionsViewHolder.Visibility = CallActionsViewHolder.Visibility = rootLayout.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
				if (considerAllElements)
				{
					mPublisherViewContainer.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
				}
				isExtraHidden = hidden;
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}
		}

		private bool IsPIPFeatureAvailable()
		{
			try
			{
				// PiP needs API 26+ and the device feature; any failure reads as unavailable.
				return (int)Build.VERSION.SdkInt >= 26 && PackageManager.HasSystemFeature(PackageManager.FeaturePictureInPicture);
			}
			catch (Exception ex)
			{
				Logger.LogException(ex);
			}

			return false;
		}
	}
}
