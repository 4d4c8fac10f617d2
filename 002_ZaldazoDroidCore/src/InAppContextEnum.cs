/*
 * Names in-app screens and contexts with explicit consecutive values from 0 to 49, so moving a
 * line leaves its number intact. Similar names are separate values: TransactionHistory is 19 while
 * TransHistory is 47, and EditCreditCard is 21 while EditCreditCards is 42, so picking the wrong
 * one yields a different number.
 */
namespace Zaldazo.Droid.Core
{
	public enum InAppContextEnum
	{
		Home = 0,
		Setting = 1,
		ClinicHome = 2,
		ProductRotator = 3,
		ProductCheckout = 4,
		WebView = 5,
		ConsultationDetail = 6,
		Notification = 7,
		SearchResults = 8,
		BundleConsultationDetail = 9,
		EditForm = 10,
		DoctorCategoryList = 11,
		WireTransferPayment = 12,
		Account = 13,
		ProductMarketing = 14,
		UserFavouritesList = 15,
		SMSPaymentModal = 16,
		RecipientConsult = 17,
		VideoVoiceCall = 18,
		TransactionHistory = 19,
		VoucherRedeem = 20,
		EditCreditCard = 21,
		QitafEarnPointsSubscription = 22,
		Qitaf = 23,
		QitafPaymentModal = 24,
		BrowserCategoryDetail = 25,
		FeedbackForm = 26,
		EditUserProfile = 27,
		DoctorProfileCustomerView = 28,
		ConsultationRatingForm = 29,
		ProductMarketingStep2 = 30,
		ConsultationChat = 31,
		ContactCenterRequest = 32,
		DoctorProfilePersonalView = 33,
		DoctorProfilePersonalEdit = 34,
		UseCasesManagement = 35,
		ChangeStatus = 36,
		/// <summary>
		/// This member name is lower case with underscores, unlike its neighbours; use it exactly
		/// as written.
		/// </summary>
		com_zaldazo_inapp_clinics_list = 37,
		QitafLinkPageOnLaunch = 38,
		InsuranceRedeemCodeVCOnLaunch = 39,
		DiscardChat = 40,
		ShowDoctorProfilePage = 41,
		EditCreditCards = 42,
		UserEditProfilePage = 43,
		ProductMarketingActivity = 44,
		SubscriptionProducts = 45,
		PaymentPageVisited = 46,
		TransHistory = 47,
		FavoriteDr = 48,
		/// <summary>
		/// Give a new context the next free number, 50.
		/// </summary>
		UserWireTransferPaymentInstructionsPage = 49
	}
}
