/*
 * Declares a Java-bound listener with a single callback, onIntentReceived, which takes no
 * arguments and returns nothing, as its ()V signature shows.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Syrelin.Core.Listeners
{
	[Register ("com/syrelin/core/listeners/IntentPreProcessingListener", "", "Com.Syrelin.Core.Listeners.IIntentPreProcessingListenerInvoker")]
	public interface IIntentPreProcessingListener : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("onIntentReceived", "()V", "GetOnIntentReceivedHandler:Com.Syrelin.Core.Listeners.IIntentPreProcessingListenerInvoker, MiriVio")]
		void OnIntentReceived ();
	}
}
