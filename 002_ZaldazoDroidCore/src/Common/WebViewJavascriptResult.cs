/*
 * Turns a WebView value callback into a Task<string>. OnReceiveValue completes JsResult with the
 * received string. If the result is null or not a Java string, the conversion throws and JsResult
 * faults with that exception instead. The task completes only once, so each evaluation needs its
 * own instance.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Webkit;

namespace Zaldazo.Droid.Core.Common
{
    public class WebViewJavascriptResult : Java.Lang.Object, IValueCallback
    {
        private readonly TaskCompletionSource<string> source;

        public Task<string> JsResult => this.source.Task;

        public WebViewJavascriptResult()
        {
            this.source = new TaskCompletionSource<string>();
        }

        public void OnReceiveValue(Java.Lang.Object result)
        {
            try
            {
                string value = ((Java.Lang.String)result).ToString();
                this.source.SetResult(value);
            }
            catch (Exception exception)
            {
                this.source.SetException(exception);
            }
        }
    }
}
