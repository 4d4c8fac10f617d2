/*
 * Transaction history contract: a GET by user id with optional Meta string pairs, returning a list
 * of history DTOs. The response class sits in the Types region, but it is the request's IReturn
 * type.
 */
using System.Collections.Generic;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Types
    public class TransactionHistoryResponse : IHasResponseStatus
    {
        public List<TransactionHistoryDto> Result { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }
    #endregion

    #region Requests and Responses
    [Route("/Payment/History/", "GET")]
    public class TransactionHistoryRequest : IReturn<TransactionHistoryResponse>
    {
        public int UserId { get; set; }
        /// <summary>
        /// Not initialised, so it is null when the caller sends no Meta.
        /// </summary>
        public Dictionary<string, string> Meta { get; set; }
    }
    #endregion
}
