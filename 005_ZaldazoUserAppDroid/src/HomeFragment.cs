/*
 * Builds the home screen with three consultation entries: instant, specialized and wellness
 * bundles. It hides the entries the current user's session does not enable and adds sponsorship
 * text and a sponsor image to the instant entry. Taps go through OnClick to one handler per entry.
 * Each handler logs an analytics event, then opens ProductRotatorActivity,
 * ContactCenterRequestActivity or a dynamic render page. ProductRotatorActivity is always started
 * from the host activity with request code 14. OnActivityResult matches that code, plus a
 * ShouldOpenDoctorBrowser extra, to switch the HomeTabBarActivity to its first tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;
using Zaldazo.Mobile.Foundation.CommonModels;
using Xamarin.RoundedImageView;
using AndroidX.Fragment.App;

namespace Zaldazo.UserApp.Droid
{
	public class HomeFragment : AndroidX.Fragment.App.Fragment, View.IOnClickListener
	{


		//Components declaration
		LinearLayout instantConsultationContainerLayout, specializedConsultationContainerLayout, bundlesConsultationContainerLayout;
		ImageView imgInstantArrow, imgSpecializedArrow, imgBundlesArrow, imgButtonSponsor;
		TextView instantTitleTv;

		protected BroadcastReceiver doctorBrowserStringReceiver;

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Tells the host that this fragment adds items to the options menu.
			HasOptionsMenu = true;
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// attachToRoot is false because the fragment manager attaches the returned view to the
			// container itself.
			View rootView = inflater.Inflate(Resource.Layout.fragment_home, container, false);

			//Fetching components
			imgInstantArrow = rootView.FindViewById<ImageView>(Resource.Id.imgInstantArrow);
			imgSpecializedArrow = rootView.FindViewById<ImageView>(Resource.Id.imgSpecializedArrow);
			imgBundlesArrow = rootView.FindViewById<ImageView>(Resource.Id.imgBundlesArrow);
			imgButtonSponsor = rootView.FindViewById<ImageView>(Resource.Id.imgButtonSponsor);
			instantTitleTv = rootView.FindViewById<TextView>(Resource.Id.instantTitleTv);

			instantConsultationContainerLayout = rootView.FindViewById<LinearLayout>(Resource.Id.instantConsultationContainerLayout);
			specializedConsultationContainerLayout = rootView.FindViewById<LinearLayout>(Resource.Id.specializedConsultationContainerLayout);
			bundlesConsultationContainerLayout = rootView.FindViewById<LinearLayout>(Resource.Id.bundlesConsultationContainerLayout);

			// Setting click listeners
			instantConsultationContainerLayout.SetOnClickListener(this);
			specializedConsultationContainerLayout.SetOnClickListener(this);
			bundlesConsultationContainerLayout.SetOnClickListener(this);

			//Changing arrows direction in case of Arabic language
			if (Globalization.isArabic ) 
			{
				imgInstantArrow.SetImageDrawable(AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.ic_arrow_left_blue));
				imgSpecializedArrow.SetImageDrawable(AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.ic_arrow_left_blue));
				imgBundlesArrow.SetImageDrawable(AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.ic_arrow_left_blue));
			}
			//Checking session rights
			if (!CurrentUser.isZaldazoAnyTimeServiceEnabledForUser) {
				instantConsultationContainerLayout.Visibility = ViewStates.Gone;
			}
			if (!CurrentUser.isWellnessProgramsServiceEnabledForUser) {
				bundlesConsultationContainerLayout.Visibility = ViewStates.Gone;
			}

			/* BEGIN - Any Time Consultation Sponsorship Feature (build 197) */

			try {

				// Falls back to the Turkish phrase for any language that is neither Arabic nor
				// English; the sponsor URL and name below fall back to English instead.
				string sfPhrase = Globalization.isArabic ? CurrentUser.ZaldazoAnyTimeSponsorshipFreePhrase_ar
			                                             : Globalization.isEnglish ? CurrentUser.ZaldazoAnyTimeSponsorshipFreePhrase_en
				                                         : CurrentUser.ZaldazoAnyTimeSponsorshipFreePhrase_tr;

				// starting Edit Free Now
				if (!String.IsNullOrEmpty(sfPhrase)) {                        
					// Span offsets skip the joining space: for a title "Call Now" (8 chars) and
					// phrase "Free" (4), the text is "Call Now Free" and each span covers 9 to 13,
					// so only the phrase is styled.
					SpannableString fromToString = new SpannableString(instantTitleTv.Text + " " + sfPhrase);             
					fromToString.SetSpan(new UnderlineSpan(), instantTitleTv.Text.Length + 1, (instantTitleTv.Text.Length + 1 + sfPhrase.Length), 0);
					fromToString.SetSpan(new ForegroundColorSpan(Color.ParseColor("#FA364A")), instantTitleTv.Text.Length + 1, (instantTitleTv.Text.Length + 1 + sfPhrase.Length), 0);
					fromToString.SetSpan(new SuperscriptSpan(), instantTitleTv.Text.Length + 1, (instantTitleTv.Text.Length + 1 + sfPhrase.Length), 0);
					fromToString.SetSpan(new RelativeSizeSpan(0.85f), instantTitleTv.Text.Length + 1, (instantTitleTv.Text.Length + 1 + sfPhrase.Length), 0);
					// Spannable buffer type keeps the underline, colour, superscript and 0.85 size
					// spans on the phrase.
					instantTitleTv.SetText(fromToString, TextView.BufferType.Spannable);
				}

				if(CurrentUser.ZaldazoAnyTimeSponsorshipEnabled) {

					imgButtonSponsor.Visibility = ViewStates.Visible;

					// Only the URL property of this span is read, inside the click handler below.
					var sponsorUrl = new ClickableURLSpan (Globalization.isArabic ? CurrentUser.ZaldazoAnyTimeSponsorCampaignInfoUrl_ar 
					                                       : Globalization.isTurkish ? CurrentUser.ZaldazoAnyTimeSponsorCampaignInfoUrl_tr 
					                                       : CurrentUser.ZaldazoAnyTimeSponsorCampaignInfoUrl_en, 0);

					string sponsorName = Globalization.isArabic ? CurrentUser.ZaldazoAnyTimeSponsorName_ar : Globalization.isTurkish ? CurrentUser.ZaldazoAnyTimeSponsorName_tr : CurrentUser.ZaldazoAnyTimeSponsorName_en;

					// The handler captures sponsorName and sponsorUrl as they were when the view
					// was created, so later changes to CurrentUser do not reach it until the view
					// is rebuilt.
					imgButtonSponsor.Click += delegate {

						try{
							Intent i = new Intent(Context, typeof(WebViewActivity));
							i.PutExtra("Title", sponsorName);
							i.PutExtra("Url", sponsorUrl.URL);
							StartActivity(i);
						}
						catch (Exception ex)
						{
							DialogHelper.ShowErrorAlert(Activity, null, Logger.HandleExceptionAndGetErrorMsg(ex));        
						}                                                           
					};

					string imgUrl = Globalization.isArabic ? CurrentUser.ZaldazoAnyTimeSponsorshipImageUrl_Outside_ar
				                                           : Globalization.isEnglish ? CurrentUser.ZaldazoAnyTimeSponsorshipImageUrl_Outside_en
				                                           : CurrentUser.ZaldazoAnyTimeSponsorshipImageUrl_Outside_tr;

					// Loads the language-specific sponsor image from its URL into the button.
					RemoteImageHelper.Display(Context, imgUrl, imgButtonSponsor);
				}
			}catch(Exception ex)
			{
				DialogHelper.ShowErrorAlert(Activity, null, Logger.HandleExceptionAndGetErrorMsg(ex));
			}                                                         
			/* END - Any Time Consultation Sponsorship Feature (build 197) */


			return rootView;
		}


		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
		}

		/// <summary>
		/// Matches the clicked view's id against the three containers in order; clicks from any
		/// other view are ignored.
		/// </summary>
		public void OnClick(View v)
		{
			if (v.Id == specializedConsultationContainerLayout.Id)
				btnFindDoctor_Clicked(null);
			else if (v.Id == instantConsultationContainerLayout.Id)
				btnCallDoctorNow_Clicked(null);
			else if (v.Id == bundlesConsultationContainerLayout.Id)
				btnViewBundlesBrowser_Clicked(null);
		}

		#region WebService calls and calbacks

		public void btnFindDoctor_Clicked(View sender)
		{
			// Sends the product rotator to the Specialized marketing page of the user's
			// subscription product.
			Activity.RunOnUiThread(() =>
			{

				Analytics.Track("Clicked Consult a Specialist Home Button");
                Intent i = new Intent(Context, typeof(ProductRotatorActivity));
				i.PutExtra("isPresented", true);
				i.PutExtra("ProductId", CurrentUser.SubscriptionProductId);
                i.PutExtra("MarketingType", MarketingTypeEnum.Specialized.ToString());
				// Request code 14 is the value OnActivityResult checks before switching tabs.
				Activity.StartActivityForResult(i, 14);
			});
		}

		public void btnCallDoctorNow_Clicked(View sender)
		{
			// Repeats the visibility rule, so a call that arrives while the service is disabled
			// for the user does nothing.
			if (!CurrentUser.isZaldazoAnyTimeServiceEnabledForUser)
				return;

			string ev = "Clicked Call Doctor Now Home Button";
			// Stored location preferences go with the event, and FromDeepLink is false because
			// this path starts from the home button.
			Dictionary<string, object> props = new Dictionary<string, object> {
				{ "Geolocation-Longitude", AppPreferencesHelper.Get("Longitude") },
				{ "Geolocation-Latitude", AppPreferencesHelper.Get("Latitude") },
				{ "Geolocation-City", AppPreferencesHelper.Get("LocationCity") },
				{ "Geolocation-AdministrativeArea", AppPreferencesHelper.Get("AdministrativeArea") },
				{ "Geolocation-Country", AppPreferencesHelper.Get("LocationCountryISOCode") },
				{ "FromDeepLink", false }
			};
			Analytics.Track(ev, props);

			try
			{
				// Subscribers who can use their benefits reach the contact center, and Suspended
				// shows an alert. Canceled and non-subscribers see the Subscription marketing
				// page. A subscriber with any other status gets no response.
				if (CurrentUser.isSubscriber)
				{
					if (CurrentUser.CanUseSubscriptionBenefits)
					{

						// A new consultation request is refused while a VoIP call is still active.
						if (VoIPManager.SharedPhone.HasActiveCall)
						{
							DialogHelper.ShowErrorAlert(Context, null, Globalization.LocalizedString("MustCloseActiveCallFirst"));
							return;
						}

						Activity.RunOnUiThread(() =>
						{
							Intent i = new Intent(Activity, typeof(ContactCenterRequestActivity));
							Activity.StartActivity(i);
						});
					}
					else if (CurrentUser.SubscriptionStatus == "Suspended")
					{
						DialogHelper.ShowAlert(Activity, Globalization.LocalizedString("SubscriptionSuspended"), Globalization.LocalizedString("CantUseAnyTimeService"));
					}
					else if (CurrentUser.SubscriptionStatus == "Canceled")
					{
						Activity.RunOnUiThread(() =>
						{
                            Intent i = new Intent(Context, typeof(ProductRotatorActivity));
							i.PutExtra("isPresented", true);
							i.PutExtra("ProductId", CurrentUser.SubscriptionProductId);
                            i.PutExtra("MarketingType", MarketingTypeEnum.Subscription.ToString());
							Activity.StartActivityForResult(i, 14);
						});
					}
				}
				else
				{
					Activity.RunOnUiThread(() =>
					{
                        Intent i = new Intent(Context, typeof(ProductRotatorActivity));
						i.PutExtra("isPresented", true);
						i.PutExtra("ProductId", CurrentUser.SubscriptionProductId);
                        i.PutExtra("MarketingType", MarketingTypeEnum.Subscription.ToString());
						Activity.StartActivityForResult(i, 14);
					});
				}
			}
			catch (Exception ex)
			{
				// Errors here are only logged, with no message shown to the user.
				Logger.LogException(ex);
			}
		}

		public void btnViewBundlesBrowser_Clicked(View sender) {
			Activity.RunOnUiThread(() =>
			{
				Analytics.Track("Clicked View Bundles Browser");

				// Opens the wellness programs section identified by its slug, titled with the
				// localized bundles heading.
				DoctorBrowserHelpers.NavigateToDynamicRenderActivity(Context, new SectionViewModel {
					Slug = "wllnss_Pgrms",
					Info = Globalization.LocalizedString("BundlesConsultationTitle")
				});
			});
		}

		#endregion

		#region Events handling

		public override void OnActivityResult(int requestCode, int resultCode, Intent data)
		{

			// We will open Doctor Browser if user have subscription or started Specialized Consultation
			if (data != null && requestCode == 14 && data.GetBooleanExtra("ShouldOpenDoctorBrowser", false))
			{
				var hTa = Activity as HomeTabBarActivity;
				// Select is called only when the first tab is not already selected.
				if (!hTa.tab1.IsSelected)
				{
					hTa.tab1.Select();
				}
			}
			else
			{
				base.OnActivityResult(requestCode, resultCode, data);
			}
		}

		#endregion
	}
}
