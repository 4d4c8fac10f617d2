/*
 * Holds one title as three strings: Title_En, Title_Ar and Title_Tr.
 */
namespace Zaldazo.Backend.Service.ServiceModel.Types
{
    public class LocalizedStringModel
    {
        public string Title_En { set; get; }
        public string Title_Ar { set; get; }
        public string Title_Tr { set; get; }
    }
}
