/*
 * Admin contracts for task and router maintenance. They cover updating one task's assignment
 * status, deleting all tasks or workers, resetting the task router and syncing doctors with
 * workers. Apart from the task update, each request has no fields, so the route alone selects the
 * operation, and each reply carries only ResponseStatus.
 */
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    #region Tasks

    //
    // Update task assignment status
    // 
    [Route("/TwilioCC/Tasks/{TaskSid}", "PUT")]
    public class TaskUpdate : IReturn<TaskUpdateResponse>
    {
        /// <summary>
        /// TaskSid binds from the path. AssignmentStatus and Reason come from the PUT body as free
        /// text that the handler must interpret.
        /// </summary>
        public string TaskSid { get; set; }
        public string AssignmentStatus { get; set; }
        public string Reason { get; set; }
    }

    public class TaskUpdateResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    //
    // Delete all tasks
    // 
    [Route("/TwilioCC/Tasks/All/Delete", "GET")]
    public class DeleteAllTasks : IReturn<DeleteAllTasksResponse>
    {
    }

    /// <summary>
    /// Holds nothing beyond ResponseStatus. The delete, reset and sync requests in this file follow
    /// the same pattern, and the delete and reset ones are reachable with a plain GET.
    /// </summary>
    public class DeleteAllTasksResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion Tasks

    #region Workers and Task Router

    //
    // Delete all workers
    // 
    [Route("/TwilioCC/Workers/All/Delete", "GET")]
    public class DeleteAllWorkers : IReturn<DeleteAllWorkersResponse>
    {
    }

    public class DeleteAllWorkersResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    //
    // Reset task router
    // 
    [Route("/TwilioCC/TaskRouter/Reset/", "GET")]
    public class ResetTaskRouter : IReturn<ResetTaskRouterResponse>
    {
    }

    public class ResetTaskRouterResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    //
    // Sync doctors with workers
    // 
    [Route("/TwilioCC/Router/SyncDoctors/", "POST")]
    public class SyncDoctorsWithWorkers : IReturn<SyncDoctorsWithWorkersResponse>
    {
    }

    /// <summary>
    /// The sync request is the only field-less operation here bound to POST rather than GET.
    /// </summary>
    public class SyncDoctorsWithWorkersResponse : IHasResponseStatus
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    #endregion Workers and Task Router
}
