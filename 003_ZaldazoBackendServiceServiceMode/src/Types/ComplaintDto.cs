/*
 * Describes a complaint entry with a title, search tag and web URL in each of three languages,
 * plus a click action and an in-app navigation target.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class ComplaintDto
    {
        public int Id { get; set; }
        public string Title_En { get; set; }
        public string Title_Ar { get; set; }
        public string Title_Tr { get; set; }
        public ClickActionType ClickAction { get; set; }
        public InAppNavigationType InAppNavigationType { get; set; }
        public string SearchTag_Ar { get; set; }
        public string SearchTag_Tr { get; set; }
        public string SearchTag_En { get; set; }
        public string WebUrl_Ar { get; set; }
        public string WebUrl_Tr { get; set; }
        public string WebUrl_En { get; set; }
    }
}
