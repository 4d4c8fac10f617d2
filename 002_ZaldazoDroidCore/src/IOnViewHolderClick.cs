/*
 * One callback that receives the tapped Android view and an int position.
 */
using Android.OS;

namespace Zaldazo.Droid.Core
{
	public interface IOnViewHolderClick
	{
        void OnClick(Android.Views.View view, int position);
    }
}
