using Android.OS;

namespace Zaldazo.Droid.Core
{
	/// <summary>
	/// To be implemented by viewholders/views that serve as doctor profile header views.
	/// </summary>
	public interface IDoctorProfileHeaderView
	{
        /// <summary>
        /// Fills the header view from the given doctor profile view model.
        /// </summary>
        void BindData(DoctorProfileViewModel vm);
	}
}
