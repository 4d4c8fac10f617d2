/*
 * Query contracts for statistics at five scopes: workspace, task queue, a single worker, and all
 * workers combined or detailed. Each one takes an optional time window and a statistics type. None
 * of them carries logic; the handler decides how the window fields combine.
 */
using ServiceStack;
using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    [Route("/TwilioCC/Statistics/Workspace/", "GET")]
    public class CCWorkspaceStatisticsRequest
    {
        /// <summary>
        /// StartDate, EndDate and Minutes are all nullable, so any of them may be left out of the
        /// query string.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public int? Minutes { get; set; }
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// A non-nullable enum, so an omitted value binds as the enum's default member rather than
        /// null.
        /// </summary>
        public TwilioStatisticsType StatisticsType { get; set; }
    }

    [Route("/TwilioCC/Statistics/TaskQueue/", "GET")]
    public class CCTaskQueueStatisticsRequest
    {
        /// <summary>
        /// Extra filter for the task-queue scope only.
        /// </summary>
        public String TenantName_En { get; set; }
        public DateTime? EndDate { get; set; }
        public int? Minutes { get; set; }
        public DateTime? StartDate { get; set; }
        public TwilioStatisticsType StatisticsType { get; set; }
    }

    [Route("/TwilioCC/Statistics/Worker/{UserName}/{UserId}", "GET")]
    public class CCWorkerStatisticsRequest
    {
        /// <summary>
        /// Both UserName and UserId are path segments, so a request must supply both to match this
        /// route.
        /// </summary>
        public String UserName { get; set; }
        public int UserId { get; set; } // 232
        public DateTime? EndDate { get; set; }
        public int? Minutes { get; set; }
        public DateTime? StartDate { get; set; }
        public TwilioStatisticsType StatisticsType { get; set; }
    }

    [Route("/TwilioCC/Statistics/Workers/Combined/", "GET")]
    public class CCWorkersCombinedStatisticsRequest
    {
        public DateTime? EndDate { get; set; }
        public int? Minutes { get; set; }
        public DateTime? StartDate { get; set; }
        public TwilioStatisticsType StatisticsType { get; set; }
    }

    [Route("/TwilioCC/Statistics/Workers/Detailed/", "GET")]
    public class CCWorkersDetailedStatisticsRequest
    {
        public DateTime? EndDate { get; set; }
        public int? Minutes { get; set; }
        public DateTime? StartDate { get; set; }
        public TwilioStatisticsType StatisticsType { get; set; }
    }
}
