/*
 * Feedback submission contract: a single POST carrying the customer, doctor, originator and
 * consultation ids, a type and subtype, a title and details, plus extra string pairs in Meta.
 */
using System.Collections.Generic;
using ServiceStack;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Request and Responses
    [Route("/Feedback/", "POST")]
    public class SubmitFeedbackRequest : IReturn<SubmitFeedbackResponse>
    {
        public int CustomerId { get; set; }
        public int DocId { get; set; }
        public int OriginatorUserAuthid { get; set; }
        public int ConsultationId { get; set; }
        public string FeedbackType { get; set; }
        public string FeedbackSubtype { get; set; }
        public string Title { get; set; }
        public string Details { get; set; }
        public Dictionary<string, string> Meta { get; set; }

        public SubmitFeedbackRequest()
        {
            // Creating the dictionary here lets code add entries without a null check, and a
            // payload without Meta still yields an empty dictionary when the deserializer builds
            // the object through this constructor.
            Meta = new Dictionary<string, string>();
        }
    }

    public class SubmitFeedbackResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion
}
