/*
 * Carries two settable strings and one settable boolean, with no behaviour.
 */
namespace Zaldazo.Droid.Core
{
    public class DeepLinkItem
    {
        public string ItemEntity { get; set; }
        public string ItemId { get; set; }
        public bool frombackgroundORterminatedState { get; set; }
    }
}
