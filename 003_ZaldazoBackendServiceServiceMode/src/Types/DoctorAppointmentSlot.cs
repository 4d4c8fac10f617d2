/*
 * Describes one weekly availability slot of a doctor, keeping times as strings and exposing them
 * as TimeSpan through parsing properties.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;

    public class DoctorAppointmentSlot
    {
        public int Id { get; set; }

        public int DoctorId { get; set; }

        public DayOfWeek DayOfWeekId { get; set; }

        public string UTCDayOfWeek { get; set; }

        public string StartTime { get; set; }

        /// <summary>
        /// Parses StartTime on every read with TimeSpan.Parse, so "09:30" gives 9 hours 30 minutes;
        /// a null value throws ArgumentNullException and a malformed one throws FormatException,
        /// and EndTimeSpan behaves the same way.
        /// </summary>
        public TimeSpan StartTimeSpan => TimeSpan.Parse(this.StartTime);
        
        public string EndTime { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public TimeSpan EndTimeSpan => TimeSpan.Parse(this.EndTime);

        public string DayOfWeek { get; set; }

        public string DoctorFirstName { get; set; }

        public string DoctorLastName { get; set; }

        public bool Selected { get; set; } = false;
    }
}
