/*
 * Favourite-doctors contract: a POST carries a user, a doctor and a Remove flag, and a GET returns
 * that user's favourite doctors as listing DTOs, with MaxResults passed alongside.
 */
using System;
using System.Collections.Generic;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Requests and Responses
    [Route("/Favourites/", "POST")]
    public class InsertFavouriteDoctorRequest : IReturn<InsertFavouriteDoctorResponse>
    {
        public Int32 UserId { get; set; }
        public Int32 DocId { get; set; }        
        /// <summary>
        /// Defaults to false when omitted from the body.
        /// </summary>
        public Boolean Remove { get; set; }
    }

    public class InsertFavouriteDoctorResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    [Route("/Favourites/{UserId}/", "GET")]
    public class GetUserFavouriteDoctorsRequest : IReturn<GetUserFavouriteDoctorsResponse>
    {
        public Int32 UserId { get; set; }
        /// <summary>
        /// Not part of the route, so it comes from the query string and is 0 when absent.
        /// </summary>
        public Int32 MaxResults { get; set; }
    }

    public class GetUserFavouriteDoctorsResponse : IHasResponseStatus
    {
        public List<DoctorListingDto> Results { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion
}
