/*
 * Declares the callbacks a filter list adapter sends to its owner; every member has an empty
 * default body, so implementers override only those they need.
 */
namespace Zaldazo.Droid.Core
{
    public interface IOnFilterItemChangedListener
    {
        public void OnItemClick(IFilterModel modelItem)
        {

        }

        public void OnItemClick(int position)
        {

        }

        public void OnToggleCheckChanged(IFilterModel _filterModel, bool isChecked)
        {

        }

        public void OnRangeChanged(IFilterModel _filterModel, int value, bool isMinValue)
        {

        }
    }
}
