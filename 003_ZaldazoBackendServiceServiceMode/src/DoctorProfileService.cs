/*
 * Contract for editing and reading doctor profiles. One POST DTO inserts or updates a single item
 * of a profile section, chosen by Section and Mode, and another deletes an item by section and id;
 * both of their responses start with an empty ResponseStatus. Two GET DTOs fetch a profile by id
 * or username, one of them under an anonymous path, and both return DoctorProfileResponse.
 */
using System;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Types
    #endregion
    #region Requests and Responses
    [Route("/DoctorProfile/", "POST")]
    public class UpdateOrInsertProfileSectionItem : IReturn<UpdateOrInsertProfileSectionItemResponse>
    {
        /// <summary>
        /// Mode selects the kind of edit, and ItemId is nullable so it can be left unset when no
        /// existing item is targeted.
        /// </summary>
        public EditModeDto Mode { get; set; }
        public DoctorProfileSectionTypesDTO Section { get; set; }
        public Int32? ItemId { get; set; }
        public String ItemValue { get; set; }
        public String ItemAdditionalValue { get; set; }
        public Int32 DocId { get; set; }
        public Int32 OriginatorUserId { get; set; }
        /// <summary>
        /// Nullable, so a profile edit can be sent without naming a consultation.
        /// </summary>
        public Int32? ConsultationId { get; set; }
    }
    public class UpdateOrInsertProfileSectionItemResponse : IHasResponseStatus
    {
        /// <summary>
        /// Creates ResponseStatus up front so a handler can fill in its fields without a null check
        /// first.
        /// </summary>
        public UpdateOrInsertProfileSectionItemResponse()
        {
            ResponseStatus = new ResponseStatus();
        }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// Also a POST, but on a different path from the insert/update DTO, so ServiceStack can route
    /// the two bodies to separate handlers.
    /// </summary>
    [Route("/DoctrProfile/", "POST")]
    public class DeleteProfileSectionItem : IReturn<DeleteProfileSectionItemResponse>
    {    
        public DoctorProfileSectionTypesDTO Section { get; set; }
        /// <summary>
        /// Plain Int32, unlike ItemId on the insert DTO, so an omitted id arrives as 0.
        /// </summary>
        public Int32 ItemId{ get; set; }
        public Int32 DocId { get; set; }
    }
    public class DeleteProfileSectionItemResponse : IHasResponseStatus
    {
        public DeleteProfileSectionItemResponse()
        {
            ResponseStatus = new ResponseStatus();
        }
        public ResponseStatus ResponseStatus { get; set; }
    }

    /// <summary>
    /// With /DoctorProfile/12/ the path fills Id; on the bare route Id stays 0 unless passed in the
    /// query string, where Username can also be given.
    /// </summary>
    [Route("/DoctorProfile/{Id}/", "GET")]
    [Route("/DoctorProfile/", "GET")]
    public class DoctorProfile : IReturn<DoctorProfileResponse>
    {
        public Int32 Id { get; set; }
        public String Username { get; set; }

        /// <summary>
        /// Defaults to false when it is left out of the query string.
        /// </summary>
        public bool ForceRenderIfNotVerified { get; set; }
    }

    /// <summary>
    /// Same fields and response type as DoctorProfile but under its own path, letting a handler
    /// treat it apart from DoctorProfile.
    /// </summary>
    [Route("/DoctorProfileAnonymous/{Id}/", "GET")]
    [Route("/DoctorProfileAnonymous/", "GET")]
    public class DoctorProfileAnonymous : IReturn<DoctorProfileResponse>
    {
        public Int32 Id { get; set; }
        public String Username { get; set; }
        public bool ForceRenderIfNotVerified { get; set; }
    }
    public class DoctorProfileResponse : IHasResponseStatus
    {
        public DoctorProfileDto Result{get;set;}
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion
}
