/*
 * Starts the app through the shared host and reads the JNI calls logged during that start to check
 * that the SyreLin SDK is built before it is initialised, and that the push and in-app helpers
 * receive the app's own listener types. The log is cleared first, so only calls from this start
 * count.
 */
using System.Linq;
using Java.Interop;
using Xunit;
using Zaldazo.Droid.Core;
using Zaldazo.Tests.AppHost;

namespace Zaldazo.Tests.Bindings
{
    // The app's start (MainApplication.SetUpConfiguration → SyreLinDelegate.IntializeSdk) as the SyreLin
    // bindings carry it to Java: core (013) builds and initialises the SDK, push base (014) and in-app (008)
    // take the app's own listeners.
    [Collection("App")]
    public class SyreLinStartTests
    {
        readonly Host host;
        public SyreLinStartTests(Host host) => this.host = host;

        /// <summary>
        /// Assert.Single makes a call that is missing or repeated fail the test, so each check
        /// covers both presence and exactly one call.
        /// </summary>
        static JniCall Call(string jniType, string name) =>
            Assert.Single(JniCallLog.Calls, c => c.JniType == jniType && c.Name == name);

        [Fact]
        public void App_start_initialises_the_SDK_and_hands_the_apps_listeners_to_the_push_and_in_app_modules()
        {
            // The host and its process are shared across tests, so calls logged by earlier app
            // starts must go before matching.
            JniCallLog.Clear();
            var app = host.StartApp();
            try
            {
                var build = Call("com/syrelin/core/SyreLin$Builder", "build");
                Assert.Equal("()Lcom/syrelin/core/SyreLin;", build.Signature);
                var init = Call("com/syrelin/core/SyreLin", "initialiseDefaultInstance");
                Assert.Equal("(Lcom/syrelin/core/SyreLin;)V", init.Signature);
                Assert.IsType<Com.Syrelin.Core.SyreLin>(init.Arguments[0]);
                // Build's position in the log must come before initialiseDefaultInstance's.
                Assert.True(JniCallLog.Calls.ToList().IndexOf(build) < JniCallLog.Calls.ToList().IndexOf(init));

                var push = Call("com/syrelin/pushbase/MoEPushHelper", "registerMessageListener");
                Assert.Equal("(Lcom/syrelin/pushbase/push/PushMessageListener;)V", push.Signature);
                Assert.IsType<SyreLinPushMessageListener>(push.Arguments[0]);

                var lifeCycle = Call("com/syrelin/inapp/MoEInAppHelper", "addInAppLifeCycleListener");
                Assert.Equal("(Lcom/syrelin/inapp/listeners/InAppLifeCycleListener;)V", lifeCycle.Signature);
                Assert.IsType<SyreLinInAppListener>(lifeCycle.Arguments[0]);
                var click = Call("com/syrelin/inapp/MoEInAppHelper", "setClickActionListener");
                Assert.Equal("(Lcom/syrelin/inapp/listeners/OnClickActionListener;)V", click.Signature);
                Assert.IsType<SyreLinInAppClickListener>(click.Arguments[0]);

                // The app must not have crashed during start, even when every expected call was
                // made.
                Assert.Empty(app.Crashes);
            }
            finally { app.Kill(); }
        }
    }
}
