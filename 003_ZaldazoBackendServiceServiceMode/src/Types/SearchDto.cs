/*
 * A title in three languages plus a Values list, which stays null until assigned.
 */
using System.Collections.Generic;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class SearchDto
    {
        public string Title_Ar { get; set; }
        public string Title_En { get; set; }
        public string Title_Tr { get; set; }
        public List<string> Values { get; set; }
    }
}
