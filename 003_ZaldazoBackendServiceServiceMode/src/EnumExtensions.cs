namespace Zaldazo.Backend.Service.ServiceModel
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Avatar picture of a patient, sent as its number.
        /// </summary>
        public enum AvatarImages
        {
        }

        public enum ConsultationTypeEnum
        {
            Consult,
            Session
        }
    }
}
