/*
 * Callbacks for a click or long click on a credit card item, identified by position.
 */
namespace Zaldazo.UserApp.Droid
{
    public interface OnCreditCardListener
    {
        void onLongClick(int position);
        void onClick(int position);
    }
}
