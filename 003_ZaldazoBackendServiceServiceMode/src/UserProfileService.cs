/*
 * User profile contracts. A parameterless GET refreshes Meta string pairs, a GET reads a profile
 * by user id with options, and a POST sends a whole UserProfileDto and gets a profile back. Two
 * more request/response pairs, one taking a mobile number for an earn feature and one returning a
 * subscriber mobile number, have no Route attribute, so any path for them is set outside these
 * classes.
 */
using System.Collections.Generic;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;
using Zaldazo.Backend.Service.ServiceModel.Shared;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Requests and Responses
    /// <summary>
    /// Takes no fields, so any user identity for the refresh must come from outside the DTO.
    /// </summary>
    [Route("/UserAccount/RefreshUserMeta", "GET")]
    public class RefreshUserMetaRequest : IReturn<RefreshUserMetaResponse>
    {
    }

    public class RefreshUserMetaResponse : IHasResponseStatus
    {
        public Dictionary<string, string> Meta { get; set; }

        public string ErrorMessage { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }


    [Route("/UserProfile/{UserId}/", "GET")]
    [Route("/UserProfile/", "GET")]
    public class GetUserProfileRequest : IReturn<GetUserProfileResponse>
    {
        /// <summary>
        /// /UserProfile/9/ fills UserId from the path; MaxResults and TokensBalanceOnly come from
        /// the query string and default to 0 and false.
        /// </summary>
        public int UserId { get; set; }
        public int MaxResults { get; set; }
        public bool TokensBalanceOnly { get; set; }
    }
    public class GetUserProfileResponse : IHasResponseStatus
    {
        public UserProfileDto Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/UserProfile/", "POST")]
    public class UpdateUserProfileRequest : IReturn<UpdateUserProfileResponse>
    {
        /// <summary>
        /// The whole profile goes in one nested DTO, not as separate fields.
        /// </summary>
        public UserProfileDto Parameters { get; set; }
    }
    public class UpdateUserProfileResponse : IHasResponseStatus
    {
        public string ErrorMsg { get; set; }

        /// <summary>
        /// Returns a profile DTO beside ErrorMsg, so the caller gets a profile back along with the
        /// outcome.
        /// </summary>
        public UserProfileDto Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    public class UpdateCustomerMobileNumberForEarnRequest : IReturn<UpdateCustomerMobileNumberForEarnResponse>
    {
        public string MobileNumber { get; set; }

        /// <summary>
        /// Defaults to false when omitted.
        /// </summary>
        public bool IsRemoved { get; set; }
    }
    public class UpdateCustomerMobileNumberForEarnResponse : IHasResponseStatus
    {
        public string ErrorMsg { get; set; }

        public bool Result { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }

    public class QitafPointsSubscriberMobileNumberRequest : IReturn<QitafPointsSubscriberMobileNumberResponse>
    {
    }

    /// <summary>
    /// Has a ResponseStatus property but does not implement IHasResponseStatus.
    /// </summary>
    public class QitafPointsSubscriberMobileNumberResponse
    {
        public string MobileNumber { get; set; }

        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion
}
