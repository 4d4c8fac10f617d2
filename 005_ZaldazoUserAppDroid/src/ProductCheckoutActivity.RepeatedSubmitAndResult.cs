/*
 * Submits the pending purchase request behind a busy dialog and turns the server's response into
 * the next screen step. The success path hands the response to ProcessCheckoutResult, which builds
 * an optional notice from the response flags. If there is a notice, the next step runs only after
 * the user closes it. Otherwise the next step runs straight away. That step is closing the
 * activity, delivering a consultation product, or handling a prepaid order.
 */
using System;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    [Activity(Label = "@string/ProductCheckoutNavTitle", ScreenOrientation = ScreenOrientation.Portrait)]
    public partial class ProductCheckoutActivity : BaseActivity, View.IOnTouchListener
    {
        private void SubmitPurchaseRequest()
        {
            // The busy dialog is dismissed on both the success and the error path, so it never
            // stays on screen after the call returns.
            var dialog = DialogHelper.Busy(this);
            CallSevrice(() => ServiceGateway.Brains.SubmitPurchaseRequest(request),
                q =>
                {
                    dialog?.Dismiss();
                    ProcessCheckoutResult(request, q);
                },
                 ex =>
                 {
                     dialog?.Dismiss();
                     DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
                     // After an error, remote data is reloaded so the screen shows the server's
                     // current state again.
                     LoadAndBinRemoteData();
                 });
        }

        /// <summary>
        /// IsPrepaid defaults to false, so the submit path always takes one of the non-prepaid
        /// branches.
        /// </summary>
        private void ProcessCheckoutResult(ProductPurchaseRequest request, ProductPurchaseResponse response,bool IsPrepaid = false)
        {
            Action activePaymentMethodNextActinon = () =>
            {
                Finish();

            };

            // A consultation product replaces the default action, so in that case the activity is
            // not finished here.
            if (response.ConsultationProduct != null)
            {
                activePaymentMethodNextActinon = () =>
                {
                    DeliverConsultationProduct(response.ConsultationProduct);                 
                };
            }

            // Each appended part is prefixed with two newlines, so a built message starts with
            // blank lines.
            var qitafMessage = "";
            var qitafMessageTitle = "";
            if (!string.IsNullOrEmpty(response.QitafMessage))
                qitafMessage = qitafMessage + "\n\n" + response.QitafMessage;

            if (response.ProductsPreReachedMinThresholdQuantity.HasValue && response.ProductsPreReachedMinThresholdQuantity.Value)
            {
                qitafMessageTitle = this.Resources.GetString(Resource.String.ProductsPreReachedMinThresholdQuantityMessageTitle);
                qitafMessage = qitafMessage + "\n\n" + this.Resources.GetString(Resource.String.ProductsPreReachedMinThresholdQuantityMessage);
            }

            // When the minimum-threshold flag is false, this branch replaces the whole message,
            // including any QitafMessage text. When the flag is null, neither max-quantity branch
            // runs.
            if (response.ProductsReachToMaxQuantityAndRemainingHaveQuantity != null && response.ProductsReachToMaxQuantityAndRemainingHaveQuantity.Any() && response.ProductsPreReachedMinThresholdQuantity != null && !response.ProductsPreReachedMinThresholdQuantity.Value)
            {
                qitafMessageTitle = this.Resources.GetString(Resource.String.ProductsMaxQuantityRemainingMessageTitle);
                qitafMessage = string.Format(this.Resources.GetString(Resource.String.ProductsMaxQuantityRemainingMessage), string.Join(",", response.ProductsReachToMaxQuantityAndRemainingHaveQuantity.Select(e => e.Name)));

            }
            else if (response.ProductsReachToMaxQuantityAndRemainingHaveQuantity != null && response.ProductsReachToMaxQuantityAndRemainingHaveQuantity.Any() && response.ProductsPreReachedMinThresholdQuantity != null && response.ProductsPreReachedMinThresholdQuantity.Value)
            {
                // For example, QitafMessage "A", a true threshold flag and products X and Y give
                // the threshold title and the text "A", then the threshold message, then the max
                // message naming "X,Y", each part after a blank line.
                qitafMessage = qitafMessage + "\n\n" + string.Format(this.Resources.GetString(Resource.String.ProductsMaxQuantityRemainingMessage), string.Join(",", response.ProductsReachToMaxQuantityAndRemainingHaveQuantity.Select(e => e.Name)));
            }

            if (!string.IsNullOrEmpty(qitafMessage) && !IsPrepaid)
            {
                // Closing this alert runs the chosen next action.
                DialogHelper.ShowAlert(this, qitafMessageTitle, qitafMessage, () => activePaymentMethodNextActinon());
            }
            else if (!string.IsNullOrEmpty(qitafMessage) && IsPrepaid)
            {
                DialogHelper.ShowAlert(this, qitafMessageTitle, qitafMessage, () =>
                {
                    ProccesPrepaidCheckoutResult(response.OrderItemId);
                    Finish();
                });
            }
            else if (string.IsNullOrEmpty(qitafMessage) && IsPrepaid)
            {
                // With no message to show, a prepaid order is processed by its OrderItemId, and
                // then the activity closes.
                ProccesPrepaidCheckoutResult(response.OrderItemId);
                Finish();
            }
            else
            {
                activePaymentMethodNextActinon();
            }
        }
    }
}
