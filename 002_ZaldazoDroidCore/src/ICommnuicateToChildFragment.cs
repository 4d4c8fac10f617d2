/*
 * Lets a parent push a nested AndroidX fragment or close its sliding sheet.
 */
using Android.OS;
using AndroidX.Fragment.App;

namespace Zaldazo.Droid.Core
{
	public interface ICommnuicateToChildFragment
	{
        void OpenNestedFragment(Fragment fragment);
        void DismissSlidingSheet();
	}
}
