/*
 * Maps between ConsultationSessionDto and ChatRoom in both directions with ServiceStack's
 * ConvertTo, which copies properties matched by name.
 */
using Zaldazo.Backend.Service.ServiceModel.Types;
using ServiceStack;

namespace Zaldazo.Droid.Core
{
    public static class ConsultationSessionMapper
    {
        public static ChatRoom ToDomainModel(this ConsultationSessionDto from)
            => from.ConvertTo<ChatRoom>();

        public static ConsultationSessionDto ToDto(this ChatRoom from)
            => from.ConvertTo<ConsultationSessionDto>();
    }
}
