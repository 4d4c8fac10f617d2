/*
 * Hands a purchase request, window title and analytics properties to PaymentsHelper, which shows
 * the asynchronous payment processor's web page from this activity.
 */
using System.Collections.Generic;
using Android.Views;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    public partial class ProductCheckoutActivity : BaseActivity, View.IOnTouchListener
    {
        private void NavigateToAsyncCheckoutProcessing(ProductPurchaseRequest request, string windowTitle, 
                                                       Dictionary<string, object> analyticsProps)
        {
            // The final argument is fixed call text, passed unchanged; PaymentsHelper decides how
            // it is used.
            PaymentsHelper.ShowAsyncPaymentProcessorWebPage(this, request, windowTitle, analyticsProps, "GetAsyncCheckoutJsonResult();");
        }
    }
}
