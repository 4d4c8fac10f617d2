/*
 * One question and answer of a program with an integer OrderIndex; the Turkish question and answer
 * read back the English text.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class WellnessProgramFAQDto
    {
        public int Id { get; set; }

        public string Question_en { get; set; }

        public string Question_ar { get; set; }

        public string Question_tr => this.Question_en;

        public string Answer_en { get; set; }

        public string Answer_ar { get; set; }

        public string Answer_tr => this.Answer_en;

        public int OrderIndex { get; set; }
    }
}
