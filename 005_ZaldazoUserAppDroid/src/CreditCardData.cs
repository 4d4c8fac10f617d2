/*
 * Plain record of the text, image resource id and card id shown for one credit card.
 */
namespace Zaldazo.UserApp.Droid
{
    public class CreditCardData
    {
        public string Title { get; internal set; }
        public string SubTitle { get; internal set; }
        public int Image { get; internal set; }
        public int CredtCardId { get; internal set; }
    }
}
