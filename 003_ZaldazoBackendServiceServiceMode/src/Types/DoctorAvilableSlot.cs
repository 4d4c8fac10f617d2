/*
 * One bookable start time, kept both as text in Date and StartTime and as a DateTime in Value.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;

    public class DoctorAvilableSlot
    {
        public DayOfWeek DayOfWeekId { get; set; }

        public string Date { get; set; }

        public string StartTime { get; set; }

        public string DayOfWeek { get; set; }

        public DateTime Value { get; set; }
    }
}
