/*
 * Carries one appointment as a flat record: the appointment, its customer and doctor, optional
 * wellness program links, session counters, the last consultation state and the next appointment
 * date, plus display names and titles in English and Arabic. All members are plain auto-properties
 * with no logic, so each value is whatever the code filling it supplies.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;

    public class AppointmentDto
    {
        public int Id { get; set; }

        public string AppointmentId { get; set; }

        public int CustomerId { get; set; }

        public int DoctorId { get; set; }

        public int? ProgramId { get; set; }
        /// <summary>
        /// Nullable, unlike Wellness_programs_benefits_trackingId further down, which is a plain
        /// int and reads 0 when not set.
        /// </summary>
        public int? ProgramBenefitTrackingId { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime Created { get; set; }

        public string Status { get; set; }

        public string DoctorFirstName { get; set; }

        public string DoctorFirstName_ar { get; set; }

        public string DoctorLastName_ar { get; set; }

        public string DoctorLastName { get; set; }

        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }

        public string Code { get; set; }

        public string Title_Ar { get; set; }

        public string Title_En { get; set; }

        public int Wellness_programs_benefits_trackingId { get; set; }

        public int SessionsCount { get; set; }

        public int ConsumedSessions { get; set; }

        public int CurrentSessionNumber { get; set; }
        public int? ConsultationId { get; set; }
        public string LastState { get; set; }
        public DateTime? NextAppointmentDate { get; set; }
    }
}
