/*
 * Wraps the Android apps' calls to the backend web service in static async methods over one shared
 * ServiceStack JsonHttpClient. The static constructor builds that client once. It works out from
 * the package name or the calling type whether the user or the doctor app is running. It also
 * installs a request filter that puts identity, location, push and cookie headers from stored
 * preferences on each request. Most methods build a request DTO, sign it with SignRequest using
 * the route URL for the verb they send with and the DTO's property dictionary, then send it with
 * that same verb. The login paths store the returned bearer token and copy the container's cookies
 * into preferences, and the filter sends those back as the Cookie header on later requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Mobile.Foundation;
using ServiceStack;
using ServiceStack.Text;
using Zaldazo.Backend.Service.ServiceModel.Types;
using System.Net;
using Android.Content;
using Zaldazo.Droid.Core;
using System.Net.Http.Headers;
using Java.Util;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// All state here is static and shared by every caller in the process, so a header, filter or
    /// cookie changed by one method is seen by every later request made through ServiceClient.
    /// </summary>
    public static class BLL
    {
        /// <summary>
        /// Read once at type initialization: the environment variable is used when set, otherwise
        /// the built-in host. SignRequest and SaveSessionCookie build on this field at call time,
        /// while ServiceClient keeps the base address it was given in the static constructor, so
        /// reassigning it later moves signing and cookie lookup but not where requests go.
        /// </summary>
        public static string HostUri = System.Environment.GetEnvironmentVariable("ZALDAZO_BACKEND_URL") ?? "https://api.telehealth.example";

        public static string DoctorAdminDashboardUri = "https://admin.telehealth.example";

        public static string ZaldazoWebSiteHostUriOld = "https://telehealth.example";
        public static string ZaldazoWebSiteHostUriNew = "https://www.telehealth.example";

        /// <summary>
        /// Static initializers run in textual order, so these three strings are built from
        /// DoctorAdminDashboardUri as it stands at initialization; reassigning
        /// DoctorAdminDashboardUri later does not rebuild them.
        /// </summary>
        public static string AdminDashboardConsultation = DoctorAdminDashboardUri + "/doctors/consultation";
        /// <summary>
        /// A template for string.Format: {0} takes the consultation id and {1} the tab index, so 55
        /// and 2 end the link with consultationId=55&amp;tabindex=2.
        /// </summary>
        public static string AdminDashboardConsultationDetails = DoctorAdminDashboardUri + "/doctors/consultation/detail?consultationId={0}&tabindex={1}";
        public static string DoctorAdminLoginUri = DoctorAdminDashboardUri + "/login/DoctorAutoLogin";

        /// <summary>
        /// Created in the static constructor with the shared cookie container and a 40-second
        /// timeout, and used by nearly every method. Its Headers collection also carries the
        /// X-RequestSignature that SignRequest sets.
        /// </summary>
        public static JsonHttpClient ServiceClient { get; set; }

        /// <summary>
        /// Runs once, before the first use of any BLL member. All static field initializers,
        /// including cookies declared further down, have already run by then, so the handler
        /// receives a non-null container.
        /// </summary>
        static BLL()
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            // Dates are written and read as ISO 8601 in UTC, and dates without a zone are taken as
            // UTC, so DTO timestamps such as birth dates cross the wire without local offsets.
            JsConfig.DateHandler = DateHandler.ISO8601;
            JsConfig.AlwaysUseUtc = true;
            JsConfig.AssumeUtc = true;
            // With UseCookies on and the shared container attached, cookies set by responses are
            // kept in that container, and SaveSessionCookie later reads them back out for HostUri.
            ServiceClient = new JsonHttpClient(BLL.HostUri)
            {
                HttpMessageHandler = new Xamarin.Android.Net.AndroidClientHandler() { UseCookies = true, CookieContainer = cookies }
            };

            // The app identity decides appID, which goes out as X-ClientId, and isUserApp. When an
            // Android context exists the package name decides; a package that matches neither
            // branch leaves appID null and isUserApp false.
            if (MainApplicationBase.context != null)
            {
                var pkgName = MainApplicationBase.context.PackageName;
                if (pkgName == "com.cyrovo.zaldazo.userapp.droid")
                {
                    appID = "Zaldazo.UserApp.Droid";
                    isUserApp = true;
                }
                else if (pkgName == "com.cyrovo.zaldazo.doctorapp.droid")
                {
                    appID = "Zaldazo.DoctorApp.Droid";
                    isUserApp = false;
                }
            }

            else
            {
                // Without a context, the code takes the type of the method one frame up the stack,
                // which is the code that first touched BLL. A type name containing one of the two
                // app namespaces maps to that app id; otherwise appID keeps the full type name and
                // isUserApp stays false.
                appID = new System.Diagnostics.StackTrace().GetFrame(1).GetMethod().ReflectedType.ToString();

                if (appID.Contains("Zaldazo.UserApp.Droid"))
                {
                    appID = "Zaldazo.UserApp.Droid";
                    isUserApp = true;
                }
                else if (appID.Contains("Zaldazo.DoctorApp.Droid"))
                {
                    appID = "Zaldazo.DoctorApp.Droid";
                    isUserApp = false;
                }
            }

            // Read only once here, so a client version stored after type initialization is not
            // sent while the process keeps running.
            appVersion = AppPreferencesHelper.Get("X-ClientVersion");


            // Runs for each request sent through ServiceClient. Each header is removed before it
            // is added, so the value written here replaces any copy already on the message instead
            // of adding a second value. Preferences are read at send time, so updated tokens,
            // location or cookies apply to the very next request.
            ServiceClient.RequestFilter = (req) =>
            {
                req.Headers.Remove("X-ApiKey");
                req.Headers.Remove("X-ClientId");
                req.Headers.Remove("X-ClientVersion");
                req.Headers.Remove("Accept-Language");
                req.Headers.Remove("DeviceToken");
                req.Headers.Remove("SNSEndPointArn");
                req.Headers.Remove("VoIPDeviceToken");
                req.Headers.Remove("SNSVoIPEndPointArn");
                req.Headers.Remove("X-LocationCountry");
                req.Headers.Remove("X-LocationCity");
                req.Headers.Remove("X-LocationLongitude");
                req.Headers.Remove("X-LocationLatitude");
                req.Headers.Remove("X-LocationAdministrativeArea");
                req.Headers.Remove("Cookie");
                req.Headers.Add("X-ApiKey", "YOUR_API_KEY");
                // X-ClientId and X-ClientVersion use the values fixed by the static constructor,
                // not fresh preference reads like the headers below.
                req.Headers.Add("X-ClientId", appID);
                req.Headers.Add("X-ClientVersion", appVersion);
                // The location headers go through the validating Add. If one throws, the error is
                // logged, the location headers after it are skipped, and the request is still sent
                // with the remaining headers.
                try
                {
                    req.Headers.Add("X-LocationLongitude", AppPreferencesHelper.Get("Longitude"));
                    req.Headers.Add("X-LocationLatitude", AppPreferencesHelper.Get("Latitude"));
                    req.Headers.Add("X-LocationCountry", AppPreferencesHelper.Get("LocationCountryISOCode"));
                    req.Headers.Add("X-LocationCity", AppPreferencesHelper.Get("LocationCity"));

                    req.Headers.Add("X-LocationAdministrativeArea", AppPreferencesHelper.Get("AdministrativeArea"));
                }
                catch (Exception ex)
                {
                    //swallow
                    Logger.LogException(ex);
                }

                // The language comes from the Java default locale as a language code such as en,
                // not from stored preferences.
                req.Headers.Add("Accept-Language", Locale.Default.Language);
                req.Headers.Add("DeviceToken", AppPreferencesHelper.Get("DeviceToken"));

                // The push endpoint and token headers are re-read from preferences on every
                // request, so a token refreshed between calls is sent on the next one.
                req.Headers.Add("SNSEndPointArn", AppPreferencesHelper.Get("SNSEndPointArn"));
                req.Headers.Add("VoIPDeviceToken", AppPreferencesHelper.Get("VoIPDeviceToken"));
                req.Headers.Add("SNSVoIPEndPointArn", AppPreferencesHelper.Get("SNSVoIPEndPointArn"));
                // TryAddWithoutValidation lets the stored cookie string, such as sid=abc;lang=en;
                // built by SaveSessionCookie, go out as it is without header format checks.
                req.Headers.TryAddWithoutValidation("Cookie", AppPreferencesHelper.Get("CookiesValue"));
            };

            // GetHttpClient returns the HttpClient that JsonHttpClient sends through. Its Timeout
            // is set here, before any request has been sent as HttpClient requires, so every call
            // is capped at 40 seconds.
            ServiceClient.GetHttpClient().Timeout = TimeSpan.FromSeconds(40);
        }

        /// <summary>
        /// Set by the static constructor from the package name or the calling type; false when
        /// neither app is recognized.
        /// </summary>
        public static bool isUserApp;
        public static string appID;
        public static string appVersion;

        /// <summary>
        /// Attached to ServiceClient's handler, so it collects the cookies from every ServiceClient
        /// response. GetDoctorLoginAuthCookies uses a separate client and does not fill it.
        /// </summary>
        public static CookieContainer cookies = new CookieContainer();

        /// <summary>
        /// The body is empty; calling it is still enough to make sure the static constructor has
        /// run, because the first access to any BLL member triggers it.
        /// </summary>
        public static void Init()
        {
        }
        /// <summary>
        /// Computes a signature over the absolute URL, HostUri plus the relative route, and the
        /// request's property dictionary, then puts it on the shared client's Headers. The header
        /// stays there for every later request until the next call replaces it, so the route and
        /// dictionary passed in must match the request sent right after. Failures are logged and
        /// swallowed; if the signer throws before the remove, the previous header stays in place.
        /// </summary>
        public static void SignRequest(string relativeUrl, Dictionary<string, string> requestParameters)
        {
            try
            {
                var signer = new RequestSignatureValidator(Constants.HttpRequestSigningSecret);
                var requestSignature = signer.GetValidationSignature(HostUri + relativeUrl, requestParameters);
                // Removing first keeps a single signature value in the collection instead of one
                // more per call.
                ServiceClient.Headers.Remove("X-RequestSignature");
                ServiceClient.Headers.Add("X-RequestSignature", requestSignature);
            }
            catch (Exception tx)
            {
                Logger.LogException(tx);
            }
        }

        /// <summary>
        /// Each signed method follows the same order: build the DTO, sign with the URL helper for
        /// the verb about to be used (ToGetUrl for GetAsync, ToPostUrl for PostAsync and so on),
        /// then send. Signing with another verb's URL would sign a different route from the one
        /// called.
        /// </summary>
        public static async Task<ClientVersionCheckResponse> CheckNewVersion()
        {
            var request = new ClientVersionCheckRequest();
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// This will query the database to add or remove the provided docotor to the user's favourite list.
        /// Return value will be 0 for "removed from favourite" and 1 for "added to favourite"
        /// </summary>
        /// <param name="userId">Id of the user using the app. This is not used anymore to populate the list since we will be relying on the user's session when querying the service.</param>
        /// <param name="docId">The Id of the doctor to mark as favourite or remove from favournite</param>
        /// <param name="removeFromFav">If this boolean parameter is TRUE, then the doctor's Id will be removed from the user's favourite list. If it is FALSE, then it will be added to the user's favourite list.</param>
        public static async Task<InsertFavouriteDoctorResponse> AddToFavourite(int userId, int docId, bool removeFromFav)
        {
            var request = new InsertFavouriteDoctorRequest() { DocId = docId, Remove = removeFromFav };
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        /// <summary>
        /// This will query the database and return back the list of favourite doctors tied to the provided user.
        /// </summary>
        /// <param name="userId">The Id of the user using the app. This is not used anymore to populate the list since we will be relying on the user's session when querying the service.</param>
        public static async Task<GetUserFavouriteDoctorsResponse> GetFavouriteDoctors(int userId)
        {
            var request = new GetUserFavouriteDoctorsRequest();
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Get the User Profile related to the user with an Id of userId
        /// </summary>
        /// <param name="userId">!!! IMPORTANT: This parameter will no longer be sent from within the app. Please rely on the user session to determine which user to load for.</param>
        /// <param name="TokensBalanceOnly"></param>
        public static async Task<GetUserProfileResponse> GetUserProfile(int userId, bool TokensBalanceOnly = false)
        {
            var request = new GetUserProfileRequest() { TokensBalanceOnly = TokensBalanceOnly };
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Call this method to update the currently authenticated user's profile with the given information.
        /// </summary>
        /// <param name="profileDto">The Dto object should update the following field as a minimum:
        /// UserId: This should be the user's Id that can be found in the user's profile object.
        /// DisplayName: The user's verified official full name that needs to match their id for on boarding process.
        /// LocationCountryId: The Id of the country of residency of the user. For existing users, you can send the existing one they already have in their profile, but for new users who are updating their profiles you must send in the Id of the country the user selected.</param>
        public static async Task<UpdateUserProfileResponse> UpdateUserProfile(UserProfileDto profileDto)
        {
            // Parameters refers to the caller's DTO, which has to be a class for the property
            // assignments below to compile, so the caller's object also ends up with an empty
            // UserName and an Id of 0.
            var request = new UpdateUserProfileRequest
            {
                Parameters = profileDto
            };

            // Blanked before signing so that the signature covers the values actually sent.
            request.Parameters.UserName = "";
            request.Parameters.Id = 0;

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<bool> isCurrentUserAuthenticated()
        {
            return false;
        }



        /// <summary>
        /// All the Login* helpers end up here. RememberMe is forced to true whatever the caller
        /// set. If PostAsync throws, the exception propagates and neither the token nor the cookies
        /// are stored. Otherwise a non-blank bearer token is saved under jwtToken, and with or
        /// without a token the cookies now in the container are saved for the request filter.
        /// </summary>
        public static async Task<AuthenticateResponse> Login(Authenticate request)
        {

            request.RememberMe = true;

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            var response = await ServiceClient.PostAsync(request);
            try
            {
                if (response != null && !string.IsNullOrWhiteSpace(response.BearerToken))
                {
                    var jwt = response.BearerToken;
                    AppPreferencesHelper.Put("jwtToken", jwt);
                }
            }
            catch (Exception tx)
            {
                Logger.LogException(tx);
            }
            SaveSessionCookie();
            return response;
        }

        /// <summary>
        /// Joins every cookie the container holds for HostUri into one string, each written as
        /// name=value followed by a semicolon; cookies sid=abc and lang=en give sid=abc;lang=en;.
        /// An empty container stores an empty string. The stored string is what the request filter
        /// sends as Cookie on later requests.
        /// </summary>
        private static void SaveSessionCookie()
        {
            try
            {
                string cookiesValue = string.Empty;
                var responseCookies = cookies.GetCookies(new Uri(BLL.HostUri));
                if (responseCookies != null)
                {
                    foreach (Cookie cookie in responseCookies)
                    {
                        cookiesValue += $"{cookie.Name}={cookie.Value};";
                    }
                    AppPreferencesHelper.Put("CookiesValue", cookiesValue);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Sends Authenticate with provider logout. Unlike Login, it leaves the stored jwtToken and
        /// CookiesValue as they are.
        /// </summary>
        public static async Task<AuthenticateResponse> Logout()
        {
            var request = new Authenticate { provider = "logout" };
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        /// <summary>
        /// Builds the Register DTO from the arguments with AutoLogin false. Unlike Login and
        /// NewSignupRegistration, it stores no token and saves no cookies.
        /// </summary>
        public static async Task<RegisterResponse> Register(string firstName, string lastName, string displayName, string userName,
            string email, string password)
        {
            var request = new Register
            {
                FirstName = firstName,
                LastName = lastName,
                UserName = userName,
                DisplayName = displayName,
                Email = email,
                Password = password,
                AutoLogin = false
            };
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        /// <summary>
        /// Get all active product categories. Show only the top level categories (ParentCategoryId = 0) on the home screen, but then show sub categories (ParentCategoryId = parent category Id) based on user's selected category.
        /// </summary>
        public static async Task<MedicalCategoryListingResponse> GetMedicalCategories()
        {
            var request = new MedicalCategoryListing();

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Get all active product categories. Show only the top level categories (ParentCategoryId = 0) on the home screen, but then show sub categories (ParentCategoryId = parent category Id) based on user's selected category.
        /// </summary>
        /// <param name="countryId">The ID of the country to use for filtering the results.</param>
        public static async Task<MedicalCategoryListingResponse> GetMedicalCategories(int countryId)
        {
            // Same as the parameterless overload except for RequestedCountryId, which is part of
            // both the signed dictionary and the query.
            var request = new MedicalCategoryListing { RequestedCountryId = countryId };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Gets a list of countries that have active doctors in them.
        /// </summary>
        public static async Task<DoctorBrowserCountriesResponse> GetDoctorBrowserCountries()
        {
            var request = new DoctorBrowserCountriesRequest();

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }


        /// <summary>
        /// Signs in to the admin dashboard with the stored UserName and UserPassword and returns
        /// the first name/value pair of each Set-Cookie header. The dictionary comes back empty
        /// when either stored value is missing or empty, or when no Set-Cookie header arrives.
        /// </summary>
        public static async Task<Dictionary<string, string>> GetDoctorLoginAuthCookies()
        {
            IEnumerable<string> recievedCookies = null;
            var finalCookies = new Dictionary<string, string>();

            var userName = AppPreferencesHelper.Get("UserName");
            var password = AppPreferencesHelper.Get("UserPassword");
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                return finalCookies;
            }

            var request = new Authenticate()
            {
                UserName = userName,
                Password = password,
                RememberMe = true
            };

            // A new client pointed at the dashboard is used instead of ServiceClient, so none of
            // the filter headers, no X-RequestSignature and not the shared cookie container apply
            // to this call. DoctorAdminLoginUri is absolute, so the post goes to it as given.
            await new JsonHttpClient(DoctorAdminDashboardUri)
            {
                ResponseFilter = res =>
                {
                    if ((res != null) && (res.Headers != null))
                    {
                        recievedCookies = res.Headers.GetValues("set-cookie");
                    }
                }
            }.PostAsync<AuthenticateResponse>(DoctorAdminLoginUri, request);

            // recievedCookies stays null if the filter never assigned it, and the ?? false treats
            // that case as having no cookies.
            if (recievedCookies?.Any() ?? false)
            {
                try
                {
                    foreach (var cookieTxt in recievedCookies)
                    {
                        // Parses one header: split on semicolons, keep the parts that contain an
                        // equals sign, trim each and split it on equals, and use the first piece
                        // as the key and the last piece as the value. For sid=abc; path=/;
                        // HttpOnly this gives sid to abc and path to /, drops HttpOnly, and keeps
                        // the first entry, sid=abc.
                        var cookieParts = cookieTxt.Split(';').Where(i => i.Contains("=")).Select(i => i.Trim().Split('=')).ToDictionary(i => i.First(), i => i.Last());
                        if (cookieParts != null && cookieParts.Any())
                        {
                            var cookie = cookieParts.FirstOrDefault();
                            // Add throws when a cookie name is already taken, and ToDictionary
                            // throws when one header repeats an attribute. Either error is logged
                            // by the catch below, which ends the loop and returns the pairs
                            // gathered so far.
                            finalCookies.Add(cookie.Key, cookie.Value);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            }

            return finalCookies;
        }

        public static async Task<ZaldazoAnyTimeServiceResponse> GetZaldazoAnyTimeServiceStatus()
        {
            var req = new ZaldazoAnyTimeServiceRequest();
            SignRequest(req.ToGetUrl(), req.ToStringDictionary());
            var res = await ServiceClient.GetAsync(req);
            return res;
        }
        /// <summary>
        /// Unsigned: there is no SignRequest call, so the request carries whatever
        /// X-RequestSignature an earlier signed call left on the shared client. The country always
        /// comes from the stored CurrentTenantCountryId.
        /// </summary>
        public static async Task<InsuranceProviderResponse> GetInsuranceProvider()
        {
            var tenantCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
            var res = await ServiceClient.GetAsync(new InsuranceProviderListRequest
            {
                CountryId = tenantCountryId
            });
            return res;
        }
        /// <summary>
        /// Unsigned. The organization and insurance filter are read from preferences on every call,
        /// while the country is whatever the caller passes, null included.
        /// </summary>
        public static async Task<SectionsDataResponse> GetBrowserData(int? requestedCountryId)
        {
            // The stored values are longs narrowed to int.
            var organizationId = (int)AppPreferencesHelper.GetLong("OrganizationId");
            var insuranceFilterId = (int)AppPreferencesHelper.GetLong("InsuranceProviderId");

            BrowserData request = new BrowserData()
            {
                RequestedCountryId = requestedCountryId,
                OrganizationId = organizationId,
                InsuranceFilterId = insuranceFilterId
            };

            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        public static async Task<SectionsDataResponse> GetBrowserDataV2(int? requestedCountryId)
        {
            // Takes the same inputs as GetBrowserData, sent as the BrowserDataV2 request type.
            var organizationId = (int)AppPreferencesHelper.GetLong("OrganizationId");
            var insuranceFilterId = (int)AppPreferencesHelper.GetLong("InsuranceProviderId");

            BrowserDataV2 request = new BrowserDataV2()
            {
                RequestedCountryId = requestedCountryId,
                OrganizationId = organizationId,
                InsuranceFilterId = insuranceFilterId
            };

            var response = await ServiceClient.GetAsync(request);
            return response;
        }
        /// <summary>
        /// Returns consultation data based on the provided information regarding a search request
        /// </summary>
        public static async Task<SectionsDataResponse> GetSearchResults(BrowserSearchData request)
        {
            // The caller's RequestedCountryId, OrganizationId and InsuranceFilterId are always
            // overwritten from preferences, so only the search fields the caller filled in
            // survive; the request is sent unsigned.
            int organizationId = (int)AppPreferencesHelper.GetLong("OrganizationId");
            request.RequestedCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
            request.OrganizationId = organizationId;
            request.InsuranceFilterId = (int)AppPreferencesHelper.GetLong("InsuranceProviderId");

            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Returns consultation data based on the provided information regarding an advanced search request
        /// </summary>
        public static async Task<SectionsDataResponse> GetAdvancedSearchResults(BrowserAdvancedSearchData request)
        {
            // The country and organization are overwritten from preferences, but insurance filters
            // set by the caller are kept.
            request.RequestedCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
            request.OrganizationId = (int)AppPreferencesHelper.GetLong("OrganizationId");

            //use the insurance filters on the search result screen ad advance search filters screen.
            if (request.InsuranceFilterIds == null || request.InsuranceFilterIds.Length == 0)
            {
                // new int[1] holds a single 0, so a missing or empty filter list is sent as the
                // one id 0.
                request.InsuranceFilterIds = new int[1];
            }

            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Gets the National IDs type and Relationlship list
        /// </summary>
        public static async Task<DoctorBrowserAdvanceSearchLookupsResponse> GetLookups(DoctorBrowserAdvanceSearchLookups request)
        {
            // Passes the caller's request through unchanged and unsigned.
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Returns consultation data based on the provided information regarding sections and data to be requested for each section.
        /// This API has a similar purpose as the GetBrowserData API, however, this one actually has more flexibility because you can explicitely specify the sections you need the data for, so you won't be receiving the full consultation data response that GetBrowserData does in this case.
        /// </summary>
        public static async Task<SectionsDataResponse> GetDynamicRenderData(BrowserDataRender request)
        {
            // The organization and insurance filter always come from preferences. The country is
            // filled from CurrentTenantCountryId only when the caller left it null or 0, so an
            // explicit country such as 5 is sent unchanged.
            var organizationId = (int)AppPreferencesHelper.GetLong("OrganizationId");
            var insuranceFilterId = (int)AppPreferencesHelper.GetLong("InsuranceProviderId");

            request.OrganizationId = organizationId;
            request.InsuranceFilterId = insuranceFilterId;

            if (!request.RequestedCountryId.HasValue || request.RequestedCountryId == 0)
            {
                request.RequestedCountryId = AppPreferencesHelper.GetInt("CurrentTenantCountryId");
            }

            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Returns consultation data based on the provided information regarding sections and data to be requested for each section.
        /// This API has a similar purpose as the GetBrowserData API, however, this one actually has more flexibility because you can explicitely specify the sections you need the data for, so you won't be receiving the full consultation data response that GetBrowserData does in this case.
        /// This endpoint should be used post-login.
        /// </summary>
        public static async Task<SectionsDataResponse> GetDynamicRenderDataV2(BrowserDataRenderV2 request)
        {
            // Unlike GetDynamicRenderData, this leaves the country exactly as the caller set it;
            // only the organization and insurance filter are filled in.
            request.OrganizationId = (int)AppPreferencesHelper.GetLong("OrganizationId");
            request.InsuranceFilterId = (int)AppPreferencesHelper.GetLong("InsuranceProviderId");

            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Sends an empty BrowserSearchRelatedData request, unsigned.
        /// </summary>
        public static async Task<BrowserSearchResponse> GetUserSearchRelatedData()
        {
            var request = new BrowserSearchRelatedData();

            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Returns paginated data for all the consultations of a given user based on their user Id.
        /// </summary>
        public static async Task<SectionsDataResponse> GetPatientAllConsultationsData(ConsultationData request)
        {
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Gets paginated list of consultationBundles for a customer if they are signed in, or a provided customer Id if not.
        /// This was modified to do eligilbity check for user and and only return unlocked ones .
        /// </summary>
        public static async Task<SectionsDataResponse> GetBundleConsultations(BundleConsultationData request)
        {
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Gets paginated list of UsecasesList for a customer if they are signed in.
        /// </summary>
        public static async Task<SectionItemsDataResponse> GetUsecasesDataForDoctor(UsecasesData request)
        {
            // The explicit type argument names SectionItemsDataResponse as the result type instead
            // of inferring it from the request.
            var response = await ServiceClient.GetAsync<SectionItemsDataResponse>(request);
            return response;
        }

        /// <summary>
        /// Used to update Usecases data object & activation status of Usecases data for a given Usecases Id based on the Consultation Data & Activation status provided
        /// </summary>
        public static async Task<UpdateUsecasesDataResponse> UpdateUsecasesDataForDoctor(UpdateUsecasesData request)
        {
            // Sent with PUT and unsigned; the two methods below POST their requests, also
            // unsigned.
            var response = await ServiceClient.PutAsync(request);
            return response;
        }

        /// <summary>
        /// Used to Associate predfined Use cases with Doctor Profile
        /// </summary>
        public static async Task<UpdateUsecasesDataResponse> AssociateUsecasesToDoctorProfile(AssociateUsecasesData request)
        {
            var response = await ServiceClient.PostAsync(request);
            return response;
        }
        /// <summary>
        /// Used to Add New Usecase Object for Doctor
        /// </summary>
        public static async Task<UpdateUsecasesDataResponse> AddNewUsecaseDataForDoctor(CreateUsecaseData request)
        {
            var response = await ServiceClient.PostAsync(request);
            return response;
        }
        public static async Task<RegisterDoctorResponse> RegisterDoctor(RegisterDoctor model)
        {
            // The caller builds the DTO here, unlike the other registration methods; it is signed
            // and posted as given.
            SignRequest(model.ToPostUrl(), model.ToStringDictionary());
            var response = await ServiceClient.PostAsync(model);
            return response;
        }

        /// <param name="parentSpecialtyId">The Id of the parent specialty whose childs need to be returned. If this is set to 0 then only return the top level specialties.</param>
        public static async Task<MedicalSpecialtyListingResponse> GetMedicalSpecialties(int parentSpecialtyId = 0)
        {
            var request = new MedicalSpecialtyListing
            {
                ParentSpecialtyId = parentSpecialtyId
            };
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Finds sessions by doctor id and status. The finder is sent with POST, so the signature
        /// uses ToPostUrl.
        /// </summary>
        public static async Task<ConsultationSessionsResponse> GetDoctorSessions(string SubscriberDocId, string status)
        {
            var request = new ConsultationSessionFinder()
            {
                SubscriberDocId = SubscriberDocId,
                Status = status
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<ConsultationSessionsResponse> GetConsultaitonSessions(ConsultationSessionFinder request)
        {
            // Takes a finder the caller filled in, so any mix of doctor, customer and status
            // filters can be sent.
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        /// <summary>
        /// Will send a push notification to the provided user with the entity Type specified, and entity ID added to the notification body
        /// </summary>
        public static async Task<SendNotificationResponse> Notify(string receiverId, string msg, string entityType = null, string entityID = null)
        {
            // Forwards msg as both the push text and the stored text, with both the push and the
            // storage flags on.
            return await Notify(receiverId, true, msg, true, msg, entityType, entityID);
        }

        /// <summary>
        /// Will send a push notification to the provided user with the entity Type specified, and entity ID added to the notification body
        /// </summary>
        public static async Task<SendNotificationResponse> Notify(string receiverId, string pushMsg, string dbMsg, string entityType = null, string entityID = null)
        {
            // Both flags are on, but the push text and the stored text can differ.
            return await Notify(receiverId, true, pushMsg, true, dbMsg, entityType, entityID);
        }

        /// <summary>
        /// Will send a push notification to the provided user with the entity Type specified, and entity ID added to the notification body
        /// </summary>
        public static async Task<SendNotificationResponse> Notify(string receiverId, bool sendPush, string pushMsg, bool storeInDB, string dbMsg, string entityType = null, string entityID = null)
        {

            // Convert.ToInt32 turns "42" into 42 and a null string into 0. It throws
            // FormatException for non-numeric text and OverflowException outside the int range,
            // before anything is signed or sent.
            var recieverIdInt = Convert.ToInt32(receiverId); //string to int conversion
            var notification = new SendNotificationRequest()
            {
                ReceiverId = recieverIdInt,
                SendPush = sendPush,
                PushMsg = pushMsg,
                StoreInDB = storeInDB,
                DbMsg = dbMsg,
                EntityType = entityType,
                EntityId = entityID
            };

            // The entity type and id stay null when the caller leaves them out, and they are
            // signed as such.
            SignRequest(notification.ToPostUrl(), notification.ToStringDictionary());
            var response = await ServiceClient.PostAsync(notification);
            return response;
        }

        /// <summary>
        /// The optional fields default to null or an empty string, so a call with only id, state
        /// and percentage sends an empty Rating and Review and a null DidRate and RejectionReason.
        /// The request is signed with ToPutUrl to match PutAsync.
        /// </summary>
        public static async Task<ConsultationSessionUpdateResponse> UpdateConsultationState(int id, string lastState, int completionPercentage,
            bool? didRate = null, string rating = "", string review = "", string rejectionReason = null)
        {
            var request = new ConsultationSessionUpdate
            {
                Id = id,
                LastState = lastState,
                CompletionPercentage = completionPercentage,
                DidRate = didRate,
                Rating = rating,
                Review = review,
                RejectionReason = rejectionReason
            };

            SignRequest(request.ToPutUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PutAsync(request);
            return response;
        }

        public static async Task<ConsultationSessionStateResponse> GetConsultationLastState(int id)
        {
            var request = new ConsultationSessionState()
            {
                Id = id
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        public static async Task<AvailabilityStatusTypesResponse> GetAvailabilityStatusTypes(int id)
        {
            var request = new AvailabilityStatusTypesRequest();

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        public static async Task<UpdateOrInsertProfileSectionItemResponse> UpdateOrInsertProfileSectionItem(DoctorProfileSectionTypesDTO section, EditModeDto mode, int docId, int? itemId, string value, string additionalValue = "", int originatorUserId = 0)
        {
            var request = new UpdateOrInsertProfileSectionItem()
            {
                Mode = mode,
                ItemId = itemId,
                ItemValue = value,
                ItemAdditionalValue = additionalValue,
                Section = section,
                OriginatorUserId = originatorUserId
            };

            // For every other section DocId stays at its default, so docId reaches the service
            // only for attachments.
            if (request.Section == DoctorProfileSectionTypesDTO.Attachments)
            {
                //in this case we want to provide the doc id to do the insertion to.
                request.DocId = docId;
            }

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<DeleteProfileSectionItemResponse> DeleteProfileSectionItem(DoctorProfileSectionTypesDTO section, int docId, int itemId)
        {
            var request = new DeleteProfileSectionItem()
            {
                Section = section,
                ItemId = itemId
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<SubmitFeedbackResponse> SubmitFeedback(SubmitFeedbackRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        /// <summary>
        /// This is used to register a customer profile
        /// </summary>
        public static async Task<RegisterCustomerResponse> RegisterCustomer(string userName, string userEmail, string userPassword,
  string userDisplayName, string firstName, string lastName, string gender, DateTime birthDate, string deviceToken, string mobileNumber, int locationCountryId)
        {
            // Each argument is copied into the DTO field of the same meaning; Birthdate is
            // serialized as ISO 8601 UTC, following the JsConfig settings made in the static
            // constructor.
            var request = new RegisterCustomer()
            {
                Email = userEmail,
                Password = userPassword,
                UserName = userName,
                DisplayName = userDisplayName,
                FirstName = firstName,
                LastName = lastName,
                Gender = gender,
                Birthdate = birthDate,
                DeviceToken = deviceToken,
                MobileNumber = mobileNumber,
                LocationCountryId = locationCountryId
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }
        /// <summary>
        /// The doctor id and session type are turned into decimal strings before signing, so doctor
        /// 17 with type 2 is sent as "17" and "2".
        /// </summary>
        public static async Task<ConsultationSessionResponse> CreateNewConsultationSesison(string SubscriberCustomerId,
            int SubscriberDocId, int SessionType)
        {
            var request = new ConsultationSession()
            {
                SubscriberCustomerId = SubscriberCustomerId,
                SubscriberDocId = SubscriberDocId.ToString(),
                SessionType = SessionType.ToString(),
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }


        public static async Task<ConsultationSessionsResponse> GetCustomerSessions(int SubscriberCustomerId, string status)
        {
            // The customer id is sent as its decimal string, matching the string field that
            // GetDoctorSessions fills for doctors.
            var request = new ConsultationSessionFinder()
            {
                SubscriberCustomerId = SubscriberCustomerId.ToString(),
                Status = status
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        /// <param name="CategoryId">Optional param to filter doctors based on some category.</param>
        /// <param name="countryId">Optional param to filter doctors based on a country zo which they belong. Use Constants.ZaldazoCountryIdDefaultValue (-1) to list all
        /// doctors regardless of the country they belong to. Currently, the only time the admin chooses this option is to populate the "most popular doctors", 
        /// since popular doctors are not restricted to a given country and should be populated globally.</param>
        public static async Task<DoctorsListingsResponse> GetDoctorsListings(int CategoryId = 0, int countryId = 0)
        {
            // A 0 for either argument is sent as 0; the parameter notes give the constant -1 as
            // the value that lists every country.
            var request = new DoctorsListings()
            {
                MedicalCategoryId = CategoryId,
                CountryTenantId = countryId
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        public static async Task<GetUserNotificationResponse> GetUserNotifications(int UserId)
        {
            var request = new GetUserNotificationRequest { ReceiverId = UserId };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        public static async Task<UpdateUserNotificationStatusResponse> UpdateUserNotificationStatus(int receiverId, bool read)
        {
            // The bool becomes the sbyte flag the request expects: true sends 1 and false sends 0.
            sbyte readValue = read ? (sbyte)1 : (sbyte)0;
            var request = new UpdateUserNotificationStatusRequest()
            {
                Read = readValue
            };

            SignRequest(request.ToPutUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PutAsync(request);
            return response;
        }

        public static async Task<DoctorProfileResponse> LoadDoctorProfile(int docId)
        {
            var request = new DoctorProfile()
            {
                Id = docId
            };
            // Signed with ToGetUrl and sent with GET, with the doctor id as the only set field.
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        public static async Task<CallMeBackRequestResponse> InsertNewCallBackRequest(CallMeBackRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<AccountRegisterationInitResponse> InitAccountRegisteration(AccountRegisterationInitRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<RegisterationPinCodeVerificationResponse> VerifyRegisterationPinCode(RegisterationPinCodeVerification request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<DefaultCountryResponse> GetDefaultCountry(DefaultCountryRequest request)
        {
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Cancels by request id and task sid together; PrePaidInstantConsultCancelCallbackRequest
        /// below does the same for prepaid requests and returns the same response type.
        /// </summary>
        public static async Task<CancelCallMeBackResponse> CancelCallbackRequest(int requestId, string taskSid)
        {
            var request = new CancelCallMeBackRequest()
            {
                RequestId = requestId,
                TaskSid = taskSid
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<SignalClientCallBackRequestTimeOutResponse> SignalCallBackRequestTimeOut(int requestId, string taskSid)
        {
            var request = new SignalClientCallBackRequestTimeOut()
            {
                RequestId = requestId,
                TaskSid = taskSid
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        /// <summary>
        /// A null or empty userName and a userId of 0 both count as not given and are replaced by
        /// the stored UserName and UserId before the request is built.
        /// </summary>
        public static async Task<WorkerPendingReservationResponse> GetWorkerPendingReservation(string userName = null, int userId = 0)
        {
            if (string.IsNullOrEmpty(userName))
            {
                userName = AppPreferencesHelper.Get("UserName");
            }

            if (userId == 0)
            {
                userId = AppPreferencesHelper.GetInt("UserId");
            }

            var request = new WorkerPendingReservation { UserName = userName, UserId = userId };
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// userAuthId is sent as the request's UserId; unlike the other worker calls, nothing here
        /// falls back to stored preferences.
        /// </summary>
        public static async Task<WorkerReservationReplyResponse> UpdateWorkerReservationStatus(string reservationSid, string taskSid, int userAuthId, ReservationStatus reservationStatus)
        {
            var request = new WorkerReservationReply()
            {
                UserId = userAuthId,
                ReservationSid = reservationSid,
                TaskSid = taskSid,
                ReservationStatus = reservationStatus
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        /// <summary>
        /// rejectPendingReservationsIfAny defaults to false, so pending reservations are flagged
        /// for rejection only when the caller asks for it.
        /// </summary>
        public static async Task<WorkerActivityUpdateResponse> UpdateWorkerActivityStatus(ActivityStatus activityStatus, bool rejectPendingReservationsIfAny = false, string userName = null, int userId = 0)
        {
            if (string.IsNullOrEmpty(userName))
            {
                userName = AppPreferencesHelper.Get("UserName");
            }

            if (userId == 0)
            {
                userId = AppPreferencesHelper.GetInt("UserId");
            }

            var request = new WorkerActivityUpdate()
            {
                ActivityStatus = activityStatus,
                RejectPendingReservationsIfAny = rejectPendingReservationsIfAny //When going offline / availabe, it should be Ok for the user's old pending reservations to be rejected. 
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        /// <summary>
        /// Uses the same stored-name and id fallback as GetWorkerPendingReservation.
        /// </summary>
        public static async Task<WorkerActivityStatusResponse> GetWorkerActivityStatus(string userName = null, int userId = 0)
        {
            if (string.IsNullOrEmpty(userName))
            {
                userName = AppPreferencesHelper.Get("UserName");
            }

            if (userId == 0)
            {
                userId = AppPreferencesHelper.GetInt("UserId");
            }

            var request = new WorkerActivityStatus { UserName = userName, UserId = userId };
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// The Twilio client token of the signed-in contact-centre user.
        /// </summary>
        public static async Task<CapabilityTokenResponse> GetTwilioCapabilityToken()
        {
            // Takes no arguments: the user name and id are read from stored preferences on each
            // call.
            var request = new CapabilityToken
            {
                UserName = AppPreferencesHelper.Get("UserName"),
                UserId = AppPreferencesHelper.GetInt("UserId")
            };
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Who the contact centre assigned to the task of an incoming call.
        /// </summary>
        public static async Task<TaskAssignedWorkerResponse> GetTaskAssignedWorkerInfo(string taskSid)
        {
            var request = new TaskAssignedWorkerRequest { TaskSid = taskSid };
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        public static async Task<CCOperationalStatusResponse> isContactCenterOperational()
        {
            var request = new CCOperationalStatusRequest();
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// Looks up a call by its sid; the sid is the only field set, so it alone makes up the
        /// signed dictionary.
        /// </summary>
        public static async Task<CallInfoResponse> GetVoIPCallInfo(string callSid)
        {
            var request = new CallInfoRequest()
            {
                CallSid = callSid
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        public static async Task<VideoCallResponse> NewVideoCallRequest(VideoCallRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<VoiceCallResponse> NewVoiceCallRequest(VoiceCallRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<PasswordResetResponse> ResetPassword(PasswordResetRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }
        /// <summary>
        /// The two ResetPassword overloads are chosen by request type. Only this one saves cookies
        /// afterwards, so any cookies the reset response left in the container are sent on later
        /// requests.
        /// </summary>
        public static async Task<PasswordResetResponse> ResetPassword(ResetPasswordRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            SaveSessionCookie();
            return response;
        }

        public static async Task<UpdateCustomerMobileNumberForEarnResponse> AddMobileNumberForEarn(UpdateCustomerMobileNumberForEarnRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<QitafPointsSubscriberMobileNumberResponse> GetQitafPointsSubscriberMobileNumber(QitafPointsSubscriberMobileNumberRequest request)
        {
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        /// <summary>
        /// DoctorConfirmedReRequest is passed through as given alongside the consultation id.
        /// </summary>
        public static async Task<RequestLegalPatienInfoResponse> RequestPatientLegalInfoRequest(int consultationId, bool DoctorConfirmedReRequest)
        {
            var request = new RequestLegalPatienInfoRequest()
            {
                ConsultationId = consultationId,
                DoctorConfirmedReRequest = DoctorConfirmedReRequest
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<RejectLegalPatienInfoResponse> RejectPatientLegalInfoRequest(int consultationId)
        {
            var request = new RejectLegalPatienInfoRequest()
            {
                ConsultationId = consultationId
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<VoiceCallOpenTokResponse> NewVoiceCallOpenTokRequest(VoiceCallOpenTokRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }


        public static async Task<AccountDeletionResponse> DeleteUserAccount()
        {
            // The account to delete is identified by the stored UserId and UserName, with
            // UserApiKey sent empty.
            var request = new AccountDeletionRequest()
            {
                UserId = AppPreferencesHelper.GetInt("UserId"),
                Username = AppPreferencesHelper.Get("UserName"),
                UserApiKey = string.Empty
            };

            // The DELETE verb is paired with ToDeleteUrl for signing, like the GET, POST and PUT
            // pairs elsewhere.
            SignRequest(request.ToDeleteUrl(), request.ToStringDictionary());
            var response = await ServiceClient.DeleteAsync(request);
            return response;
        }

        public static async Task<PrepaidInstantConsultRequestResponse> InsertNewPrePaidInstantConsultRequest(PrepaidInstantConsultRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<CancelCallMeBackResponse> PrePaidInstantConsultCancelCallbackRequest(int requestId, string taskSid)
        {
            var request = new PrePaidInstantConsultCancelRequest()
            {
                RequestId = requestId,
                TaskSid = taskSid
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        public static async Task<PrePaidInstantConsultTimedoutResponse> PrePaidInstantConsultSignalRequestTimeout(int requestId, string taskSid)
        {
            var request = new PrePaidInstantConsultTimedout()
            {
                RequestId = requestId,
                TaskSid = taskSid
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);
            return response;
        }

        #region New signup web login registration

        /// <summary>
        /// Builds the public web profile link of the given doctor.
        /// </summary>
        public static string GetDoctorsProfileDeepLink(string doctorsUsername)
        {
            // Joins ZaldazoWebSiteHostUriOld, "/doctors/" and the username without escaping, so
            // the username jdoe ends the link with /doctors/jdoe.
            return BLL.ZaldazoWebSiteHostUriOld + "/doctors/" + doctorsUsername;
        }

        public static async Task<GetSlugWebUrlResponse> GetSlugWebUrlAsync(GetSlugWebUrlRequest request)
        {
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }
        
        /// <summary>
        /// Handles the token the same way as Login, but here the token sits under response.Result;
        /// a null response or Result just skips storing it. Cookies are saved whenever the post
        /// does not throw.
        /// </summary>
        public static async Task<AccountRegisterationResponse> NewSignupRegistration(AccountRegisterationRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);

            if (response != null && response.Result != null && !string.IsNullOrWhiteSpace(response.Result.BearerToken))
            {
                var jwt = response.Result.BearerToken;
                AppPreferencesHelper.Put("jwtToken", jwt);
            }

            SaveSessionCookie();
            return response;
        }

        public static async Task<SendVerificationCodeResponse> SendVerificationCode(SendVerificationCodeRequest request)
        {

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            var response = await ServiceClient.PostAsync(request);

            return response;
        }

        public static async Task<AuthenticateResponse> LoginWithUserNameAndPassword(string userName, string password)
        {
            // Builds a credentials-provider Authenticate and goes through Login, which stores the
            // token and cookies.
            var authenticate = new Authenticate()
            {
                provider = "credentials",
                UserName = userName,
                Password = password,
                RememberMe = true
            };
            return await Login(authenticate);
        }

        public static async Task<AuthenticateResponse> LoginWithPassword(string mobileNumber, string password)
        {
            // Sign-in by mobile number and password: the number goes in Meta, with empty requestId
            // and authCode entries.
            var authenticate = new Authenticate()
            {
                Password = password,
                provider = "credentials",
                RememberMe = true,
                Meta = new Dictionary<string, string>
                {
                    {"mobileNumber", mobileNumber},
                    {"requestId", string.Empty},
                    {"authCode", string.Empty}
                }
            };
            return await Login(authenticate);
        }

        public static async Task<AuthenticateResponse> LoginWithOTP(string mobileNumber, string requestId, string otp)
        {
            // Sign-in by one-time code: the password is empty, and the mobile number, requestId
            // and code go in Meta.
            var authenticate = new Authenticate()
            {
                Password = string.Empty,
                provider = "credentials",
                RememberMe = true,
                Meta = new Dictionary<string, string>
                {
                    {"mobileNumber", mobileNumber},
                    {"requestId", requestId},
                    {"authCode", otp}
                }
            };
            return await Login(authenticate);
        }

        public static async Task<RefreshUserMetaResponse> RefreshUserMeta()
        {
            // Sends an empty signed GET and returns the response as it is.
            var request = new RefreshUserMetaRequest();

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            var response = await ServiceClient.GetAsync(request);
            return response;
        }

        public static async Task<AuthenticateResponse> LoginWithoutOTP(string mobileNumber)
        {
            // Sends only the mobile number: the password, requestId and authCode are all empty.
            var authenticate = new Authenticate()
            {
                Password = string.Empty,
                provider = "credentials",
                RememberMe = true,
                Meta = new Dictionary<string, string>
                {
                    {"mobileNumber", mobileNumber},
                    {"requestId", string.Empty},
                    {"authCode", string.Empty}
                }
            };
            return await Login(authenticate);
        }

        /// <summary>
        /// Asks the service to convert the current session into a token and stores the ss-tok
        /// cookie value under tempJwtToken. Any exception, from the call or from the parsing, is
        /// logged and swallowed, so the caller cannot tell whether a token was stored.
        /// </summary>
        public static async Task ConvertSessionToToken()
        {
            try
            {
                // Filled by the response filter below; it stays null when the response has no
                // Set-Cookie header.
                List<string> recievedCookies = null;
                //STEPS
                //1. Call UserAuth post converToken Approach
                //2. Get SS-TOK from resp cookies
                //3. Save It in AppProperties


                //Call User Token Response
                var request = new ConvertSessionToToken()
                {
                    PreserveSession = true
                };

                // The filter is assigned to the shared ServiceClient, replacing any earlier
                // ResponseFilter, and it stays there after this method returns, running on later
                // responses too. TryGetValues avoids an exception when there is no Set-Cookie
                // header.
                ServiceClient.ResponseFilter = res =>
                {
                    if ((res != null) && (res.Headers != null) && res.Headers.TryGetValues("set-cookie", out var setCookieValues))
                    {
                        recievedCookies = setCookieValues.ToList();
                    }
                };

                // The response body is ignored; only the cookies captured by the filter are used.
                await ServiceClient.PostAsync(request);

                if (recievedCookies != null)
                {
                    foreach (var cookieTxt in recievedCookies)
                    {
                        // Uses the same parsing as GetDoctorLoginAuthCookies. The key match is
                        // exact and case-sensitive, so only a cookie named ss-tok in lowercase is
                        // stored, and if several headers carry it the last one wins.
                        var finalCookies = cookieTxt.Split(';').Where(i => i.Contains('=')).Select(i => i.Trim().Split('=')).ToDictionary(i => i.First(), i => i.Last());
                        if (finalCookies?.Any(x => x.Key.Equals("ss-tok")) ?? false)
                        {
                            String jwtToken = finalCookies.FirstOrDefault(x => x.Key.Equals("ss-tok")).Value;
                            AppPreferencesHelper.Put("tempJwtToken", jwtToken);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

        }
        #endregion
    }


}
