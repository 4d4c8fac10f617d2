/*
 * Fans user identity, profile attributes and events out to Mixpanel, SyreLin and Intercom through
 * one static class. Init stores the Android Context and builds the Mixpanel and SyreLin delegates
 * in static fields, and every other method reads those fields, so Init has to run first. Sign-up
 * goes through CreateUser (alias, logins, super properties) and CreateUserPeopleAddOn (Mixpanel
 * people profile, then its SyreLin mirror). Login goes through LoginUser and LoginUserPeopleAddOn,
 * which parse a string-keyed Meta map holding text, "1" flags and DateTime tick counts. Mixpanel
 * receives booleans under dotted keys and SyreLin receives 0/1 integers under space-separated
 * keys, while attribution and geolocation values are read from app preferences on each call.
 */
using Android.Content;
using Zaldazo.Droid.Core;
using System;
using System.Collections.Generic;
using Xamarin.Android;
using Zaldazo.Mobile.Foundation;
using Com.Appsflyer;
using Android.Gms.Tasks;

namespace Zaldazo.Droid.Core
{
  /// <summary>
  /// A static facade that fans user identity, profile properties and events out to Mixpanel,
  /// SyreLin and Intercom. Every public method catches and logs its own exceptions, so analytics
  /// failures never reach the caller.
  /// </summary>
  public static class Analytics
  {
    /// <summary>
    /// Set by Init. Every Mixpanel call in this class goes through this field, mostly through its
    /// Instance. Before Init, or after an Init whose Mixpanel construction threw, each such call
    /// raises a NullReferenceException, which the calling method's catch logs.
    /// </summary>
    public static MixPanelDelegate MixPanel;
    /// <summary>
    /// Set by Init only after the Mixpanel delegate was built. It carries the SyreLin CreateUser,
    /// LoginUser and LogoutUser calls. Profile attributes bypass it and go straight to
    /// MoEAnalyticsHelper together with Context.
    /// </summary>
    public static SyreLinDelegate syreLinDelegate;

    /// <summary>
    /// Every SyreLin call in this class uses this Context, so Init must run before any profile
    /// method. Until then these calls throw and are only logged.
    /// </summary>
    public static Context Context;

