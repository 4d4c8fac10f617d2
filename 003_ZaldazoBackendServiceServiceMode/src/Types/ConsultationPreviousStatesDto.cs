/*
 * Holds one earlier state of a consultation with its timestamps; Created may be null, while
 * Modified always holds a value and reads DateTime.MinValue if never set.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    using System;

    public class ConsultationPreviousStatesDto
    {
        public int Id { get; set; }

        public int ConsultationId { get; set; }

        public string LastState { get; set; }

        public DateTime? Created { get; set; }

        public DateTime Modified { get; set; }
    }
}
