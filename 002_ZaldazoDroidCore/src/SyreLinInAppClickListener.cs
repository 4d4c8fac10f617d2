/*
 * Answers every in-app click callback with false and takes no other action; the ClickData is not
 * read.
 */
using Com.Syrelin.Inapp.Listeners;
using Com.Syrelin.Inapp.Model;

namespace Zaldazo.Droid.Core
{
    public class SyreLinInAppClickListener : Java.Lang.Object, IOnClickActionListener
    {
        public bool OnClick(ClickData clickData)
        {
            return false;
        }
    }
}
