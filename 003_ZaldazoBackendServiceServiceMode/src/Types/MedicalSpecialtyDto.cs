namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    /// <summary>
    /// A medical specialty with its title in Arabic, English and Turkish.
    /// </summary>
    public class MedicalSpecialtyDto
    {
        public int Id { get; set; }
        public string Title_ar { get; set; }
        public string Title_en { get; set; }
        public string Title_tr { get; set; }
    }
}
