using Com.Syrelin.Core;
using Com.Syrelin.Core.Analytics;
using Java.Interop;
using Xunit;

namespace Zaldazo.Tests.Bindings
{
    // The calls 002's Analytics and SyreLinDelegate make into the SyreLin binding (013), run on the
    // Android stand-in: each must get through the binding's own code to the Java method it names.
    public class SyreLinBindingCallTests
    {
        [Fact]
        public void SetUserAttribute_reaches_the_Java_method_with_the_attribute()
        {
            var context = new Android.App.Application();
            JniCallLog.Clear();

            // As Analytics.CreateUserPeopleAddOnSyreLin does: a string value becomes a Java string.
            MoEAnalyticsHelper.Instance.SetUserAttribute(context, "User Id", "42");

            var call = JniCallLog.Last;
            Assert.NotNull(call);
            Assert.Equal("com/syrelin/core/analytics/MoEAnalyticsHelper", call.JniType);
            Assert.Equal("setUserAttribute", call.Name);
            Assert.Equal("(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Object;)V", call.Signature);
            Assert.Same(context, call.Arguments[0]);
            Assert.Equal("User Id", call.Arguments[1]);
            Assert.Equal("42", call.Arguments[2]);
        }

        [Fact]
        public void TrackEvent_passes_the_properties_object_built_by_AddAttribute()
        {
            var context = new Android.App.Application();
            JniCallLog.Clear();

            // As SyreLinDelegate.TrackEvents does: attributes go into Properties, then the event is tracked.
            var properties = new Properties();
            properties.AddAttribute("Doctor Id", (Java.Lang.Object)7);
            MoEAnalyticsHelper.Instance.TrackEvent(context, "Consultation Started", properties);

            var add = Assert.Single(JniCallLog.Calls, c => c.Name == "addAttribute");
            Assert.Equal("com/syrelin/core/Properties", add.JniType);
            Assert.Equal("(Ljava/lang/String;Ljava/lang/Object;)Lcom/syrelin/core/Properties;", add.Signature);
            Assert.Equal("Doctor Id", add.Arguments[0]);
            Assert.Equal(7, ((Java.Lang.Integer)add.Arguments[1]).IntValue());

            var track = JniCallLog.Last;
            Assert.Equal("trackEvent", track.Name);
            Assert.Equal("(Landroid/content/Context;Ljava/lang/String;Lcom/syrelin/core/Properties;)V", track.Signature);
            Assert.Equal("Consultation Started", track.Arguments[1]);
            Assert.Same(properties, track.Arguments[2]);
        }
    }
}