    /// <summary>
    /// If creating the Mixpanel delegate throws, the SyreLin delegate is never created and Context
    /// stays set, so later calls fail and are logged.
    /// </summary>
    public static void Init(Context context, string token)
    {
      try
      {
                Context = context;
        MixPanel = new MixPanelDelegate(context, token);
        // A second call to Init replaces all three static fields, so earlier delegate instances
        // are no longer used by this class.
        syreLinDelegate = new SyreLinDelegate(context);
            }
      catch (Exception e)
      {
                // Only logged. Init returns normally, so its caller cannot tell that analytics
                // setup failed; later calls show the failure only through their own logged
                // exceptions.
                Logger.LogException(e);
            }
    }
        /// <summary>
        /// Sign-up entry point. It aliases the anonymous Mixpanel id to userId, logs the user in to
        /// SyreLin and Intercom, then registers identity super properties for later events.
        /// Mixpanel people properties are not written here; CreateUserPeopleAddOn writes them.
        /// </summary>
        public static void CreateUser(string userId, string userName = null, string name = null,
      string email = null, DateTime created = default(DateTime), string phone = null, string gender = null,
      DateTime dob = default(DateTime), string licenseNo = null, string specialty = null, string classification = null,
      string userTenant = null, string userCountry = null, string organizationId = null, string organizationName = null, string organizationType = null)
        {
            try
            {
                // Alias links userId to the current anonymous distinct id, so events recorded
                // before sign-up join the new user. It runs before the SyreLin and Intercom
                // logins so the profile is linked first.
                MixPanel.Instance.Alias(userId, MixPanel.Instance.DistinctId);
                // Shares the single try block with Alias, so an Alias failure skips this login and
                // every step after it.
                syreLinDelegate.CreateUser(userId);
                // email is null when the caller omits it, and it is passed to Intercom unchanged.
                IntercomDelegate.LoginUser(userId, email);

                // 0 stands for an unknown age. RegisterSuperProperties adds "Age" only when the
                // value is non-zero, so a sign-up without a birth date registers no age.
                var age = 0;
                // default(DateTime) is DateTime.MinValue, the parameter's default, so the age is
                // computed only when the caller supplied a birth date.
                if (dob != default(DateTime))
                {
                    age = Convert.ToInt32(DateTimeHelper.GetAge(dob));
                }

                // The run of default(...) arguments fills every subscription and bundle slot with
                // null, an empty string or 0, all of which RegisterSuperProperties skips. After
                // sign-up the super properties therefore hold only identity, tenant, organization
                // and attribution keys.
                RegisterSuperProperties(userId, userName, name, email, created, phone, gender, age, specialty, classification, default(bool?), default(bool?), default(bool?), default(string), default(bool?), default(DateTime?), default(DateTime?), default(DateTime?), default(string), default(bool?), default(bool?), default(string), default(string), default(DateTime?), default(DateTime?), default(int), userTenant, userCountry, organizationId, organizationName, organizationType);
            }
            catch (Exception e)
            {
                // Any failure lands here, including a null MixPanel before Init, and the remaining
                // service calls and the super property registration are skipped.
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Login entry point for super properties. Meta is a flat string map of text values, "1"
        /// for true flags and DateTime tick counts for dates; for example "0" gives tick 0, which
        /// is DateTime.MinValue. With a null Meta only the three service logins run and no super
        /// properties are registered.
        /// </summary>
        public static void LoginUser(string userId, Dictionary<string, string> Meta = null)
        {
            try
            {             
                MixPanel.LoginUser(userId);
                syreLinDelegate.LoginUser(userId);
                // An absent "Email" key gives Intercom an empty string, not null.
                var email = (Meta != null && Meta.ContainsKey("Email") ? Meta["Email"] : string.Empty);
                IntercomDelegate.LoginUser(userId, email);
                
                if (Meta != null)
                {
                    // Missing text keys become "". RegisterSuperProperties does not filter its
                    // identity entries, so these empty strings are still registered under their
                    // keys.
                    var userName = (Meta.ContainsKey("UserName") ? Meta["UserName"] : "");
                    var name = (Meta.ContainsKey("DisplayName") ? Meta["DisplayName"] : "");
                    var useremail = (Meta.ContainsKey("Email") ? Meta["Email"] : "");
                    var userphone = (Meta.ContainsKey("Phone") ? Meta["Phone"] : "");
                    // Gender is kept as free text here. Only the SyreLin default-property helper
                    // maps it to a gender value.
                    var gender = (Meta.ContainsKey("Gender") ? Meta["Gender"] : "");
                    
                    var age = 0;
                    // DOB is a tick count. Convert.ToInt64 throws FormatException on non-numeric
                    // text, which ends the whole method in the outer catch. A value of "0" leaves
                    // age at 0, so no Age is registered.
                    var dob = (Meta.ContainsKey("DOB") ? Convert.ToInt64(Meta["DOB"]) : 0);
                    if (dob != 0)
                    {
                        age = Convert.ToInt32(DateTimeHelper.GetAge(new DateTime(dob, DateTimeKind.Utc)));
                    }
                    // CreatedAt is required. Indexing Meta without a ContainsKey check throws
                    // KeyNotFoundException when the key is absent, so none of the steps below run
                    // and no super properties are registered. A value of "0" gives
                    // DateTime.MinValue.
                    long createdAt = Convert.ToInt64(Meta["CreatedAt"]);
                    DateTime created = new DateTime(createdAt, DateTimeKind.Utc);
                    
                    var specialty = (Meta.ContainsKey("Specialty") ? Meta["Specialty"] : "");
                    var classification = (Meta.ContainsKey("Classification") ? Meta["Classification"] : "");

                    // The Meta key names differ from the property names: "Tenant_en" feeds User
                    // Tenant and "OrganizationName_en" feeds Organization Name.
                    var tenant = (Meta.ContainsKey("Tenant_en") ? Meta["Tenant_en"] : "");
                    var country = (Meta.ContainsKey("Country") ? Meta["Country"] : "");

                    var organizationId = (Meta.ContainsKey("OrganizationId") ? Meta["OrganizationId"] : "");
                    var organizationName = (Meta.ContainsKey("OrganizationName_en") ? Meta["OrganizationName_en"] : "");
                    var organizationType = (Meta.ContainsKey("OrganizationType") ? Meta["OrganizationType"] : "");

                    // These fallbacks survive only when the inner try below throws before reaching
                    // the matching assignment. The three DateTime? fallbacks are DateTime.MinValue
                    // rather than null, so in that case they pass the null checks in
                    // RegisterSuperProperties and are registered, as are the false flags.
                    bool? isSubscriber = false;
                    bool? isSubscriptionActive = false;
                    bool? canUseSubscriptionBenefits = false;
                    string subscriptionStatus = "";
                    bool? didUserConsumeAFreeTrialBefore = false;
                    DateTime? subscriptionDate = default(DateTime);
                    DateTime? nextBillingDate = default(DateTime);
                    DateTime? lastBillingDate = default(DateTime);
                    string subscriptionType = "";
                    bool? hasBundleSubscriptionBenefits = default(bool?);
                    bool? hasNonSubscriptionBenefits = default(bool?);
                    string bundleCode = "";
                    string bundleConsultationType = "";
                    DateTime? bundleBenefitsStartDate = default(DateTime?);
                    DateTime? bundleLastActivityDate = default(DateTime?);
                    int bundleTotalSubscriptionInDays = 0;
                    

                    // Parsing is isolated so a bad subscription or bundle value still lets the
                    // identity super properties register. An example is a non-numeric tick count,
                    // which makes Convert.ToInt64 throw FormatException. Assignments before the
                    // failing line keep their parsed values, and the later ones keep the fallbacks
                    // above.
                    try
                    {
                        // Only the exact string "1" counts as true. "true" or "0" give false, and
                        // an absent key gives null, which RegisterSuperProperties leaves out.
                        isSubscriber = !Meta.ContainsKey("isSubscriber") ? (bool?)null : Meta["isSubscriber"] == "1";
                        isSubscriptionActive = !Meta.ContainsKey("isSubscriptionActive") ? (bool?)null : Meta["isSubscriptionActive"] == "1";
                        canUseSubscriptionBenefits = !Meta.ContainsKey("CanUseSubscriptionBenefits") ? (bool?)null : Meta["CanUseSubscriptionBenefits"] == "1";
                        subscriptionStatus = (Meta.ContainsKey("SubscriptionStatus") ? Meta["SubscriptionStatus"] : "");
                        didUserConsumeAFreeTrialBefore = !Meta.ContainsKey("DidUserConsumeAFreeTrialBefore") ? (bool?)null : Meta["DidUserConsumeAFreeTrialBefore"] == "1";
                        // Dates are DateTime ticks treated as UTC. A tick count outside DateTime's
                        // range throws ArgumentOutOfRangeException, which the catch below logs.
                        subscriptionDate = !Meta.ContainsKey("SubscriptionDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["SubscriptionDate"]), DateTimeKind.Utc);
                        nextBillingDate = !Meta.ContainsKey("NextBillingDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["NextBillingDate"]), DateTimeKind.Utc);
                        lastBillingDate = !Meta.ContainsKey("LastBillingDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["LastBillingDate"]), DateTimeKind.Utc);
                        subscriptionType = Meta.ContainsKey("SubscriptionType") ? Meta["SubscriptionType"] : "";
                        hasBundleSubscriptionBenefits = !Meta.ContainsKey("HasBundleSubscriptionBenefits") ? (bool?)null : Meta["HasBundleSubscriptionBenefits"] == "1";
                        hasNonSubscriptionBenefits = !Meta.ContainsKey("HasNonSubscriptionBenefits") ? (bool?)null : Meta["HasNonSubscriptionBenefits"] == "1";
                        bundleCode = (Meta.ContainsKey("BundleCode") ? Meta["BundleCode"] : "");
                        bundleConsultationType = (Meta.ContainsKey("ConsultationType") ? Meta["ConsultationType"] : "");
                        bundleBenefitsStartDate = !Meta.ContainsKey("BundleBenefitsStartDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["BundleBenefitsStartDate"]), DateTimeKind.Utc);
                        bundleLastActivityDate = !Meta.ContainsKey("LastActivityDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["LastActivityDate"]), DateTimeKind.Utc);
                        // Convert.ToInt32 throws OverflowException for values above int.MaxValue
                        // and FormatException for text. 0 means absent and is not registered.
                        bundleTotalSubscriptionInDays = (Meta.ContainsKey("TotalSubscriptionInDays") ? Convert.ToInt32(Meta["TotalSubscriptionInDays"]) : 0);
                    }
                    catch (Exception ex)
                    {
                        // Logged and ignored; execution continues to RegisterSuperProperties with
                        // whatever was parsed.
                        Logger.LogException(ex);
                    }

                    // Runs whether or not the inner parse failed. It replaces the full super
                    // property set, because RegisterSuperProperties clears the existing properties
                    // first.
                    RegisterSuperProperties(userId, userName, name, useremail, created, userphone, gender, age, specialty, classification, isSubscriber, isSubscriptionActive, canUseSubscriptionBenefits, subscriptionStatus, didUserConsumeAFreeTrialBefore, subscriptionDate, nextBillingDate, lastBillingDate, subscriptionType, hasBundleSubscriptionBenefits, hasNonSubscriptionBenefits, bundleCode, bundleConsultationType, bundleBenefitsStartDate, bundleLastActivityDate, bundleTotalSubscriptionInDays, tenant, country, organizationId, organizationName, organizationType);
                     
                    // Intercom gets the display name only when it is non-empty, so a missing
                    // DisplayName leaves the name Intercom already holds.
                    if (!string.IsNullOrEmpty(name))
                    {
                        IntercomDelegate.UpdateUserProfileName(name);
                    }
                }
               
            }
            catch (Exception e)
            {
                // Also reached when CreatedAt is missing. By then the Mixpanel, SyreLin and
                // Intercom logins have already run.
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Writes the full Mixpanel people profile after sign-up, then mirrors it to SyreLin. The
        /// empty-string checks below leave optional properties unset rather than blanked, while the
        /// identity, tenant and organization keys are always written, even when null.
        /// </summary>
        public static void CreateUserPeopleAddOn(string userId, string userName = null, string name = null, string email = null, DateTime created = default(DateTime), string phone = null, string gender = null, string licenseNo = null, string specialty = null, int age = 0, string classification = null, string nationality = null, string isContactCenterAgent = null, string userTenant = null, string userCountry = null, string organizationId = null, string organizationName = null, string organizationType = null, string firstname = null, string lastname = null, DateTime birthdate = default(DateTime))
        {
            try
            {
                // Identify comes first so the People updates below are attributed to userId rather
                // than to the previous distinct id.
                MixPanel.Instance.Identify(userId);
                // These identity keys are written unconditionally, so a null argument is passed
                // straight to Set.
                MixPanel.Instance.People.Set("User Id", userId);
                MixPanel.Instance.People.Set("$username", userName);
                MixPanel.Instance.People.Set("$syrelin_user_id", userId);
                MixPanel.Instance.People.Set("$name", name);
                MixPanel.Instance.People.Set("$email", email);
                // created is DateTime.MinValue when omitted. It is converted without a MinValue
                // check here, while the SyreLin path skips MinValue.
                MixPanel.Instance.People.Set("$created", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(created)));
                MixPanel.Instance.People.Set("$phone", phone);
                MixPanel.Instance.People.Set("Gender", gender);

                // Tenant, country and organization keys are written even when null or empty,
                // unlike the optional attributes below.
                MixPanel.Instance.People.Set("User Tenant", userTenant);
                MixPanel.Instance.People.Set("User Country", userCountry);

                MixPanel.Instance.People.Set("Organization Id", organizationId);
                MixPanel.Instance.People.Set("Organization Name", organizationName);
                MixPanel.Instance.People.Set("Organization Type", organizationType);

                // Optional attributes are set only when non-empty, so an omitted argument leaves
                // the stored profile value untouched.
                if (!string.IsNullOrEmpty(licenseNo))
                {
                    MixPanel.Instance.People.Set("LicenseNo", licenseNo);
                }
                if (!string.IsNullOrEmpty(classification))
                {
                    MixPanel.Instance.People.Set("Classification", classification);
                }
                if (!string.IsNullOrEmpty(specialty))
                {
                    MixPanel.Instance.People.Set("Specialty", specialty);
                }
                if (!string.IsNullOrEmpty(nationality))
                {
                    MixPanel.Instance.People.Set("Nationality", nationality);
                }
                if (!string.IsNullOrEmpty(isContactCenterAgent))
                {
                    MixPanel.Instance.People.Set("Is Contact Center Agent", isContactCenterAgent);
                }
                
                // Holds the same timestamp as $created, stored under a custom key.
                MixPanel.Instance.People.Set("Registered", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(created)));
                // 0 means an unknown age and is not written.
                if (age != 0)
                {
                    MixPanel.Instance.People.Set("Age", age);
                }
                // Attribution values come from app preferences at call time, not from the
                // arguments. Empty or missing values are skipped below.
                var campaign = AppPreferencesHelper.Get("campaign");
                var mediaSource = AppPreferencesHelper.Get("media_source");
                var referringLink = AppPreferencesHelper.Get("referring_link");

                if (!string.IsNullOrEmpty(campaign))
                {
                    MixPanel.Instance.People.Set("campaign", campaign);
                }
                if (!string.IsNullOrEmpty(mediaSource))
                {
                    MixPanel.Instance.People.Set("media_source", mediaSource);
                }
                if (!string.IsNullOrEmpty(referringLink))
                {
                    MixPanel.Instance.People.Set("referring_link", referringLink);
                }
                MixPanel.Instance.People.Set("Operating System", "Android");

                //Mixpanel Geo Properties
                var longitude = AppPreferencesHelper.Get("Longitude");
                var latitude = AppPreferencesHelper.Get("Latitude");
                var city = AppPreferencesHelper.Get("LocationCity");
                var country = AppPreferencesHelper.Get("LocationCountryISOCode");
                var administrativeArea = AppPreferencesHelper.Get("AdministrativeArea");
                if (!string.IsNullOrEmpty(longitude))
                {
                    MixPanel.Instance.People.Set("Geolocation-Longitude", longitude);
                }
                if (!string.IsNullOrEmpty(latitude))
                {
                    MixPanel.Instance.People.Set("Geolocation-Latitude", latitude);
                }
                if (!string.IsNullOrEmpty(city))
                {
                    MixPanel.Instance.People.Set("Geolocation-City", city);
                }
                if (!string.IsNullOrEmpty(country))
                {
                    MixPanel.Instance.People.Set("Geolocation-Country", country);
                }
                if (!string.IsNullOrEmpty(administrativeArea))
                {
                    MixPanel.Instance.People.Set("Geolocation-AdministrativeArea", administrativeArea);
                }

                // Stamped with the device's local DateTime.Now at the time of the call, not with a
                // value from the caller.
                MixPanel.Instance.People.Set("LastLoginDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(DateTime.Now)));

                // This runs only if every Mixpanel call above succeeded, since any exception jumps
                // to the catch and the SyreLin profile is then not updated.
                CreateUserPeopleAddOnSyreLin(userId, userName, name, email, created, phone, gender, licenseNo, specialty, age, classification, nationality, isContactCenterAgent, userTenant, userCountry, organizationId, organizationName, organizationType, firstname, lastname, birthdate);

            }
            catch (Exception e)
            {
                // A failure anywhere above also means CreateUserPeopleAddOnSyreLin was never
                // called for this sign-up.
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// The SyreLin counterpart of CreateUserPeopleAddOn. Standard SyreLin fields (name,
        /// email, phone, gender, birth date, location) are set first through the default-property
        /// helper, then custom attributes.
        /// </summary>
        public static void CreateUserPeopleAddOnSyreLin(string userId, string userName = null, string name = null, string email = null, DateTime created = default(DateTime), string phone = null, string gender = null, string licenseNo = null, string specialty = null, int age = 0, string classification = null, string nationality = null, string isContactCenterAgent = null, string userTenant = null, string userCountry = null, string organizationId = null, string organizationName = null, string organizationType = null, string firstname = null, string lastname = null, DateTime birthdate = default(DateTime))
        {
            try
            {
                // Null or empty arguments are skipped inside the helper, so an argument that was
                // not passed leaves the existing SyreLin value unchanged.
                UpdateSyreLinUserProfileDefaultProperties(userName, email, phone, firstname, lastname, gender, birthdate);

                // Context must already have been set by Init. These identity attributes are
                // written even when their value is null.
                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "User Id", userId);
                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "User Name", userName);
                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "$syrelin_user_id", userId);
                // "Full Name" receives the display-name argument. First and last name reach
                // SyreLin only through the default-property helper above.
                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Full Name", name);

                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "User Tenant", userTenant);
                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "User Country", userCountry);

                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Organization Id", organizationId);
                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Organization Name", organizationName);
                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Organization Type", organizationType);

                if (!string.IsNullOrEmpty(licenseNo))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "LicenseNo", licenseNo);
                }
                if (!string.IsNullOrEmpty(classification))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Classification", classification);
                }
                if (!string.IsNullOrEmpty(specialty))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Specialty", specialty);
                }
                if (!string.IsNullOrEmpty(nationality))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Nationality", nationality);
                }
                if (!string.IsNullOrEmpty(isContactCenterAgent))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Is Contact Center Agent", isContactCenterAgent);
                }
                // Nested try so a failing date conversion skips only Registered and not the
                // attributes after it.
                try
                {
                    // MinValue, the default when created is omitted, is not sent.
                    if (created != DateTime.MinValue)
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Registered", DateTimeHelpers.DateTimeToNativeDate(created));   
                    }
                }
                catch (Exception ex)
                { 
                    Logger.LogException(ex);
                }

