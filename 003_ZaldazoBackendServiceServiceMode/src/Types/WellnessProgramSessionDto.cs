/*
 * One session of a wellness program with an English and Arabic title and description; the _tr
 * properties return the English values.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class WellnessProgramSessionDto
    {
        public int Id { get; set; }

        public string Title_ar { get; set; }

        public string Title_en { get; set; }

        public string Title_tr => this.Title_en;

        public string Description_en { get; set; }

        public string Description_ar { get; set; }

        public string Description_tr => this.Description_en;
    }
}
