using System;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// Values follow declaration order; Unknown sits mid-list, so it is not the default. Add new
    /// types at the end only.
    /// </summary>
    public enum ConsultationType
    {
        NonSubscriberConsult,
        SubscriberConsult,
        ZaldazoAnyTimeConsult,
        TelesalesConsult,
        AdhocConsult,
        AdhocSupportConsult,
        SupportClinicConsult,
        BundleConsult,
        Unknown,
        InsuranceConsult,
        LabResultsConsult,
        AppointmentBookingConsult,//"Consultation to book an Appointment"
        AppointmentConsult,//"Consultation of type appointment"
        PrePaidInstantConsult,
        WellnessConsult, //"A consult of a wellness Type"
        SECONDOPINION,
        CURAANYTIME,
        GENERALCONSULTATION,
        Consult,
        Session
    }




}
