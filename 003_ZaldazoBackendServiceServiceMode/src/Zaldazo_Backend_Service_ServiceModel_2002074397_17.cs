/*
 * Fetches one wellness program by code over GET. It can take an optional doctor, day or date and a
 * screen type, and it returns the titles, the program, its providers, slots and payment data.
 */
using System;
using System.Collections.Generic;
using ServiceStack;

namespace Zaldazo.Backend.Service.ServiceModel
{
    /// <summary>
    /// The {Code} path segment is bound to the Code property, so /WellnessPrograms/ABC sets Code to
    /// "ABC".
    /// </summary>
    [Route("/WellnessPrograms/{Code}", "GET")]
    public class WellnessProgramInfoRequest : IReturn<WellnessProgramInfoResponse>
    {
        public string Code { get; set; }
        public WellnessProgramScreenType ScreenType { get; set; }

        public DayOfWeek? DayOfWeek { get; set; }
        public int? SelectedDoctorId { get; set; }
        public DateTime? SelectedDate { get; set; }

        public int? RequestedCountryId { get; set; }
        public int? UserAuthId { get; set; }
    }

    public class WellnessProgramInfoResponse : IHasResponseStatus
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Title_ar { get; set; }
        public string Title_en { get; set; }
        /// <summary>
        /// Title_tr has no storage of its own and always returns Title_en, so setting Title_en also
        /// sets what clients read as Title_tr.
        /// </summary>
        public string Title_tr => Title_en;
        public Types.SimpleDoctorDto Doctor { get; set; }
        public Types.WellnessProgramBasicDto Program { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public Types.BrowserSectionDto Providers { get; set; }
        public UserPaymentMethods UserPaymentMethods { get; set; }
        public List<Types.DoctorAvilableDay> ProviderAvailableTimeSlots { get; set; }
        /// <summary>
        /// The installment list starts empty, so it is serialized as an empty array when no
        /// installments are added.
        /// </summary>
        public List<PaymentGateway.Installment> TabbyPreScoringSessionInstallments { get; set; } = new List<PaymentGateway.Installment>();
    }
}
