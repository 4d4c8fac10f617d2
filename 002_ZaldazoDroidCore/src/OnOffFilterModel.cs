/*
 * Toggle filter whose state is a nullable bool, so it can be unset.
 */
namespace Zaldazo.Droid.Core
{
    public class OnOffFilterModel : IFilterModel
    {
        public bool? IsOn { get; set; }
    }
}
