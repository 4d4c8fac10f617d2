/*
 * Base data shared by all filter kinds: id, key, titles in several languages and an optional link
 * to a filter it depends on.
 */
namespace Zaldazo.Droid.Core
{
	public class IFilterModel
	{
		public int Id { get; set; }
        public string Key { get; set; }
		public string Title { get; set; }
		public LocalizedTitle LocalizedTitle { get; set; }
		public DependentFilter DependsOnFilter { get; set; }
    }
	
	public class LocalizedTitle
	{
		public string Title_En { get; set; }
		public string Title_Ar { get; set; }
		public string Title_Tr { get; set; }
	}
	
	public class DependentFilter
	{
		public IFilterModel Filter { get; set; }
		public string PreviousSelectionKey { get; set; }
	}
}
