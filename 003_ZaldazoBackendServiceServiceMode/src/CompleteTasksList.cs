/*
 * Request and result shapes for completing tasks in bulk. The request carries an assignment
 * status, an age and a reason. The result holds completed and uncompleted counts, the matching
 * string lists, and an error list.
 */
using ServiceStack;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/Twilio/CompleteTasksList", "POST")]
    public class CompleteTasksListRequest : IReturn<TaskUpdateResponse>
    {
        public string AssignmentStatus { get; set; }
        public int Age { get; set; }
        public string Reason { get; set; }
    }

    public class CompleteTasksListResponse : IHasResponseStatus
    {
        public int CompletedTasksCount { get; set; }
        public int UnCompletedTasksCount { get; set; }
        public List<string> Errors { get; set; }
        public List<string> CompletedTasks { get; set; }
        public List<string> UnCompletedTasks { get; set; }

        /// <summary>
        /// The constructor creates all three lists up front, so a handler can Add to them straight
        /// away and an empty run still serializes empty lists rather than nulls.
        /// </summary>
        public CompleteTasksListResponse()
        {
            Errors = new List<string>();
            CompletedTasks = new List<string>();
            UnCompletedTasks = new List<string>();
        }
        public ResponseStatus ResponseStatus { get; set; }
    }

}
