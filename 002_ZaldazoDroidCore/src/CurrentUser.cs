/*
 * Stores a user's profile, subscription, sponsorship and contact-centre details as static
 * properties over one shared string dictionary, Meta, which Init installs. All stored values are
 * read through GetValue, which returns an empty string when Meta is unset or the key is absent,
 * and each getter then converts the text: "1" means true, UTC tick counts mean dates, decimal text
 * means numbers, and each property supplies its own default. Setters remove the key and add it
 * again, and all of them except City do nothing until Meta exists, so Init has to run before any
 * write. Localized properties choose Arabic, then Turkish, then English through Globalization, and
 * a few identity values fall back to AppPreferencesHelper when Meta lacks them.
 */
using System;
using System.Collections.Generic;
using Zaldazo.Mobile.Foundation;

namespace Zaldazo.Droid.Core
{
	public static class CurrentUser
	{
		/// <summary>
		/// Shared backing store for every property below. Values are text: booleans as "1"/"0",
		/// dates as UTC tick counts, numbers as decimal strings, and "" for an explicit null. The
		/// field is public and static, so Init or any other code can replace it, and any code
		/// holding the same dictionary sees the property writes.
		/// </summary>
		public static Dictionary<string, string> Meta;

		public static bool IsDefaultTenantUser
		{
			get
            {
				var val = GetValue("IsDefaultTenantUser");
				// Unlike the other flags, a missing entry counts as true here. Empty text is
				// replaced by "1" (Convert.ToInt32(1).ToString()), so only a stored value other
				// than "1", such as "0", yields false.
				if(string.IsNullOrEmpty(val))
                {
					val = Convert.ToInt32(1).ToString();
				}
				return val == "1" ? true : false;
            }
		}
		public static bool isWellnessProgramsServiceEnabledForUser
		{
			get
			{
				// Only an exact "1" is true. Every other value reads as false, including the empty
				// string GetValue returns when Meta is null or the key is absent, and text such as
				// "true" or "1 ".
				string returnVal = GetValue("isWellnessProgramsServiceEnabledForUser");
 				return returnVal == "1" ? true : false;
			}
			set
			{
				// Writes are dropped while Meta is null, so setting this before Init stores
				// nothing and the getter keeps returning false.
				if (Meta != null)
                {
					// Dictionary.Add throws ArgumentException on a duplicate key, so the existing
					// entry is removed first. Every setter in this class uses the same
					// remove-then-add step.
					if (Meta.ContainsKey("isWellnessProgramsServiceEnabledForUser"))
						Meta.Remove("isWellnessProgramsServiceEnabledForUser");

                    if (value == true)
                    {
                        Meta.Add("isWellnessProgramsServiceEnabledForUser", "1");
                    }
					else
                    {
						Meta.Add("isWellnessProgramsServiceEnabledForUser", "0");
					}
                }
			}
		}
		public static bool isZaldazoAnyTimeServiceEnabledForUser
		{
			get
			{
				var returnVal = GetValue("isZaldazoAnyTimeServiceEnabledForUser");
				return returnVal == "1" ? true : false;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("isZaldazoAnyTimeServiceEnabledForUser"))
						Meta.Remove("isZaldazoAnyTimeServiceEnabledForUser");

					if (value == true)
					{
						Meta.Add("isZaldazoAnyTimeServiceEnabledForUser", "1");
					}
					else
					{
						Meta.Add("isZaldazoAnyTimeServiceEnabledForUser", "0");
					}
				}
			}
		}
		public static bool ZaldazoAnyTimeSponsorshipEnabled
        {
			get
			{
				var returnVal = GetValue("ZaldazoAnyTimeSponsorshipEnabled");
				return returnVal == "1" ? true : false;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipEnabled"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipEnabled");

					if (value == true)
					{
						Meta.Add("ZaldazoAnyTimeSponsorshipEnabled", "1");
					}
					else
					{
						Meta.Add("ZaldazoAnyTimeSponsorshipEnabled", "0");
					}
				}
			}
		}
		/// <summary>
		/// One of three per-language variants (_ar, _en, _tr) of the same value. No property here
		/// chooses among them by language, so callers pick the suffix themselves.
		/// </summary>
		public static string ZaldazoAnyTimeSponsorName_ar
        {
			get
            {
				return GetValue("ZaldazoAnyTimeSponsorName_ar");
			}
			set
            {
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorName_ar"))
						Meta.Remove("ZaldazoAnyTimeSponsorName_ar");

					// A null value is stored as null. GetValue then returns that null rather than
					// an empty string, because it substitutes "" only for missing keys.
					Meta.Add("ZaldazoAnyTimeSponsorName_ar", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorName_en
        {
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorName_en");
			}
			set
            {
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorName_en"))
						Meta.Remove("ZaldazoAnyTimeSponsorName_en");

					Meta.Add("ZaldazoAnyTimeSponsorName_en", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorName_tr
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorName_tr");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorName_tr"))
						Meta.Remove("ZaldazoAnyTimeSponsorName_tr");

					Meta.Add("ZaldazoAnyTimeSponsorName_tr", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorCampaignInfoUrl_ar
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorCampaignInfoUrl_ar");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorCampaignInfoUrl_ar"))
						Meta.Remove("ZaldazoAnyTimeSponsorCampaignInfoUrl_ar");

					Meta.Add("ZaldazoAnyTimeSponsorCampaignInfoUrl_ar", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorCampaignInfoUrl_en
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorCampaignInfoUrl_en");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorCampaignInfoUrl_en"))
						Meta.Remove("ZaldazoAnyTimeSponsorCampaignInfoUrl_en");

					Meta.Add("ZaldazoAnyTimeSponsorCampaignInfoUrl_en", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorCampaignInfoUrl_tr
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorCampaignInfoUrl_tr");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorCampaignInfoUrl_tr"))
						Meta.Remove("ZaldazoAnyTimeSponsorCampaignInfoUrl_tr");

					Meta.Add("ZaldazoAnyTimeSponsorCampaignInfoUrl_tr", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorshipFreePhrase_ar
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorshipFreePhrase_ar");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipFreePhrase_ar"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipFreePhrase_ar");

					Meta.Add("ZaldazoAnyTimeSponsorshipFreePhrase_ar", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorshipFreePhrase_en
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorshipFreePhrase_en");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipFreePhrase_en"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipFreePhrase_en");

					Meta.Add("ZaldazoAnyTimeSponsorshipFreePhrase_en", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorshipFreePhrase_tr
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorshipFreePhrase_tr");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipFreePhrase_tr"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipFreePhrase_tr");

					Meta.Add("ZaldazoAnyTimeSponsorshipFreePhrase_tr", value);
				}
			}
		}
		/// <summary>
		/// The _Outside and _Inside images are separate keys for each language, which gives six
		/// image entries that are set and read independently of each other.
		/// </summary>
		public static string ZaldazoAnyTimeSponsorshipImageUrl_Outside_ar
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorshipImageUrl_Outside_ar");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipImageUrl_Outside_ar"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipImageUrl_Outside_ar");

					Meta.Add("ZaldazoAnyTimeSponsorshipImageUrl_Outside_ar", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorshipImageUrl_Outside_en
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorshipImageUrl_Outside_en");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipImageUrl_Outside_en"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipImageUrl_Outside_en");

					Meta.Add("ZaldazoAnyTimeSponsorshipImageUrl_Outside_en", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorshipImageUrl_Outside_tr
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorshipImageUrl_Outside_tr");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipImageUrl_Outside_tr"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipImageUrl_Outside_tr");

					Meta.Add("ZaldazoAnyTimeSponsorshipImageUrl_Outside_tr", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorshipImageUrl_Inside_ar
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorshipImageUrl_Inside_ar");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipImageUrl_Inside_ar"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipImageUrl_Inside_ar");

					Meta.Add("ZaldazoAnyTimeSponsorshipImageUrl_Inside_ar", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorshipImageUrl_Inside_en
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorshipImageUrl_Inside_en");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipImageUrl_Inside_en"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipImageUrl_Inside_en");

					Meta.Add("ZaldazoAnyTimeSponsorshipImageUrl_Inside_en", value);
				}
			}
		}
		public static string ZaldazoAnyTimeSponsorshipImageUrl_Inside_tr
		{
			get
			{
				return GetValue("ZaldazoAnyTimeSponsorshipImageUrl_Inside_tr");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("ZaldazoAnyTimeSponsorshipImageUrl_Inside_tr"))
						Meta.Remove("ZaldazoAnyTimeSponsorshipImageUrl_Inside_tr");

					Meta.Add("ZaldazoAnyTimeSponsorshipImageUrl_Inside_tr", value);
				}
			}
		}

		/// <summary>
		/// Setting false writes "0" instead of removing the key, so for this getter a false entry
		/// and an absent entry read the same.
		/// </summary>
		public static bool isSubscriber
        {
			get
            {
				var val = GetValue("isSubscriber");
				return val == "1" ? true : false ;
            }
			set
            {
				if (Meta != null)
				{
					if (Meta.ContainsKey("isSubscriber"))
						Meta.Remove("isSubscriber");

					if (value)
					{
						Meta.Add("isSubscriber", "1");
					}
					else
					{
						Meta.Add("isSubscriber", "0");
					}
				}
			}
        }
		public static bool isSubscriptionActive
		{
			get
			{
				var val = GetValue("isSubscriptionActive");
				return val == "1" ? true : false;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("isSubscriptionActive"))
						Meta.Remove("isSubscriptionActive");

					if (value)
					{
						Meta.Add("isSubscriptionActive", "1");
					}
					else
					{
						Meta.Add("isSubscriptionActive", "0");
					}
				}
			}
		}
		public static bool CanUseSubscriptionBenefits
		{
			get
			{
				var val = GetValue("CanUseSubscriptionBenefits");
				return val == "1" ? true : false;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("CanUseSubscriptionBenefits"))
						Meta.Remove("CanUseSubscriptionBenefits");

					if (value)
					{
						Meta.Add("CanUseSubscriptionBenefits", "1");
					}
					else
					{
						Meta.Add("CanUseSubscriptionBenefits", "0");
					}
				}
			}
		}
		public static bool DidUserConsumeAFreeTrialBefore
		{
			get
			{
				var val = GetValue("DidUserConsumeAFreeTrialBefore");
				return val == "1" ? true : false;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("DidUserConsumeAFreeTrialBefore"))
						Meta.Remove("DidUserConsumeAFreeTrialBefore");

					if (value)
					{
						Meta.Add("DidUserConsumeAFreeTrialBefore", "1");
					}
					else
					{
						Meta.Add("DidUserConsumeAFreeTrialBefore", "0");
					}
				}
			}
		}
		/// <summary>
		/// Returned exactly as stored. An absent key reads as the empty string, not null.
		/// </summary>
		public static string SubscriptionStatus
		{
			get
			{
				return GetValue("SubscriptionStatus");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("SubscriptionStatus"))
						Meta.Remove("SubscriptionStatus");

					Meta.Add("SubscriptionStatus", value);
				}
			}
		}

        /// <summary>
        /// Reads the key "ZaldazoPremiumSubscriptionProductId", not "SubscriptionProductId". There
        /// is no setter.
        /// </summary>
        public static int SubscriptionProductId
        {
			get
            {
				var val = GetValue("ZaldazoPremiumSubscriptionProductId");

                // Falls back to 6 when the entry is missing or empty. Non-numeric text makes
                // Convert.ToInt32 throw FormatException rather than fall back.
                if (!string.IsNullOrEmpty(val))
                {
					return Convert.ToInt32(val);
                }
                return 6;
            }
        }


        public static DateTime NextBillingDate
        {
			get
            {
				var date = GetValue("NextBillingDate");
				
				// The entry holds the Ticks of the UTC value written by the setter. Empty text and
				// "0" both leave the tick count at zero, and that reads as DateTime.MinValue
				// rather than as an error.
				long signupTimeTicks = 0;
                if (!string.IsNullOrEmpty(date))
                {
					signupTimeTicks = Convert.ToInt64(date);
				}

                if (signupTimeTicks != 0)
                {
					// The Kind is marked Utc to match how the setter stored the value, so callers
					// receive a UTC DateTime.
					return new DateTime(signupTimeTicks, DateTimeKind.Utc);
                }

				return DateTime.MinValue;
            }
			set
            {
				if (Meta != null)
				{
					if (Meta.ContainsKey("NextBillingDate"))
						Meta.Remove("NextBillingDate");

					// ToUniversalTime treats a value of Unspecified kind as local time and
					// converts it, and keeps a Utc-kind value as it is, so the stored ticks are
					// UTC.
					Meta.Add("NextBillingDate", value.ToUniversalTime().Ticks.ToString());
				}
			}
        }
		public static bool? HasBundleSubscriptionBenefits
		{
			get
			{
				var returnVal = GetValue("HasBundleSubscriptionBenefits");
				// Tri-state. An absent key and the "" written for a null value both read back as
				// null, "1" reads as true, and any other text reads as false, so null survives a
				// round trip through the setter.
				if (string.IsNullOrEmpty(returnVal)) { return null; }
				return returnVal == "1" ? true : false;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("HasBundleSubscriptionBenefits"))
						Meta.Remove("HasBundleSubscriptionBenefits");

					if (value == null)
					{
						Meta.Add("HasBundleSubscriptionBenefits", "");
					}
					else if (value == true)
					{
						Meta.Add("HasBundleSubscriptionBenefits", "1");
					}
					else
					{
						Meta.Add("HasBundleSubscriptionBenefits", "0");
					}
				}
			}
		}
		public static string SubscriptionType
		{
			get
			{
				return GetValue("SubscriptionType");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("SubscriptionType"))
						Meta.Remove("SubscriptionType");

					Meta.Add("SubscriptionType", value);
				}
			}
		}
		public static bool? HasNonSubscriptionBenefits
		{
			get
			{
				var returnVal = GetValue("HasNonSubscriptionBenefits");
				if (string.IsNullOrEmpty(returnVal)) { return null; }
				return returnVal == "1" ? true : false;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("HasNonSubscriptionBenefits"))
						Meta.Remove("HasNonSubscriptionBenefits");

					if (value == null)
					{
						Meta.Add("HasNonSubscriptionBenefits", "");
					}
					else if (value == true)
					{
						Meta.Add("HasNonSubscriptionBenefits", "1");
					}
					else
					{
						Meta.Add("HasNonSubscriptionBenefits", "0");
					}
				}
			}
		}
		public static DateTime? BundleBenefitsStartDate
		{
			get
			{
				var date = GetValue("BundleBenefitsStartDate");

				long signupTimeTicks = 0;
				if (!string.IsNullOrEmpty(date))
				{
					signupTimeTicks = Convert.ToInt64(date);
				}

				if (signupTimeTicks != 0)
				{
					return new DateTime(signupTimeTicks, DateTimeKind.Utc);
				}

				// Unlike NextBillingDate, a missing, empty or "0" entry gives null rather than
				// DateTime.MinValue. The setter writes "" for null, which takes this same path.
				return null;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("BundleBenefitsStartDate"))
						Meta.Remove("BundleBenefitsStartDate");

					if (value == null)
					{
						Meta.Add("BundleBenefitsStartDate", "");
					}
					else
					{
						Meta.Add("BundleBenefitsStartDate", ((DateTime)value).ToUniversalTime().Ticks.ToString());
					}
				}
			}
		}
		public static DateTime? LastActivityDate
		{
			get
			{
				// Uses the same tick encoding and null handling as BundleBenefitsStartDate.
				var date = GetValue("LastActivityDate");

				long signupTimeTicks = 0;
				if (!string.IsNullOrEmpty(date))
				{
					signupTimeTicks = Convert.ToInt64(date);
				}

				if (signupTimeTicks != 0)
				{
					return new DateTime(signupTimeTicks, DateTimeKind.Utc);
				}

				return null;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("LastActivityDate"))
						Meta.Remove("LastActivityDate");

					if (value == null)
					{
						Meta.Add("LastActivityDate", "");
					}
					else
					{
						Meta.Add("LastActivityDate", ((DateTime)value).ToUniversalTime().Ticks.ToString());
					}
				}
			}
		}
		public static int? TotalSubscriptionInDays
		{
			get
			{
				var val = GetValue("TotalSubscriptionInDays");
				// Example: "30" reads as 30, while "" (what the setter stores for null) or a
				// missing key reads as null.
				if(!string.IsNullOrEmpty(val))
                {
					return Convert.ToInt32(val);
                }
				return null;
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("TotalSubscriptionInDays"))
						Meta.Remove("TotalSubscriptionInDays");

					if (value == null)
					{
						Meta.Add("TotalSubscriptionInDays", "");
					}
					else
					{
						Meta.Add("TotalSubscriptionInDays", value.ToString());
					}
				}
			}
		}
		public static string BundleCode
		{
			get
			{
				return GetValue("BundleCode");
			}
			set
			{
				if (Meta != null)
				{
					if (Meta.ContainsKey("BundleCode"))
						Meta.Remove("BundleCode");

					Meta.Add("BundleCode", value);
				}
			}
		}
		public static string ConsultationType {
			get {
				return GetValue("ConsultationType");
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("ConsultationType"))
						Meta.Remove("ConsultationType");

					Meta.Add("ConsultationType", value);
				}
			}
		}

        /// <summary>
        /// Stored as "1"/"0". The agent's online state is a separate key with its own setter, so
        /// the code does not tie these two flags together.
        /// </summary>
        public static bool isContactCenterAgent {
			get {
				var returnVal = GetValue("isContactCenterAgent");
				return returnVal == "1" ? true : false;
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("isContactCenterAgent"))
						Meta.Remove("isContactCenterAgent");

					if (value == true) {
						Meta.Add("isContactCenterAgent", "1");
					} else {
						Meta.Add("isContactCenterAgent", "0");
					}
				}
			}
		}

		public static int ContactCenterAgentStatus {
			get {
				var returnVal = GetValue("ContactCenterAgentStatus");
				// A missing or empty entry reads as 0, which cannot be told apart from a stored
				// "0". The setter always writes the integer's decimal text.
				if (!string.IsNullOrEmpty(returnVal)) {
					return Convert.ToInt32(returnVal);
				}
				return 0;
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("ContactCenterAgentStatus"))
						Meta.Remove("ContactCenterAgentStatus");

					Meta.Add("ContactCenterAgentStatus", value.ToString());
				}
			}
		}

		public static bool isContactCenterAgentOnline {
			get {
				var returnVal = GetValue("isContactCenterAgentOnline");
				return returnVal == "1" ? true : false;
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("isContactCenterAgentOnline"))
						Meta.Remove("isContactCenterAgentOnline");

					if (value == true) {
						Meta.Add("isContactCenterAgentOnline", "1");
					} else {
						Meta.Add("isContactCenterAgentOnline", "0");
					}
				}
			}
		}

        public static string UserName
		{
			get {
				var username = GetValue("UserName");
                // An empty Meta entry falls through to the value AppPreferencesHelper holds under
                // the same key, so a name is still returned when Meta is unset or lacks it. There
                // is no setter.
                if (!string.IsNullOrEmpty(username))
                {
					return username;
				}
				return AppPreferencesHelper.Get("UserName");
			}
		}

		public static string TenantISOCode
        {
			get {
				var val = GetValue("TenantISOCode");
                if (!string.IsNullOrEmpty(val))
                {
					return val;
				}

				return AppPreferencesHelper.Get("TenantISOCode");
			}
        }

		public static int UserId
		{
			get {
				// The id comes from the "UserAuthId" key, while the preferences fallback uses
				// "UserId". Text that is not a valid 32-bit integer makes Convert.ToInt32 throw.
				var userAuthId = GetValue("UserAuthId");
				
				if(!string.IsNullOrEmpty(userAuthId))
				{
                    return Convert.ToInt32(userAuthId);
				}

				return AppPreferencesHelper.GetInt("UserId");
			}
		}

		/// <summary>
		/// Reads and writes the "Phone" key. There is no preferences fallback as there is for
		/// UserName.
		/// </summary>
		public static string MobileNo
		{
			get {
				return GetValue("Phone");
			}
			set {
				if (Meta != null)
				{
					if (Meta.ContainsKey("Phone"))
						Meta.Remove("Phone");

					Meta.Add("Phone", value.ToString());
				}
			}
		}
		public static string FullName_en
		{
			get {
				return GetValue("FullName");
			}
		}

		public static string FullName_ar
		{
			get {
				return GetValue("FullName_ar");
			}
		}

		public static string FullName
        {
			get
            {
				// Reads "FullName_ar" when the language is Arabic and the "FullName" key
				// otherwise, including for Turkish, since there is no Turkish name key.
				return Globalization.isArabic ? FullName_ar : FullName_en;
			}
			set
            {
				if (Meta != null)
				{
					// Only the key for the current language is written. Setting a name while in
					// Arabic leaves the English entry unchanged, so the getter still shows the old
					// value in other languages.
					var key = Globalization.isArabic ? "FullName_ar" : "FullName";
					if (Meta.ContainsKey(key))
						Meta.Remove(key);

					Meta.Add(key, value);
				}
			}
		}

		public static string Gender_en
		{
			get {
				return GetValue("Gender");
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("Gender"))
						Meta.Remove("Gender");

					Meta.Add("Gender", value.ToString());
				}
			}
		}
		public static string Gender_ar {
			get {
				return GetValue("Gender_ar");
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("Gender_ar"))
						Meta.Remove("Gender_ar");

					Meta.Add("Gender_ar", value.ToString());
				}
			}
		}
        public static string Gender_tr {
			get {
				return GetValue("Gender_tr");
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("Gender_tr"))
						Meta.Remove("Gender_tr");

					Meta.Add("Gender_tr", value.ToString());
				}
			}
		}
		public static string Gender
        {
			get
            {
                // Arabic is checked before Turkish. Any other language falls back to the English
                // value, which is stored under the plain "Gender" key.
                if (Globalization.isArabic)
                {
					return Gender_ar;
                }
                else if (Globalization.isTurkish)
                {
					return Gender_tr;
                }
                return Gender_en;
            }
        }

		/// <summary>
		/// Write-only. The birth date is stored as UTC ticks under "DOB" and is read back only
		/// through the Age properties below.
		/// </summary>
		public static DateTime DOB
		{
			set {
				if (Meta != null)
				{
					if (Meta.ContainsKey("DOB"))
						Meta.Remove("DOB");

					Meta.Add("DOB", value.ToUniversalTime().Ticks.ToString());
				}
			}
		}
		/// <summary>
		/// Reads the "Tenant_en" key. There is no Arabic or Turkish variant and no
		/// language-switching wrapper for the tenant name.
		/// </summary>
		public static string TenantName_en
		{
			get {
				return GetValue("Tenant_en");
			}
		}
		public static int CountryId
		{
			get {
				var countryId = GetValue("CountryId");

                if (!string.IsNullOrEmpty(countryId))
                {
					return Convert.ToInt32(countryId);
				}
				// Falls back to 1 when the entry is missing or empty. There is no preferences
				// fallback as there is for UserId.
				return 1;
			}
		}
		public static string Country_en
		{
			get {
				return GetValue("Country");
			}
		}
		public static string Country_ar
		{
			get {
				return GetValue("Country_ar");
			}
		}
		public static string Country_tr {
			get {
				return GetValue("Country_tr");
			}
		}
		public static string Country
        {
			get
            {
                if (Globalization.isArabic)
                {
					return Country_ar;
                } else if (Globalization.isTurkish)
                {
					return Country_tr;
                }
				return Country_en;
            }
        }
		public static string City
		{
			get {
				return GetValue("City");
			}
			set {
				// Unlike every other setter, this one creates Meta when it is null, so City can be
				// written before Init. A later Init with a non-null dictionary replaces that
				// instance, and the City entry goes with it.
				if (Meta == null)
				{
					Meta = new Dictionary<string, string>();
				}

				if (Meta.ContainsKey("City"))
					Meta.Remove("City");

				Meta.Add("City", value);
			}
		}
		public static string Age_en
		{
			get
            {
				var dob = GetValue("DOB");

				long signupTimeTicks = 0;
                if (!string.IsNullOrEmpty(dob))
                {
					signupTimeTicks = Convert.ToInt64(dob);
				}

                // A missing or "0" DOB yields "" instead of an age. Otherwise the UTC date goes to
                // DateTimeHelper.GetAge, and its result is followed by a space and "Years".
                if (signupTimeTicks != 0)
                {
					return string.Format("{0} {1}", DateTimeHelper.GetAge(new DateTime(signupTimeTicks, DateTimeKind.Utc)), "Years");
				}

				return "";
			}
		}
		public static string Age_ar
		{
			get
			{
				var dob = GetValue("DOB");

				long signupTimeTicks = 0;
				if (!string.IsNullOrEmpty(dob))
				{
					signupTimeTicks = Convert.ToInt64(dob);
				}

				if (signupTimeTicks != 0)
				{
					// Works like Age_en, but the number is followed by a fixed Arabic word. Age_tr
					// below returns the number alone.
					return string.Format("{0} {1}", DateTimeHelper.GetAge(new DateTime(signupTimeTicks, DateTimeKind.Utc)), "عام");
				}

				return "";
			}
		}
		public static string Age_tr
		{
			get
            {
				var dob = GetValue("DOB");

				long signupTimeTicks = 0;
                if (!string.IsNullOrEmpty(dob))
                {
					signupTimeTicks = Convert.ToInt64(dob);
				}

                if (signupTimeTicks != 0)
                {
					return string.Format("{0}", DateTimeHelper.GetAge(new DateTime(signupTimeTicks, DateTimeKind.Utc)));
				}

				return "";
			}
		}
		public static string Age
        {
			get
            {
                if (Globalization.isArabic)
                {
					return Age_ar;
                }
                else if (Globalization.isTurkish)
                {
					return Age_tr;
                }
				return Age_en;
			}
        }
		public static string Info_en
		{
			get {
				// Joins country, gender and age with " | " and does not skip blanks. With no DOB
				// the result ends in "| ", for example "X | Male | ".
				return string.Format("{0} | {1} | {2}", Country_en, Gender_en, Age_en);
			}
		}
		public static string Info_ar
		{
			get
			{
				return string.Format("{0} | {1} | {2}", Country_ar, Gender_ar, Age_ar);
			}
		}
		public static string Info_tr
		{
			get
			{
				return string.Format("{0} | {1} | {2}", Country_tr, Gender_tr, Age_tr);
			}
		}
		public static string Info
        {
			get
            {
                // Uses the same Arabic-then-Turkish order as Gender and Country, so all three
                // parts come from one language.
                if (Globalization.isArabic)
                {
					return Info_ar;
                } else if (Globalization.isTurkish)
                {
					return Info_tr;
                }
				return Info_en;
            }
        }
		public static string ProfilePic
		{
			get {
				return GetValue("ProfilePic");
			}
		}

		public static long OrganizationId
        {
			get
            {
				var organizationId = GetValue("OrganizationId");
                // Meta takes precedence, and when its entry is empty the long stored by
                // AppPreferencesHelper is returned. The setter only updates Meta and never writes
                // the preferences.
                if (!string.IsNullOrEmpty(organizationId))
                {
					return Convert.ToInt64(organizationId);
				}

				return AppPreferencesHelper.GetLong("OrganizationId");
			}
			set
            {
				if (Meta != null)
				{
					if (Meta.ContainsKey("OrganizationId"))
						Meta.Remove("OrganizationId");

					Meta.Add("OrganizationId", value.ToString());
				}
			}
		}
		public static string OrganizationType
		{
			get {
				return GetValue("OrganizationType");
			}
			set {
				if (Meta != null)
				{
					if (Meta.ContainsKey("OrganizationType"))
						Meta.Remove("OrganizationType");

					Meta.Add("OrganizationType", value.ToString());
				}
			}
		}

		
		/// <summary>
		/// Three per-language entries with no combined getter. Unlike Gender and Country, no
		/// property here chooses among them by language.
		/// </summary>
		public static string OrganizationName_en
		{
			get {
				return GetValue("OrganizationName_en");
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("OrganizationName_en"))
						Meta.Remove("OrganizationName_en");

					Meta.Add("OrganizationName_en", value.ToString());
				}
			}
		}
		public static string OrganizationName_ar
		{
			get {
				return GetValue("OrganizationName_ar");
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("OrganizationName_ar"))
						Meta.Remove("OrganizationName_ar");

					Meta.Add("OrganizationName_ar", value.ToString());
				}
			}
		}
		public static string OrganizationName_tr {
			get {
				return GetValue("OrganizationName_tr");
			}
			set {
				if (Meta != null) {
					if (Meta.ContainsKey("OrganizationName_tr"))
						Meta.Remove("OrganizationName_tr");

					Meta.Add("OrganizationName_tr", value.ToString());
				}
			}
		}

		/// <summary>
		/// Installs the dictionary by reference, so later property writes also change the caller's
		/// instance. A null argument is ignored and Meta keeps what it held, including a dictionary
		/// created by the City setter.
		/// </summary>
		public static void Init(Dictionary<string, string> meta)
		{
			if (meta != null)
				Meta = meta;
		}

		/// <summary>
		/// Central lookup for every getter. A null Meta and a missing key both give string.Empty,
		/// which each typed property maps to its own default, while a key explicitly stored with a
		/// null value returns null.
		/// </summary>
		private static string GetValue(string key)
		{
            if (Meta == null)
            {
				return string.Empty;
            }
            if (!Meta.ContainsKey(key))
            {
				return string.Empty;
            }
			return Meta[key];
		}
	}
}
