/*
 * Writes a console line when an in-app message is shown or dismissed; the InAppData argument is
 * not read.
 */
using System;
using Com.Syrelin.Inapp.Listeners;
using Com.Syrelin.Inapp.Model;
using Java.Interop;

namespace Zaldazo.Droid.Core
{
    public class SyreLinInAppListener : Java.Lang.Object, IInAppLifeCycleListener
    {
        public void OnDismiss(InAppData inAppData)
        {
            Console.WriteLine("SyreLinInAppListener OnDismiss called");
        }

        public void OnShown(InAppData inAppData)
        {
            Console.WriteLine("SyreLinInAppListener OnShown called");
        }
    }
}
