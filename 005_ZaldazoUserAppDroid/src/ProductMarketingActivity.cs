/*
 * Shows a product's marketing screen before checkout: it reads doctor and product ids from the
 * launching intent, hides the layout, and fetches product info in the background. When the fetch
 * succeeds, a completion callback reveals the layout and fills in the title, price, benefits,
 * footer and the subscription promotion, then records an analytics event. The continue button
 * forwards the same ids, plus the fetched currency details, to the checkout screen and closes this
 * one. Tapping the promotion phrase opens a new instance of this screen for the user's
 * subscription product. If the fetch fails, an error alert is shown, and dismissing or cancelling
 * it closes the screen.
 */
using System;
using Zaldazo.Droid.Core;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using Java.Util;
using Java.Text;
using Zaldazo.Backend.Service.ServiceModel;
using System.Threading.Tasks;
using ServiceStack;
using Android.Graphics;
using System.Collections.Generic;

namespace Zaldazo.UserApp.Droid
{
	[Activity(Label = "@string/ProductMarketingNavTitle", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProductMarketingActivity : BaseActivity
    {
		/// <summary>
		/// View references are looked up once in OnCreate and then filled in by the load callback
		/// and the price and benefits helpers.
		/// </summary>
		RelativeLayout rootLayout;
		LinearLayout topSectionContiner, bottomSectionContainer;
		ImageView imgViewZaldazoLogo;
		TextView tvProductTitle;
		ImageView imgViewCreditCards;
		TextView tvProductPrice;
		TextView tvProductBenefits;
		TextView tvFooterNotes;
		TextView tvSubscriptionMarketing;
		Button btnContinue;

		/// <summary>
		/// These values come from intent extras in OnCreate, with 0, false or null when an extra is
		/// missing, and are sent on again to checkout and analytics.
		/// </summary>
		public int ProductSellerId { get; set; }
		public int ProductId { get; set; }
		public int ParentConsultationId { get; set; }
		public bool isPremium { get; set; }
		public string DocName { get; set; }
		public string DocSpecialty { get; set; }
       	public int DocSpecialtyId { get; set; }
		/// <summary>
		/// Stays null until LoadRemoteData succeeds, so the click handlers read it through
		/// null-conditional access.
		/// </summary>
		public ProductInfoResponse ProductInfoViewModel { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			Title = Globalization.LocalizedString("ProductMarketingNavTitle");
			SetContentView(Resource.Layout.ProductMarketingLayout);

			SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
			//Initialize objects
			isPremium = Intent.GetBooleanExtra("isPremium", false);
			ProductSellerId = Intent.GetIntExtra("ProductSellerId", 0);
			ProductId = Intent.GetIntExtra("ProductId", 0);
			ParentConsultationId = Intent.GetIntExtra("ParentConsultationId", 0);
			DocName = Intent.GetStringExtra("DocName");
			DocSpecialty = Intent.GetStringExtra("DocSpecialty");
			DocSpecialtyId = Intent.GetIntExtra("DocSpecialtyId", 0);

			rootLayout = FindViewById<RelativeLayout>(Resource.Id.rootLayout);
			topSectionContiner = FindViewById<LinearLayout>(Resource.Id.topSectionContiner);
			bottomSectionContainer = FindViewById<LinearLayout>(Resource.Id.bottomSectionContainer);
			imgViewZaldazoLogo = FindViewById<ImageView>(Resource.Id.imgViewZaldazoLogo);
			tvProductTitle = FindViewById<TextView>(Resource.Id.tvProductTitle);
			imgViewCreditCards = FindViewById<ImageView>(Resource.Id.imgViewCreditCards);
			tvProductPrice = FindViewById<TextView>(Resource.Id.tvProductPrice);
			tvProductBenefits = FindViewById<TextView>(Resource.Id.tvProductBenefits);
			tvFooterNotes = FindViewById<TextView>(Resource.Id.tvFooterNotes);
			btnContinue = FindViewById<Button>(Resource.Id.btnContinue);
			tvSubscriptionMarketing = FindViewById<TextView>(Resource.Id.tvSubscriptionMarketing);

     		// A scrolling movement method lets long benefits text scroll inside its own TextView.
     		tvProductBenefits.MovementMethod = new ScrollingMovementMethod();

			//Set Locale Titles
			if(ParentConsultationId != 0){
				if(isPremium){
					tvProductTitle.Text = Globalization.LocalizedString("ZaldazoFollowupPrime");
				} else {
					tvProductTitle.Text = Globalization.LocalizedString("ZaldazoFollowup");
				}
			} else {
				if(isPremium){
					tvProductTitle.Text = Globalization.LocalizedString("ZaldazoConsultationPrime");
				} else {
					tvProductTitle.Text = Globalization.LocalizedString("ZaldazoConsultation");
				}
			}

			imgViewZaldazoLogo.SetImageResource(Resource.Mipmap.UserIcon);

			// The root stays invisible until the completion callback runs; on a failed load it is
			// never shown and the activity finishes once the error alert closes.
			rootLayout.Visibility = ViewStates.Invisible;
			LoadRemoteData(() =>
			{
				rootLayout.Visibility = ViewStates.Visible;
				if (ProductInfoViewModel != null)
				{
					float productPrice = ProductInfoViewModel.ProductInfo.ProductPrice;
					float finalPrice = ProductInfoViewModel.ProductInfo.ProductFinalPrice;
					float discountPercentage = ProductInfoViewModel.ProductInfo.PromotionDiscountPercentage;
					var discountAvailable = ProductInfoViewModel.ProductInfo.ProductInPromotion;
					var currencyName = ProductInfoViewModel.ProductInfo.TenantInfo?.PresentationCurrencyLongName;
					// A free trial is offered only when the product enables it and the current
					// user has never used one.
					var showFreeTrialOption = !(CurrentUser.DidUserConsumeAFreeTrialBefore) && ProductInfoViewModel.ProductInfo.EnableSubscriptionFreeTrial;

					//Button Text
					if (ProductInfoViewModel.ProductInfo.isSubscriptionProudct)
					{
						// A subscription product with no trial, or a paid non-subscription
						// product, keeps the button text set in the layout.
						if (showFreeTrialOption)
						{
							btnContinue.Text = Globalization.LocalizedString("FreeTrialPromotionText");
						}
					}
					else if(finalPrice == 0)
					{
						btnContinue.Text = Globalization.LocalizedString("FreeConsultationText");
					}
					UpdatePriceLabels(finalPrice, discountAvailable, productPrice, discountPercentage, currencyName, ProductInfoViewModel.ProductInfo.isSubscriptionProudct, showFreeTrialOption);
					UpdateBenefitsText(ProductInfoViewModel.ProductInfo.isSubscriptionProudct, showFreeTrialOption);

					//Footer Notes
					var footerNotes = Globalization.LocalizedString("EmergencyWarningMsg");
					// Subscription products drop the emergency footer and give the top section 0.9
					// of the weight; other products show the footer with a 0.83 / 0.17 split, so
					// the weights always sum to 1.
					if (ProductInfoViewModel.ProductInfo.isSubscriptionProudct)
					{
						footerNotes = "";
						tvFooterNotes.Visibility = ViewStates.Gone;
						this.UpdateLayoutWeight(topSectionContiner, 0.9f);
	 					this.UpdateLayoutWeight(bottomSectionContainer, 0.1f);

					}
					else
					{
						tvFooterNotes.Visibility = ViewStates.Visible;
						tvFooterNotes.Text = footerNotes;
						this.UpdateLayoutWeight(topSectionContiner, 0.83f);
						this.UpdateLayoutWeight(bottomSectionContainer, 0.17f);
					}

					tvProductTitle.Text = ProductInfoViewModel.ProductInfo.ProductTitle;

					//Subscription Marketing Widget
					var showSubscriptionLabel = !ProductInfoViewModel.ProductInfo.isSubscriptionProudct && !ProductInfoViewModel.ProductInfo.ForSubscribersOnlyProudct;
					if (showSubscriptionLabel && (!CurrentUser.isSubscriber || CurrentUser.SubscriptionStatus == "Canceled"))
					{
						// Among those, it is shown only for a first consultation with a non-zero
						// final price; every other case hides the widget.
						if (ParentConsultationId == 0 && ProductInfoViewModel.ProductInfo.ProductFinalPrice != 0)
						{
							var content = Globalization.LocalizedString("ZaldazoPremiumPromotion");
							var stylizedText = Globalization.LocalizedString("ZaldazoPremiumPhrase");
							SpannableString spannableString = new SpannableString(content);
							var clickableUrlSpan  = new ClickableURLSpan("http://clinic.example", 65, false);
							clickableUrlSpan.OnClickAction += OnClickSubscribersPormotion;
							// The span starts at the phrase's position in the localized content,
							// so the phrase string must appear inside the content string for the
							// range to be valid.
							int startIndex = content.IndexOf(stylizedText);
							spannableString.SetSpan(clickableUrlSpan, startIndex, startIndex + stylizedText.Length, SpanTypes.ExclusiveInclusive);

							tvSubscriptionMarketing.SetText(spannableString, TextView.BufferType.Spannable);
							// Without LinkMovementMethod the TextView would not pass taps to the
							// clickable span, and OnClickSubscribersPormotion would never run.
							tvSubscriptionMarketing.MovementMethod = new LinkMovementMethod();
						} 
						else 
						{						
							tvSubscriptionMarketing.Visibility = ViewStates.Gone;
						}
					}
					else
					{
						tvSubscriptionMarketing.Visibility = ViewStates.Gone;
					}

					//Track event
					var stateName = "Viewed Product Marketing";
					var eventAttributes = new Dictionary<string, object>
					{
						{ "Doctor Name", DocName },
						{ "Doctor Id", ProductSellerId },
						{ "Doctor Specialty", DocSpecialty },
						{ "Doctor SpecialtyId", DocSpecialtyId },
						{ "Parent Consultation Id", ParentConsultationId },
						{ "Product Id", ProductInfoViewModel?.ProductInfo?.ProductId },
						{ "Product Type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString() },
						{ "Free Trial Offered", ProductInfoViewModel.ProductInfo.isSubscriptionProudct ? showFreeTrialOption : false },
						{ "isPremium", isPremium },

						//New Attributes
						{ "Product Price", ProductInfoViewModel?.ProductInfo?.ProductPrice},
						{ "Product Final Price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
						{ "Product In Promotion", ProductInfoViewModel?.ProductInfo?.ProductInPromotion},
						{ "Product Promotion Discount", ProductInfoViewModel?.ProductInfo?.PromotionDiscountPercentage},
						{ "User Can Utilize Promotion", ProductInfoViewModel?.ProductInfo?.UserCantBenefitFromProductPromotion},
						{ "Doctor Tenant", ProductInfoViewModel.ProductInfo.TenantInfo?.SellerTenant},
						{ "Doctor Country", ProductInfoViewModel.ProductInfo.TenantInfo?.SellerCountry},
					};
					Analytics.Track(stateName, eventAttributes);
				}
			});
		}

		public void UpdateLayoutWeight(LinearLayout container, float layoutWeight)
		{
		    // The cast requires the container's layout params to be LinearLayout params, which
		    // fits because the weight property belongs to them.
		    var layoutParams = (LinearLayout.LayoutParams)container.LayoutParameters;
		    layoutParams.Weight = layoutWeight;
		    // Assigning the params back makes the view lay itself out again with the new weight;
		    // changing the weight field alone would not request a new layout.
		    container.LayoutParameters = layoutParams;
		    container.RefreshDrawableState();
		}

		/// <summary>
		/// The content is picked in order: the default text, then the follow-up text when
		/// ParentConsultationId is non-zero, then the subscription title and content, which
		/// override both.
		/// </summary>
		void UpdateBenefitsText(bool isSubscription = false, bool freeTrialEnabled = false)
		{
			var productTitleBenefits = Globalization.LocalizedString("ProductMarketingBenefitsTitle");
			var productContentBenefits = Globalization.LocalizedString("ProductMarketingBenefitsContent");
			if(ParentConsultationId != 0)
			{
				productContentBenefits = Globalization.LocalizedString("ProductMarketingBenefitsContentForFollowup");
			}
			if (isSubscription)
			{
				productTitleBenefits = Globalization.LocalizedString("ProductMarketingBenefitsTitleForSubscription");
				productContentBenefits = Globalization.LocalizedString("ProductMarketingBenefitsContentForSubscription");
			}
			// The title and content are joined by a blank line, and the bold-italic span covers
			// characters 0 up to the title's length, so only the title is styled.
			SpannableString spannableString = new SpannableString(string.Format("{0}\n\n{1}", productTitleBenefits, productContentBenefits));
			int startIndex = 0;
			int endIndex = productTitleBenefits.Length;
			spannableString.SetSpan(new StyleSpan(Android.Graphics.TypefaceStyle.BoldItalic), startIndex, endIndex, SpanTypes.InclusiveExclusive);

			tvProductBenefits.SetText(spannableString, TextView.BufferType.Spannable);
		}

		protected override void OnResume()
		{
			base.OnResume();
			// The in-app messaging context is set again on every resume, before showing messages,
			// so messages for this screen are chosen each time it comes back to the foreground.
			SyreLinDelegate.SetInAppContext(InAppContextEnum.ProductMarketingActivity.ToString());
			SyreLinDelegate.ShowInAppMessage(this);
		}

		/// <summary>
		/// The Export attribute exposes the method to Java by this name, which lets the layout's
		/// onClick attribute invoke it.
		/// </summary>
		[Java.Interop.Export]
		public void btnContinueClicked(View v)
		{		
			var eventName = "Continued to Checkout";
			var eventAttributes = new Dictionary<string, object> { 
						{ "Doctor Tenant", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerTenant},
						{ "Doctor Country", ProductInfoViewModel?.ProductInfo?.TenantInfo?.SellerCountry}
					};
			Analytics.Track(eventName, eventAttributes);
			
			Intent intent = new Intent(BaseContext, typeof(ProductCheckoutActivity));
			intent.PutExtra("isPresented", false);
			intent.PutExtra("ProductSellerId", ProductSellerId);
			intent.PutExtra("ProductId", ProductId);

			intent.PutExtra("ParentConsultationId", ParentConsultationId);
			intent.PutExtra("DocName", DocName);
			intent.PutExtra("DocSpecialty", DocSpecialty);
        	intent.PutExtra("DocSpecialtyId", DocSpecialtyId);
			// Currency and country extras are added only when the fetched product has tenant info,
			// so checkout may receive the ids without them.
			if (ProductInfoViewModel?.ProductInfo?.TenantInfo != null)
			{
        		intent.PutExtra("PresentationCurrencyShortName", ProductInfoViewModel.ProductInfo.TenantInfo.PresentationCurrencyShortName);
        		intent.PutExtra("PresentationCurrencyLongName", ProductInfoViewModel.ProductInfo.TenantInfo.PresentationCurrencyLongName);
        		intent.PutExtra("ProductCountryID", ProductInfoViewModel.ProductInfo.TenantInfo.ProductCountryID);
        		intent.PutExtra("ProductPriceShownInCurrencyID", ProductInfoViewModel.ProductInfo.TenantInfo.PresentationCurrencyID);
			}
			StartActivity(intent);

			// Finishing here removes this screen from the back stack, so Back from checkout skips
			// the marketing page.
			Finish();
		}

		public void LoadRemoteData(Action completionBlock = null)
		{
			// The progress HUD stays up during the whole fetch; the success path dismisses it
			// after running the callback, and the error path dismisses it before showing the
			// alert.
			ProgressDialog dialog = ProgressHud.Show(this, null, Globalization.LocalizedString("PleaseWait"));
			BackgroundWorker.InvokeInBackgroundRunnable(() =>
			{
				// The buyer id is read from app preferences, not from the intent.
				int userId = AppPreferencesHelper.GetInt("UserId");

				var request = new ProductInfoRequest
				{
					BuyerUserAuthId = userId,
					ProductSellerUserAuthId = ProductSellerId,
					ProductSellerChosen = true,
					ProductId = ProductId,
					ParentConsultationId = ParentConsultationId,
					FetchBasicProductInfoOnly = true
				};

				Task<ProductInfoResponse> task = PaymentBLL.GetProductInfo(request);

				task.Success(response =>
				{
					// The response is stored before the callback runs, because the callback reads
					// ProductInfoViewModel to fill in the views.
					ProductInfoViewModel = response;

					completionBlock?.Invoke();
					dialog?.Dismiss();

				}).Error(ex =>
				{
					dialog?.Dismiss();
					var errorMsg = Logger.HandleExceptionAndGetErrorMsg(ex);
					var alert = DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), errorMsg);
					// Both dismissal and cancellation finish the activity, so the hidden layout is
					// never left on screen after an error.
					alert.DismissEvent += (sender, e) =>
					{
						this.Finish();
					};
					alert.CancelEvent += (sender, e) =>
					{
						this.Finish();
					};
				});
			});
		}

		/// <summary>
		/// Builds a single spannable price label. For example, with a discount, a price of 80, a
		/// price before discount of 100 and a 20% discount, the text is the formatted 80, a space,
		/// the formatted 100, a newline and the limited-offer text with 20%; the 100 is then drawn
		/// small, raised, struck through and red, the 80 in white, and the offer line small and
		/// white.
		/// </summary>
		void UpdatePriceLabels(float price, bool discountAvailable, float priceBeforeDiscountAmount, float discountPercentage, string currencyName, bool isSubscription = false, bool freeTrialEnabled = false)
		{
			var amount = price;
			var fullPriceBeforeDiscount = PriceFormatter.GetPriceWithCurrencyInAppLanguage(priceBeforeDiscountAmount, currencyName);
			// A zero price shows the localized FREE label instead of a formatted zero amount.
			var priceText = amount == 0 ? string.Format("{0}", Globalization.LocalizedString("FREE")) : PriceFormatter.GetPriceWithCurrencyInAppLanguage(amount, currencyName);
			var discountPercentageText = discountPercentage;
			var promotionText = string.Format(Globalization.LocalizedString("LimitedTimeOfferWithDiscount"), PriceFormatter.FormatPercentageRespectAppLanguage(discountPercentageText));
			if (isSubscription)
			{
				// For subscriptions the per-month suffix is added to priceText itself, so the
				// white span on the current price covers the suffix too.
				priceText += Globalization.LocalizedString("PerMonth");
			}
			var text = "";
			if (discountAvailable)
			{
				text = string.Format("{0} {1}\n{2}", priceText, fullPriceBeforeDiscount, promotionText);
			}
			else
			{
				text = string.Format("{0}", priceText);
			}
			var freeTrialText = Globalization.LocalizedString("FreeTrialPromotionText");
			// The single & checks both flags; a trial line is added only for subscription products
			// with a trial on offer.
			if(isSubscription & freeTrialEnabled)
			{
				text += string.Format("\n{0}", freeTrialText);
			}
			SpannableString spannableString = new SpannableString(new Java.Lang.String(text));
			int startIndex = 0, endIndex = 0;

			//pricing before promotion
			if (discountAvailable)
			{
				// Each span range comes from IndexOf on the finished text, so the first match of
				// each piece is the one styled.
				startIndex = text.IndexOf(fullPriceBeforeDiscount);
				endIndex = startIndex + fullPriceBeforeDiscount.Length;

				// The composing flag is used for the struck-through old price and for the
				// promotion line, while the current price and the trial line use
				// inclusive-exclusive.
				spannableString.SetSpan(new RelativeSizeSpan(0.7f), startIndex, endIndex, SpanTypes.Composing);
				spannableString.SetSpan(new SuperscriptSpan(), startIndex, endIndex, SpanTypes.Composing);
				spannableString.SetSpan(new StrikethroughSpan(), startIndex, endIndex, SpanTypes.Composing);
				spannableString.SetSpan(new ForegroundColorSpan(Color.Red), startIndex, endIndex, SpanTypes.Composing);
			}

			//current price
			{
				startIndex = text.IndexOf(priceText);
				endIndex = startIndex + priceText.Length;

				spannableString.SetSpan(new ForegroundColorSpan(Color.White), startIndex, endIndex, SpanTypes.InclusiveExclusive);
			}

			//Free Trial
			if (isSubscription & freeTrialEnabled)
			{
				text += string.Format("\n{0}", freeTrialText);

				// The trial line is located with IndexOf, which finds the line that was already
				// appended before the spannable was built.
				startIndex = text.IndexOf(freeTrialText);
				endIndex = startIndex + freeTrialText.Length;

				spannableString.SetSpan(new ForegroundColorSpan(Color.White), startIndex, endIndex, SpanTypes.InclusiveExclusive);
			}

			//Promotion
			if (discountAvailable)
			{
				startIndex = text.IndexOf(promotionText);
				endIndex = startIndex + promotionText.Length;

				spannableString.SetSpan(new RelativeSizeSpan(0.7f), startIndex, endIndex, SpanTypes.Composing);
				spannableString.SetSpan(new ForegroundColorSpan(Color.White), startIndex, endIndex, SpanTypes.Composing);
			}

			tvProductPrice.SetText(spannableString, TextView.BufferType.Spannable);
		}

		/// <summary>
		/// Records the promotion tap with the same doctor and product attributes as the view event,
		/// minus the tenant, country and trial fields.
		/// </summary>
		void OnClickSubscribersPormotion () {
			var eventName = "Clicked Subscription Promotion";
			var eventAttributes = new Dictionary<string, object>
			{
				{ "Doctor Name", DocName },
				{ "Doctor Id", ProductSellerId },
				{ "Doctor Specialty", DocSpecialty },
				{ "Doctor SpecialtyId", DocSpecialtyId },
				{ "Parent Consultation Id", ParentConsultationId },
				{ "Product Id", ProductInfoViewModel?.ProductInfo?.ProductId },
				{ "Product Type", ProductInfoViewModel?.ProductInfo?.ProductType.ToString() },
				{ "isPremium", isPremium },

				//New Attributes
				{ "Product Price", ProductInfoViewModel?.ProductInfo?.ProductPrice},
				{ "Product Final Price", ProductInfoViewModel?.ProductInfo?.ProductFinalPrice},
				{ "Product In Promotion", ProductInfoViewModel?.ProductInfo?.ProductInPromotion},
				{ "Product Promotion Discount", ProductInfoViewModel?.ProductInfo?.PromotionDiscountPercentage},
				{ "User Can Utilize Promotion", ProductInfoViewModel?.ProductInfo?.UserCantBenefitFromProductPromotion}
			};
			Analytics.Track(eventName, eventAttributes);

			// This starts a new marketing screen on top of the current one without finishing it,
			// so Back returns to the product being viewed.
			Intent intent = new Intent(BaseContext, typeof(ProductMarketingActivity));

			intent.PutExtra("isPresented", false);
			intent.PutExtra("ProductSellerId", ProductSellerId);

			// The subscription product id replaces the current ProductId; ParentConsultationId and
			// isPremium are not passed, so the new screen reads them as 0 and false and treats the
			// product as a first consultation.
			intent.PutExtra("ProductId", CurrentUser.SubscriptionProductId);
			intent.PutExtra("DocName", DocName);
			intent.PutExtra("DocSpecialty", DocSpecialty);
			intent.PutExtra("DocSpecialtyId", DocSpecialtyId);
			
			StartActivity(intent);
		}
	}
}
