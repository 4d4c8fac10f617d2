namespace Zaldazo.Droid.Core
{
	/// <summary>
	/// Generic inteface to be implemented by given IProfileSectionViewModel viewmodels that have customized items with a common Title property 
	/// </summary>
	public interface IDefaultSectionItemViewModel: ISectionItemViewModel
	{
        /// <summary>
        /// Title is declared again here; it is already a member of ISectionItemViewModel.
        /// </summary>
        public string Title { get; set; }
	}
}
