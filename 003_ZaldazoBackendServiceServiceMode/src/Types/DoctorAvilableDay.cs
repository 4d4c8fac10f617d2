/*
 * Groups a doctor's bookable slots under one calendar date; Slots has no default and is null until
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class DoctorAvilableDay
    {
        public DayOfWeek DayOfWeekId { get; set; }

        public DateTime Date { get; set; }

        public List<DoctorAvilableSlot> Slots { get; set; }

        public bool Selected { get; set; }
    }
}
