/*
 * A classification with a title, localized titles and its creation time; Modified is nullable
 * while Created is not.
 */
using System;

namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ClassificationsDto
    {
        public int Id { get; set; }
        public string ClassificationTitle { get; set; }
        public string Title_en { get; set; }
        public string Title_ar { get; set; }
        public string Title_tr { get; set; }
        public DateTime Created { get; set; }
        public DateTime? Modified { get; set; }
        public ClassificationsDto() { }
    }
}
