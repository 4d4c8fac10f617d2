/*
 * A city with its id and its name in Arabic, English and Turkish.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class CityDto
    {
        public int Id { get; set; }
        public string CityName_ar { get; set; }
        public string CityName_en { get; set; }
        public string CityName_tr { get; set; }
        public CityDto() { }
    }
}
