/*
 * Lets an implementer react when a bottom sheet's expanded state changes, passed as one bool.
 */
namespace Zaldazo.Droid.Core
{
	public interface IBottomSheetHeaderAdjustment
	{
        void HandleBottomSheetHeaderOnStateChanged(bool isExpanded);
	}
}