                if (age != 0)
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Age", age);
                }
                var campaign = AppPreferencesHelper.Get("campaign");
                var mediaSource = AppPreferencesHelper.Get("media_source");
                var referringLink = AppPreferencesHelper.Get("referring_link");

                if (!string.IsNullOrEmpty(campaign))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "campaign", campaign);
                }
                if (!string.IsNullOrEmpty(mediaSource))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "media_source", mediaSource);
                }
                if (!string.IsNullOrEmpty(referringLink))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "referring_link", referringLink);
                }
                // Sent as a constant on every call, so the attribute is refreshed on each sign-up.
                Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Operating System", "Android");

                var longitude = AppPreferencesHelper.Get("Longitude");
                var latitude = AppPreferencesHelper.Get("Latitude");
                var city = AppPreferencesHelper.Get("LocationCity");
                var country = AppPreferencesHelper.Get("LocationCountryISOCode");
                var administrativeArea = AppPreferencesHelper.Get("AdministrativeArea");
                if (!string.IsNullOrEmpty(longitude))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-Longitude", longitude);
                }
                if (!string.IsNullOrEmpty(latitude))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-Latitude", latitude);
                }
                if (!string.IsNullOrEmpty(city))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-City", city);
                }
                if (!string.IsNullOrEmpty(country))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-Country", country);
                }
                if (!string.IsNullOrEmpty(administrativeArea))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-AdministrativeArea", administrativeArea);
                }
                // Isolated like Registered, so a conversion failure here is logged without
                // reaching the outer catch. DateTime.Now is local device time.
                try
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "LastLoginDate", DateTimeHelpers.DateTimeToNativeDate(DateTime.Now));
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Login path for the Mixpanel profile. Absent keys map to empty strings or nulls, and
        /// these are skipped by the empty and null checks. A null Meta only re-identifies the user
        /// and does not update SyreLin.
        /// </summary>
        public static void LoginUserPeopleAddOn(string userId, Dictionary<string, string> Meta = null)
        {
            try
            {
                // Re-identifying runs even when Meta is null. In that case this is the only effect
                // of the call.
                MixPanel.Instance.Identify(userId);
                if (Meta != null)
                {
                    var userName = (Meta.ContainsKey("UserName") ? Meta["UserName"] : "");
                    var name = (Meta.ContainsKey("DisplayName") ? Meta["DisplayName"] : "");
                    var useremail = (Meta.ContainsKey("Email") ? Meta["Email"] : "");
                    var userphone = (Meta.ContainsKey("Phone") ? Meta["Phone"] : "");
                    var gender = (Meta.ContainsKey("Gender") ? Meta["Gender"] : "");

                    var age = 0;
                    var dob = (Meta.ContainsKey("DOB") ? Convert.ToInt64(Meta["DOB"]) : 0);
                    if (dob != 0)
                    {
                        age = Convert.ToInt32(DateTimeHelper.GetAge(new DateTime(dob, DateTimeKind.Utc)));
                    }
                    // As in LoginUser, a missing "CreatedAt" throws here and nothing after this
                    // line is sent to Mixpanel or SyreLin.
                    long createdAt = Convert.ToInt64(Meta["CreatedAt"]);
                    DateTime created = new DateTime(createdAt, DateTimeKind.Utc);

                    // This path reads more keys than LoginUser does: "LicenseNo", "Nationality_en"
                    // and the lower-case "isContactCenterAgent". They reach the Mixpanel profile
                    // only here and in the SyreLin mirror.
                    var licenseno = (Meta.ContainsKey("LicenseNo") ? Meta["LicenseNo"] : "");
                    var specialty = (Meta.ContainsKey("Specialty") ? Meta["Specialty"] : "");
                    var classification = (Meta.ContainsKey("Classification") ? Meta["Classification"] : "");
                    var tenant = (Meta.ContainsKey("Tenant_en") ? Meta["Tenant_en"] : "");
                    var country = (Meta.ContainsKey("Country") ? Meta["Country"] : "");
                    var nationality = (Meta.ContainsKey("Nationality_en") ? Meta["Nationality_en"] : "");
                    var organizationId = (Meta.ContainsKey("OrganizationId") ? Meta["OrganizationId"] : "");
                    var organizationName = (Meta.ContainsKey("OrganizationName_en") ? Meta["OrganizationName_en"] : "");
                    var organizationType = (Meta.ContainsKey("OrganizationType") ? Meta["OrganizationType"] : "");

                    var isContactCenterAgent = (Meta.ContainsKey("isContactCenterAgent") ? Meta["isContactCenterAgent"] : "");
                    // Tenant, country and organization are always Set. An absent key therefore
                    // overwrites the stored value with an empty string, unlike classification and
                    // the other optional keys.
                    MixPanel.Instance.People.Set("User Tenant", tenant);
                    MixPanel.Instance.People.Set("User Country", country);

                    MixPanel.Instance.People.Set("Organization Id", organizationId);
                    MixPanel.Instance.People.Set("Organization Name", organizationName);
                    MixPanel.Instance.People.Set("Organization Type", organizationType);

                    if (!string.IsNullOrEmpty(classification))
                    {
                        MixPanel.Instance.People.Set("Classification", classification);
                    }
                    if (!string.IsNullOrEmpty(nationality))
                    {
                        MixPanel.Instance.People.Set("Nationality", nationality);
                    }
                    if (!string.IsNullOrEmpty(isContactCenterAgent))
                    {
                        MixPanel.Instance.People.Set("Is Contact Center Agent", isContactCenterAgent);
                    }

                    MixPanel.Instance.People.Set("User Id", userId);
                    MixPanel.Instance.People.Set("$syrelin_user_id", userId);
                    // SetOnce keeps the first value Mixpanel stored for the key, so later logins
                    // cannot change username, email or Registered. Keys written with Set are
                    // overwritten on every login.
                    MixPanel.Instance.People.SetOnce("$username", userName);
                    MixPanel.Instance.People.Set("$name", name);
                    MixPanel.Instance.People.SetOnce("$email", useremail);
                    // $created uses Set and is rewritten on every login, while Registered, built
                    // from the same value, uses SetOnce.
                    MixPanel.Instance.People.Set("$created", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(created)));
                    MixPanel.Instance.People.Set("$phone", userphone);
                    MixPanel.Instance.People.Set("Gender", gender);
                    if (!string.IsNullOrEmpty(licenseno))
                    {
                        MixPanel.Instance.People.Set("LicenseNo", licenseno);
                    }
                    if (!string.IsNullOrEmpty(specialty))
                    {
                        MixPanel.Instance.People.Set("Specialty", specialty);
                    }
                    if (age != 0)
                    {
                        MixPanel.Instance.People.Set("Age", age);
                    }
                    MixPanel.Instance.People.SetOnce("Registered", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(created)));
                    var campaign = AppPreferencesHelper.Get("campaign");
                    var mediaSource = AppPreferencesHelper.Get("media_source");
                    var referringLink = AppPreferencesHelper.Get("referring_link");

                    if (!string.IsNullOrEmpty(campaign))
                    {
                        MixPanel.Instance.People.Set("campaign", campaign);
                    }
                    if (!string.IsNullOrEmpty(mediaSource))
                    {
                        MixPanel.Instance.People.Set("media_source", mediaSource);
                    }
                    if (!string.IsNullOrEmpty(referringLink))
                    {
                        MixPanel.Instance.People.Set("referring_link", referringLink);
                    }
                    MixPanel.Instance.People.Set("Operating System", "Android");

                    //Mixpanel Geo Properties
                    var longitude = AppPreferencesHelper.Get("Longitude");
                    var latitude = AppPreferencesHelper.Get("Latitude");
                    var city = AppPreferencesHelper.Get("LocationCity");
                    // Named country_ because country already holds the Meta "Country" value. The
                    // two go to User Country and Geolocation-Country respectively.
                    var country_ = AppPreferencesHelper.Get("LocationCountryISOCode");
                    var administrativeArea = AppPreferencesHelper.Get("AdministrativeArea");
                    if (!string.IsNullOrEmpty(longitude))
                    {
                        MixPanel.Instance.People.Set("Geolocation-Longitude", longitude);
                    }
                    if (!string.IsNullOrEmpty(latitude))
                    {
                        MixPanel.Instance.People.Set("Geolocation-Latitude", latitude);
                    }
                    if (!string.IsNullOrEmpty(city))
                    {
                        MixPanel.Instance.People.Set("Geolocation-City", city);
                    }
                    if (!string.IsNullOrEmpty(country_))
                    {
                        MixPanel.Instance.People.Set("Geolocation-Country", country_);
                    }
                    if (!string.IsNullOrEmpty(administrativeArea))
                    {
                        MixPanel.Instance.People.Set("Geolocation-AdministrativeArea", administrativeArea);
                    }

                    // Refreshed on every login with local device time.
                    MixPanel.Instance.People.Set("LastLoginDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(DateTime.Now)));


                    // Same flag rule as in LoginUser: the exact string "1" is true, other text is
                    // false, and an absent key is null and skipped.
                    bool? isSubscriber = !Meta.ContainsKey("isSubscriber") ? (bool?)null : Meta["isSubscriber"] == "1";
                    bool? isSubscriptionActive = !Meta.ContainsKey("isSubscriptionActive") ? (bool?)null : Meta["isSubscriptionActive"] == "1";
                    bool? canUseSubscriptionBenefits = !Meta.ContainsKey("CanUseSubscriptionBenefits") ? (bool?)null : Meta["CanUseSubscriptionBenefits"] == "1";
                    string subscriptionStatus = (Meta.ContainsKey("SubscriptionStatus") ? Meta["SubscriptionStatus"] : "");
                    bool? didUserConsumeAFreeTrialBefore = !Meta.ContainsKey("DidUserConsumeAFreeTrialBefore") ? (bool?)null : Meta["DidUserConsumeAFreeTrialBefore"] == "1";
                    DateTime? subscriptionDate = !Meta.ContainsKey("SubscriptionDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["SubscriptionDate"]), DateTimeKind.Utc);
                    DateTime? nextBillingDate = !Meta.ContainsKey("NextBillingDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["NextBillingDate"]), DateTimeKind.Utc);
                    DateTime? lastBillingDate = !Meta.ContainsKey("LastBillingDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["LastBillingDate"]), DateTimeKind.Utc);
                    string subscriptionType = Meta.ContainsKey("SubscriptionType") ? Meta["SubscriptionType"] : "";
                    // Mixpanel receives these flags as booleans under dotted "Subscription." keys.
                    // The SyreLin path sends 0/1 integers under space-separated keys, so the two
                    // services use different key names for the same data.
                    if (isSubscriber != null) MixPanel.Instance.People.Set("Subscription.isSubscriber", isSubscriber);
                    if (isSubscriptionActive != null) MixPanel.Instance.People.Set("Subscription.isSubscriptionActive", isSubscriptionActive);
                    if (canUseSubscriptionBenefits != null) MixPanel.Instance.People.Set("Subscription.CanUseSubscriptionBenefits", canUseSubscriptionBenefits);
                    if (!string.IsNullOrEmpty(subscriptionStatus)) MixPanel.Instance.People.Set("Subscription.SubscriptionStatus", subscriptionStatus);
                    if (didUserConsumeAFreeTrialBefore != null) MixPanel.Instance.People.Set("Subscription.DidUserConsumeAFreeTrialBefore", didUserConsumeAFreeTrialBefore);
                    // Dates pass through the same two conversion helpers as $created before Set. A
                    // failure here goes to the outer catch and cancels the SyreLin update.
                    if (subscriptionDate != null && subscriptionDate.HasValue) MixPanel.Instance.People.Set("Subscription.SubscriptionDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(subscriptionDate.Value)));
                    if (nextBillingDate != null && nextBillingDate.HasValue) MixPanel.Instance.People.Set("Subscription.NextBillingDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(nextBillingDate.Value)));
                    if (lastBillingDate != null && lastBillingDate.HasValue) MixPanel.Instance.People.Set("Subscription.LastBillingDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(lastBillingDate.Value)));
                    if (!string.IsNullOrEmpty(subscriptionType)) MixPanel.Instance.People.Set("Subscription.SubscriptionType", subscriptionType);


                    // The bundle values are written under "B."-prefixed keys. Absent or empty
                    // values are skipped.
                    bool? hasBundleSubscriptionBenefits = !Meta.ContainsKey("HasBundleSubscriptionBenefits") ? (bool?)null : Meta["HasBundleSubscriptionBenefits"] == "1"; 
                    bool? hasNonSubscriptionBenefits = !Meta.ContainsKey("HasNonSubscriptionBenefits") ? (bool?)null : Meta["HasNonSubscriptionBenefits"] == "1";
                    string bundleCode = (Meta.ContainsKey("BundleCode") ? Meta["BundleCode"] : "");
                    string bundleConsultationType = (Meta.ContainsKey("ConsultationType") ? Meta["ConsultationType"] : "");
                    DateTime? bundleBenefitsStartDate = !Meta.ContainsKey("BundleBenefitsStartDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["BundleBenefitsStartDate"]), DateTimeKind.Utc);
                    DateTime? bundleLastActivityDate = !Meta.ContainsKey("LastActivityDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["LastActivityDate"]), DateTimeKind.Utc);
                    // A non-numeric value throws into the outer catch and skips the SyreLin
                    // update at the end. 0 means absent and is not sent.
                    int bundleTotalSubscriptionInDays = (Meta.ContainsKey("TotalSubscriptionInDays") ? Convert.ToInt32(Meta["TotalSubscriptionInDays"]) : 0);

                    if (hasBundleSubscriptionBenefits != null) MixPanel.Instance.People.Set("B.HasBundleSubscriptionBenefits", hasBundleSubscriptionBenefits);
                    if (hasNonSubscriptionBenefits != null) MixPanel.Instance.People.Set("B.HasNonSubscriptionBenefits", hasNonSubscriptionBenefits);
                    if (!string.IsNullOrEmpty(bundleCode)) MixPanel.Instance.People.Set("B.BundleCode", bundleCode);
                    if (!string.IsNullOrEmpty(bundleConsultationType)) MixPanel.Instance.People.Set("B.ConsultationType", bundleConsultationType);
                    if (bundleBenefitsStartDate != null && bundleBenefitsStartDate.HasValue) MixPanel.Instance.People.Set("B.BundleBenefitsStartDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(bundleBenefitsStartDate.Value)));
                    if (bundleLastActivityDate != null && bundleLastActivityDate.HasValue) MixPanel.Instance.People.Set("B.LastActivityDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(bundleLastActivityDate.Value)));
                    if (bundleTotalSubscriptionInDays != 0) MixPanel.Instance.People.Set("B.TotalSubscriptionInDays", bundleTotalSubscriptionInDays);

                    // SyreLin is updated only after every Mixpanel step above succeeded. It
                    // receives the raw Meta and parses it again itself.
                    LoginUserPeopleAddOnSyreLin(userId, Meta);
                }
                
            }
            catch (Exception e)
            {
                // Catches both Mixpanel write failures and parse failures. Since
                // LoginUserPeopleAddOnSyreLin is the last step, any failure means SyreLin is not
                // updated.
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// SyreLin login path. It reads the same Meta keys as the Mixpanel path but sends 0/1
        /// integers and space-separated key names.
        /// </summary>
        public static void LoginUserPeopleAddOnSyreLin(string userId, Dictionary<string, string> Meta)
        {
            try
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                // Checked only for null, so an empty stored token is still sent. It is sent even
                // when Meta is null.
                var syrelinDeviceToken = AppPreferencesHelper.Get("SyreLinDeviceToken");
                if (syrelinDeviceToken != null)
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "SyreLinDeviceToken", syrelinDeviceToken);
                }
                if (Meta != null)
                {
                    var userName = (Meta.ContainsKey("UserName") ? Meta["UserName"] : "");
                    var name = (Meta.ContainsKey("DisplayName") ? Meta["DisplayName"] : "");
                    var useremail = (Meta.ContainsKey("Email") ? Meta["Email"] : "");
                    var userphone = (Meta.ContainsKey("Phone") ? Meta["Phone"] : "");
                    var gender = (Meta.ContainsKey("Gender") ? Meta["Gender"] : "");

                    var age = 0;
                    var dob = (Meta.ContainsKey("DOB") ? Convert.ToInt64(Meta["DOB"]) : 0);
                    if (dob != 0)
                    {
                        age = Convert.ToInt32(DateTimeHelper.GetAge(new DateTime(dob, DateTimeKind.Utc)));
                    }
                    // Same required key as the Mixpanel path. A missing CreatedAt throws here,
                    // after only the device token has been sent.
                    long createdAt = Convert.ToInt64(Meta["CreatedAt"]);
                    DateTime created = new DateTime(createdAt, DateTimeKind.Utc);

                    var licenseno = (Meta.ContainsKey("LicenseNo") ? Meta["LicenseNo"] : "");
                    var specialty = (Meta.ContainsKey("Specialty") ? Meta["Specialty"] : "");
                    var classification = (Meta.ContainsKey("Classification") ? Meta["Classification"] : "");
                    var tenant = (Meta.ContainsKey("Tenant_en") ? Meta["Tenant_en"] : "");
                    var country = (Meta.ContainsKey("Country") ? Meta["Country"] : "");
                    var nationality = (Meta.ContainsKey("Nationality_en") ? Meta["Nationality_en"] : "");
                    var organizationId = (Meta.ContainsKey("OrganizationId") ? Meta["OrganizationId"] : "");
                    var organizationName = (Meta.ContainsKey("OrganizationName_en") ? Meta["OrganizationName_en"] : "");
                    var organizationType = (Meta.ContainsKey("OrganizationType") ? Meta["OrganizationType"] : "");

                    var isContactCenterAgent = (Meta.ContainsKey("isContactCenterAgent") ? Meta["isContactCenterAgent"] : "");

                    // First and last name come from the "FullName" key, while the "Full Name"
                    // attribute below is filled from "DisplayName". With no FullName both parts
                    // are empty and the helper skips them. For example, the words first, middle,
                    // last give ("first middle", "last").
                    var firstLastName = GetFirstLastName((Meta.ContainsKey("FullName") ? Meta["FullName"] : ""));
                    var firstname = firstLastName.Item1;
                    var lastname = firstLastName.Item2;

                    // MinValue is the value the default-property helper treats as no birth date.
                    var birthdate = DateTime.MinValue;
                    try
                    {
                        // When "DOB" is absent, dob is 0, which gives DateTime.MinValue (tick 0).
                        // UpdateSyreLinUserProfileDefaultProperties then skips the birth date.
                        birthdate = new DateTime(dob, DateTimeKind.Utc);
                    }
                    catch (Exception ex)
                    { 
                        Logger.LogException(ex);
                    }

                    // Standard fields go first. Empty strings from absent keys are skipped inside
                    // the helper, so they never clear existing SyreLin values.
                    UpdateSyreLinUserProfileDefaultProperties(userName, useremail, userphone, firstname, lastname, gender, birthdate);

                    // Written unconditionally, so an absent key sends an empty string and replaces
                    // the stored attribute.
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "User Tenant", tenant);
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "User Country", country);

                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Organization Id", organizationId);
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Organization Name", organizationName);
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Organization Type", organizationType);

                    if (!string.IsNullOrEmpty(classification))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Classification", classification);
                    }
                    if (!string.IsNullOrEmpty(nationality))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Nationality", nationality);
                    }
                    if (!string.IsNullOrEmpty(isContactCenterAgent))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Is Contact Center Agent", isContactCenterAgent);
                    }

                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "User Id", userId);
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "User Name", userName);
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "$syrelin_user_id", userId);
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Full Name", name);
                    if (!string.IsNullOrEmpty(licenseno))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "LicenseNo", licenseno);
                    }
                    if (!string.IsNullOrEmpty(specialty))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Specialty", specialty);
                    }
                    if (age != 0)
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Age", age);
                    }
                    // Nested so a failing conversion skips only Registered and lets the
                    // attribution and geolocation attributes still be sent.
                    try
                    {
                        if (created != DateTime.MinValue)
                        {
                            Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Registered", DateTimeHelpers.DateTimeToNativeDate(created));
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }
                    var campaign = AppPreferencesHelper.Get("campaign");
                    var mediaSource = AppPreferencesHelper.Get("media_source");
                    var referringLink = AppPreferencesHelper.Get("referring_link");

                    if (!string.IsNullOrEmpty(campaign))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "campaign", campaign);
                    }
                    if (!string.IsNullOrEmpty(mediaSource))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "media_source", mediaSource);
                    }
                    if (!string.IsNullOrEmpty(referringLink))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "referring_link", referringLink);
                    }
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Operating System", "Android");

                    var longitude = AppPreferencesHelper.Get("Longitude");
                    var latitude = AppPreferencesHelper.Get("Latitude");
                    var city = AppPreferencesHelper.Get("LocationCity");
                    var country_ = AppPreferencesHelper.Get("LocationCountryISOCode");
                    var administrativeArea = AppPreferencesHelper.Get("AdministrativeArea");
                    if (!string.IsNullOrEmpty(longitude))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-Longitude", longitude);
                    }
                    if (!string.IsNullOrEmpty(latitude))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-Latitude", latitude);
                    }
                    if (!string.IsNullOrEmpty(city))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-City", city);
                    }
                    if (!string.IsNullOrEmpty(country_))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-Country", country_);
                    }
                    if (!string.IsNullOrEmpty(administrativeArea))
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Geolocation-AdministrativeArea", administrativeArea);
                    }

                    try
                    {
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "LastLoginDate", DateTimeHelpers.DateTimeToNativeDate(DateTime.Now));
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex);
                    }

                    bool? isSubscriber = !Meta.ContainsKey("isSubscriber") ? (bool?)null : Meta["isSubscriber"] == "1";
                    bool? isSubscriptionActive = !Meta.ContainsKey("isSubscriptionActive") ? (bool?)null : Meta["isSubscriptionActive"] == "1";
                    bool? canUseSubscriptionBenefits = !Meta.ContainsKey("CanUseSubscriptionBenefits") ? (bool?)null : Meta["CanUseSubscriptionBenefits"] == "1";
                    string subscriptionStatus = (Meta.ContainsKey("SubscriptionStatus") ? Meta["SubscriptionStatus"] : "");
                    bool? didUserConsumeAFreeTrialBefore = !Meta.ContainsKey("DidUserConsumeAFreeTrialBefore") ? (bool?)null : Meta["DidUserConsumeAFreeTrialBefore"] == "1";
                    DateTime? subscriptionDate = !Meta.ContainsKey("SubscriptionDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["SubscriptionDate"]), DateTimeKind.Utc);
                    DateTime? nextBillingDate = !Meta.ContainsKey("NextBillingDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["NextBillingDate"]), DateTimeKind.Utc);
                    DateTime? lastBillingDate = !Meta.ContainsKey("LastBillingDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["LastBillingDate"]), DateTimeKind.Utc);
                    string subscriptionType = Meta.ContainsKey("SubscriptionType") ? Meta["SubscriptionType"] : "";
                    // Convert.ToInt32 on the boxed bool gives 1 for true and 0 for false. For
                    // example, Meta "1" becomes true and is sent as 1.
                    if (isSubscriber != null) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Subscription isSubscriber", Convert.ToInt32(isSubscriber));
                    if (isSubscriptionActive != null) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Subscription isSubscriptionActive", Convert.ToInt32(isSubscriptionActive));
                    if (canUseSubscriptionBenefits != null) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Subscription CanUseSubscriptionBenefits", Convert.ToInt32(canUseSubscriptionBenefits));
                    if (!string.IsNullOrEmpty(subscriptionStatus)) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Subscription SubscriptionStatus", subscriptionStatus);
                    if (didUserConsumeAFreeTrialBefore != null) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Subscription DidUserConsumeAFreeTrialBefore", Convert.ToInt32(didUserConsumeAFreeTrialBefore));
                    // Besides null, DateTime.MinValue is also filtered out here: a tick value of 0
                    // is not sent to SyreLin. The Mixpanel path does send it.
                    if (subscriptionDate != null && subscriptionDate.HasValue && subscriptionDate != DateTime.MinValue) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Subscription SubscriptionDate", DateTimeHelpers.DateTimeToNativeDate(subscriptionDate.Value));
                    if (nextBillingDate != null && nextBillingDate.HasValue && nextBillingDate != DateTime.MinValue) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Subscription NextBillingDate", DateTimeHelpers.DateTimeToNativeDate(nextBillingDate.Value));
                    if (lastBillingDate != null && lastBillingDate.HasValue && lastBillingDate != DateTime.MinValue) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Subscription LastBillingDate", DateTimeHelpers.DateTimeToNativeDate(lastBillingDate.Value));
                    if (!string.IsNullOrEmpty(subscriptionType)) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "Subscription SubscriptionType", subscriptionType);

                    // Parsed with the same rules as the Mixpanel path, but written under "B " keys
                    // with a space instead of "B.".
                    bool? hasBundleSubscriptionBenefits = !Meta.ContainsKey("HasBundleSubscriptionBenefits") ? (bool?)null : Meta["HasBundleSubscriptionBenefits"] == "1";
                    bool? hasNonSubscriptionBenefits = !Meta.ContainsKey("HasNonSubscriptionBenefits") ? (bool?)null : Meta["HasNonSubscriptionBenefits"] == "1";
                    string bundleCode = (Meta.ContainsKey("BundleCode") ? Meta["BundleCode"] : "");
                    string bundleConsultationType = (Meta.ContainsKey("ConsultationType") ? Meta["ConsultationType"] : "");
                    DateTime? bundleBenefitsStartDate = !Meta.ContainsKey("BundleBenefitsStartDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["BundleBenefitsStartDate"]), DateTimeKind.Utc);
                    DateTime? bundleLastActivityDate = !Meta.ContainsKey("LastActivityDate") ? (DateTime?)null : new DateTime(Convert.ToInt64(Meta["LastActivityDate"]), DateTimeKind.Utc);
                    int bundleTotalSubscriptionInDays = (Meta.ContainsKey("TotalSubscriptionInDays") ? Convert.ToInt32(Meta["TotalSubscriptionInDays"]) : 0);

                    hasBundleSubscriptionBenefits = false;
                    if (hasBundleSubscriptionBenefits != null) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "B HasBundleSubscriptionBenefits", Convert.ToInt32(hasBundleSubscriptionBenefits));
                    if (hasNonSubscriptionBenefits != null) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "B HasNonSubscriptionBenefits", Convert.ToInt32(hasNonSubscriptionBenefits));
                    if (!string.IsNullOrEmpty(bundleCode)) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "B BundleCode", bundleCode);
                    if (!string.IsNullOrEmpty(bundleConsultationType)) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "B ConsultationType", bundleConsultationType);
                    if (bundleBenefitsStartDate != null && bundleBenefitsStartDate.HasValue && bundleBenefitsStartDate != DateTime.MinValue) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "B BundleBenefitsStartDate", DateTimeHelpers.DateTimeToNativeDate(bundleBenefitsStartDate.Value));
                    if (bundleLastActivityDate != null && bundleLastActivityDate.HasValue && bundleLastActivityDate != DateTime.MinValue) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "B LastActivityDate", DateTimeHelpers.DateTimeToNativeDate(bundleLastActivityDate.Value));
                    // Zero days is treated as absent and not sent.
                    if (bundleTotalSubscriptionInDays != 0) Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserAttribute(Context, "B TotalSubscriptionInDays", bundleTotalSubscriptionInDays);


                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Rebuilds the entire Mixpanel super property set. It clears what was registered, then
        /// adds the identity fields unconditionally and the optional ones only when present, and
        /// finally registers the result through the public overload.
        /// </summary>
        private static void RegisterSuperProperties(string userId, string userName = null, string name = null,
      string email = null, DateTime created = default(DateTime), string phone = null, string gender = null,
      int age = 0, string specialty = null, string classification = null,
      bool? isSubscriber = null, bool? isSubscriptionActive = null, bool? canUseSubscriptionBenefits = null, string? subscriptionStatus = null, bool? didUserConsumeAFreeTrialBefore = null, DateTime? subscriptionDate = default(DateTime?), DateTime? nextBillingDate = default(DateTime?), DateTime? lastBillingDate = default(DateTime?), string? subscriptionType = null,
      bool? hasBundleSubscriptionBenefits = null, bool? hasNonSubscriptionBenefits = null, string? bundleCode = null, string? bundleConsultationType = null, DateTime? bundleBenefitsStartDate = default(DateTime?), DateTime? bundleLastActivityDate = default(DateTime?), int bundleTotalSubscriptionInDays = 0, string userTenant = null, string userCountry = null, string organizaitonId = null, string organizationName = null, string organizationType = null)
        {
            try
            {
                // Clearing first means keys from an earlier user or login that are absent now do
                // not linger on later events.
                MixPanel.Instance.ClearSuperProperties();
                // These twelve entries are always present, null values included.
                var userProperties = new Dictionary<string, object> {
                { "User Id", userId },
                { "User Name", userName },
                { "Name", name },
                { "Email", email },
                { "Phone", phone },
                { "Gender", gender },
                { "Registered", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(created)) },
                {  "User Tenant", userTenant},
                {  "User Country", userCountry},
                {  "Organization Id",organizaitonId},
                {  "Organization Name",organizationName},
                {  "Organization Type",organizationType}
            };
                if (age != 0)
                {
                    userProperties.Add("Age", age);
                }

                if (isSubscriber != null) userProperties.Add("Subscription.isSubscriber", isSubscriber);
                if (isSubscriptionActive != null) userProperties.Add("Subscription.isSubscriptionActive", isSubscriptionActive);
                if (canUseSubscriptionBenefits != null) userProperties.Add("Subscription.CanUseSubscriptionBenefits", canUseSubscriptionBenefits);
                if (!string.IsNullOrEmpty(subscriptionStatus)) userProperties.Add("Subscription.SubscriptionStatus", subscriptionStatus);
                if (didUserConsumeAFreeTrialBefore != null) userProperties.Add("Subscription.DidUserConsumeAFreeTrialBefore", didUserConsumeAFreeTrialBefore);
                // Only the three subscription dates are guarded. A failure skips the rest of these
                // three, while a failure on the bundle dates below falls to the outer catch, where
                // nothing is registered even though the properties were already cleared.
                try
                {
                    if (subscriptionDate != null && subscriptionDate.HasValue) userProperties.Add("Subscription.SubscriptionDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(subscriptionDate.Value)));
                    if (nextBillingDate != null && nextBillingDate.HasValue) userProperties.Add("Subscription.NextBillingDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(nextBillingDate.Value)));
                    if (lastBillingDate != null && lastBillingDate.HasValue) userProperties.Add("Subscription.LastBillingDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(lastBillingDate.Value)));
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
                if (!string.IsNullOrEmpty(subscriptionType)) userProperties.Add("Subscription.SubscriptionType", subscriptionType);

                if (hasBundleSubscriptionBenefits != null) userProperties.Add("B.HasBundleSubscriptionBenefits", hasBundleSubscriptionBenefits);
                if (hasNonSubscriptionBenefits != null) userProperties.Add("B.HasNonSubscriptionBenefits", hasNonSubscriptionBenefits);
                if (!string.IsNullOrEmpty(bundleCode)) userProperties.Add("B.BundleCode", bundleCode);
                if (!string.IsNullOrEmpty(bundleConsultationType)) userProperties.Add("B.ConsultationType", bundleConsultationType);
                if (bundleBenefitsStartDate != null && bundleBenefitsStartDate.HasValue) userProperties.Add("B.BundleBenefitsStartDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(bundleBenefitsStartDate.Value)));
                if (bundleLastActivityDate != null && bundleLastActivityDate.HasValue) userProperties.Add("B.LastActivityDate", DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(bundleLastActivityDate.Value)));
                if (bundleTotalSubscriptionInDays != 0) userProperties.Add("B.TotalSubscriptionInDays", bundleTotalSubscriptionInDays);


                //Register Super Props
               

                var campaign = AppPreferencesHelper.Get("campaign");
                var mediaSource = AppPreferencesHelper.Get("media_source");
                var referringLink = AppPreferencesHelper.Get("referring_link");

                // Attribution keys are added only when preferences hold a non-empty value. Each
                // key is added at most once, so Dictionary.Add never meets a duplicate here.
                if (!string.IsNullOrEmpty(campaign))
                {
                    userProperties.Add("campaign", campaign);
                }
                if (!string.IsNullOrEmpty(mediaSource))
                {
                    userProperties.Add("media_source", mediaSource);
                }
                if (!string.IsNullOrEmpty(referringLink))
                {
                    userProperties.Add("referring_link", referringLink);
                }

                // Wraps the dictionary in an Org.Json.JSONObject and passes it to the public
                // overload. That overload has its own try, so its failures are logged there and do
                // not reach this catch.
                RegisterSuperProperties(new Org.Json.JSONObject(userProperties));
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Public overload for callers that already hold a JSONObject. Unlike the private overload
        /// it does not clear existing super properties, so keys are added or replaced and the rest
        /// stay registered.
        /// </summary>
        public static void RegisterSuperProperties(Org.Json.JSONObject attributes)
        {
            try
            {
                MixPanel.Instance.RegisterSuperProperties(attributes);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Mixpanel keeps any key that is already registered and adds only new ones, so repeated
        /// calls do not overwrite earlier values.
        /// </summary>
        public static void RegisterSuperPropertiesOnce(Org.Json.JSONObject attributes)
        {
            try
            {
                MixPanel.Instance.RegisterSuperPropertiesOnce(attributes);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Logs out of Mixpanel, SyreLin and Intercom in that order. An exception from one skips
        /// the logouts after it.
        /// </summary>
        public static void LogoutUser()
        {
            try
            {
                MixPanel.LogoutUser();
                syreLinDelegate.LogoutUser();
                IntercomDelegate.LogoutUser();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Sends Mixpanel's queued data now. Track calls this after every event.
        /// </summary>
        public static void Flush()
        {
            try
            {
                MixPanel.Instance.Flush();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Records a revenue amount on the current Mixpanel people profile; no other service
        /// receives it. A null attributes map passes null rather than an empty JSONObject.
        /// </summary>
        public static void TrackCharge(float charge, Dictionary<string, object> attributes = null)
        {
            try
            {
                if (attributes == null)
                {
                    MixPanel.Instance.People.TrackCharge(charge, null);
                }
                else
                {
                    MixPanel.Instance.People.TrackCharge(charge, new Org.Json.JSONObject(attributes));
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Sends the event to Mixpanel and Intercom, then flushes. If the Mixpanel call throws,
        /// Intercom gets nothing and no flush happens.
        /// </summary>
        public static void Track(string key, Dictionary<string, object> attributes = null)
        {
            try
            {
                if (attributes == null)
                {
                    MixPanel.Instance.Track(key);

                    IntercomDelegate.LogEvent(key, null); //Intercom - LogEvent

                }
                else
                {
                    // Mixpanel gets the attributes wrapped in a JSONObject, and Intercom gets the
                    // dictionary as passed.
                    MixPanel.Instance.Track(key, new Org.Json.JSONObject(attributes));
                    IntercomDelegate.LogEvent(key, attributes); //Intercom - LogEvent
                }

                // Flushing after each event sends it right away instead of leaving it in
                // Mixpanel's queue.
                Flush();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Mixpanel starts a timer for this event name. The next Track of the same name, such as
        /// StopTimeTracking, carries the elapsed duration.
        /// </summary>
        public static void StartTimeTracking(string key)
        {
            try
            {
                MixPanel.Instance.TimeEvent(key);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Unlike Track, this sends no attributes, does not reach Intercom and does not flush.
        /// </summary>
        public static void StopTimeTracking(string key)
        {
            try
            {
                MixPanel.Instance.Track(key);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Sets SyreLin's standard profile fields. Each string is sent only when non-empty, and
        /// the birth date only when it is not DateTime.MinValue.
        /// </summary>
        public static void UpdateSyreLinUserProfileDefaultProperties(string username, string emailid, string mobilenumber, string firstname, string lastname, string gender, DateTime birthdate)
        {
            try
            {
                // Location is read from preferences and sent only when both coordinates are
                // present.
                var longitude = AppPreferencesHelper.Get("Longitude");
                var latitude = AppPreferencesHelper.Get("Latitude");

                if (!string.IsNullOrEmpty(username))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetUserName(Context, username);
                }
                if (!string.IsNullOrEmpty(emailid))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetEmailId(Context, emailid);
                }
                if (!string.IsNullOrEmpty(mobilenumber))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetMobileNumber(Context, mobilenumber);
                }
                if (!string.IsNullOrEmpty(firstname))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetFirstName(Context, firstname);
                }
                if (!string.IsNullOrEmpty(lastname))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetLastName(Context, lastname);
                }
                if (!string.IsNullOrEmpty(gender))
                {
                    // The mapping ignores case and surrounding spaces: " Male " becomes "male" and
                    // maps to Male. Any other non-empty text, including text that is only
                    // whitespace, maps to Other.
                    var moegender = ServiceStack.StringExtensions.ToLowerSafe(gender).Trim().Equals("female") ? Com.Syrelin.Core.Model.UserGender.Female : ServiceStack.StringExtensions.ToLowerSafe(gender).Trim().Equals("male") ? Com.Syrelin.Core.Model.UserGender.Male : Com.Syrelin.Core.Model.UserGender.Other;
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetGender(Context, moegender);
                }
                if (birthdate != DateTime.MinValue)
                {
                    try
                    {
                        // Conversion failures are caught here, so they skip only the birth date
                        // and not the location step.
                        var dobstr = DateTimeHelpers.GetJavaUtcDate(DateTimeHelpers.DateTimeToNativeDate(birthdate));
                        Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetBirthDate(Context, dobstr);
                    }
                    catch (Exception ex) { 
                        Logger.LogException(ex);
                    }
                }
                if (!string.IsNullOrEmpty(latitude) && !string.IsNullOrEmpty(longitude))
                {
                    Com.Syrelin.Core.Analytics.MoEAnalyticsHelper.Instance.SetLocation(Context, Convert.ToDouble(latitude), Convert.ToDouble(longitude));
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }
        /// <summary>
        /// Splits a full name at its last word: the final word is the last name, and all earlier
        /// words joined by single spaces form the first name. The words first, middle, last give
        /// ("first middle", "last"); a single word gives ("", word); an empty list gives ("", "").
        /// </summary>
        public static Tuple<string, string> GetFirstLastName(string fullName)
        {
            try
            {
                string firstname = "";
                string lastname = "";

                string[] words = fullName.GetWords();
                // Stops one short of the end so the final word is left for lastname.
                for (int i = 0; i < words.Length - 1; i++)
                {
                    firstname += string.Format("{0} ", words[i]);
                }

                // Removes the trailing space the format string leaves after the last first-name
                // word.
                firstname = firstname.Trim();

                // Guarded because an empty word list has no last element.
                if (words.Length > 0)
                {
                    lastname = words[words.Length - 1].Trim();
                }

                var tuple = Tuple.Create(firstname, lastname);
                return tuple;
            }
            catch (Exception e)
            {
                // On any exception the whole input becomes the first name and the last name is
                // empty.
                Logger.LogException(e);

                var tuple = Tuple.Create(fullName, string.Empty);
                return tuple;
            }
        }
    }
}
