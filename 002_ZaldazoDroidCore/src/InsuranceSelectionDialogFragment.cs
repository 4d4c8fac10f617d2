/*
 * Shows a single-choice dialog of insurance providers. Each row has a logo and a name in Arabic,
 * Turkish or English, chosen by the current language. The chosen index is passed to an optional
 * callback when the select button is pressed. That index is kept in a field: tapping a row updates
 * it and redraws the list so only that row is shaded, and the select button reads it at the moment
 * it is pressed. Cancel only closes the dialog. Dialog fonts are applied right after creation and
 * again each time the dialog is shown.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Zaldazo.Backend.Service.ServiceModel.Types;

namespace Zaldazo.Droid.Core
{
    public class InsuranceSelectionDialogFragment : DialogFragment
    {

        List<InsuranceProviderDto> inspViewModel = new List<InsuranceProviderDto>();
        private Action<int> selectInspCallback;
        private int SelectedInspIndex;
        /// <summary>
        /// With the defaults the first provider starts selected and there is no callback. The list
        /// reference is stored as passed, not copied.
        /// </summary>
        public InsuranceSelectionDialogFragment(List<InsuranceProviderDto> inspViewModel, Action<int> callback = null, int selectedIndex = 0)
        {
            this.inspViewModel = inspViewModel;
            selectInspCallback = callback;
            this.SelectedInspIndex = selectedIndex;

        }



        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
             var inflater = Activity.LayoutInflater;

            var alertBuilder = new AlertDialog.Builder(Activity);

            TextView customTitleView = new TextView(Activity);
            customTitleView.Text = Globalization.LocalizedString("SelectInsuranceProvider");
            customTitleView.TextSize = 17f;
            LinearLayout.LayoutParams titleParams = new LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.WrapContent
            );
            customTitleView.LayoutParameters = titleParams;
            customTitleView.TextAlignment = TextAlignment.Center;
            FontHelper.SetCustomFont(customTitleView, "Button", "", false);

            alertBuilder.SetCustomTitle(customTitleView);

            // Reads the field when the button is pressed, so it reports the last row tapped, or
            // the starting index if none was tapped.
            alertBuilder.SetPositiveButton(Globalization.LocalizedString("ModalSelect"), (sender, args) =>
            {
                selectInspCallback?.Invoke(SelectedInspIndex);
            });

            alertBuilder.SetNegativeButton(Globalization.LocalizedString("ModalCancel"), (sender, args) =>
            {
                return;
            });

            // The first delegate builds a row in code with the logo first and the name second. The
            // second delegate relies on that child order when it fills a row for an item.
            var adapter = new GenericAdapter<InsuranceProviderDto>(inspViewModel,
                convertView =>
                {

                    var linearLayout = new LinearLayout(Activity);
                    linearLayout.SetPadding(10, 10, 10, 10);
                    linearLayout.SetGravity(GravityFlags.CenterVertical);
                    var imgView = new ImageView(Activity) { LayoutParameters = new ViewGroup.LayoutParams(150, 150)};
                    var textView = new CheckedTextView(Activity);
                    textView.SetPadding(10, 0, 0, 0);
                    textView.TextSize = 17f;
                    FontHelper.SetCustomFont(textView, "Medium", "", false);

                    linearLayout.AddView(imgView);
                    linearLayout.AddView(textView);



                    return linearLayout;
                },
                (convertView, Parent, Item) =>
                {

                    var imgview = (convertView as LinearLayout)?.GetChildAt(0) as ImageView;
                    ((convertView as LinearLayout)?.GetChildAt(1) as CheckedTextView).Text = Globalization.isArabic ? Item.Name_ar : (Globalization.isTurkish ? Item.Name_tr : Item.Name_en);

                    ImageHelpers.LoadImage(Item.LogoThumbnail, Resource.Drawable.emptyPlaceholder, imgview);


                    // IndexOf returns the first match under Equals, so if two entries compare
                    // equal, only the first one can be shaded as selected.
                    if (this.inspViewModel.IndexOf(Item) == SelectedInspIndex)
                    {
                        convertView.SetBackgroundColor(Color.ParseColor("#e1e1e1"));
                    }
                    else
                    {
                        convertView.SetBackgroundColor(Color.Transparent);
                    }


                    return convertView;
                
            });

            // Which is the index of the tapped row. Redrawing moves the shading to that row before
            // the choice is confirmed.
            alertBuilder.SetSingleChoiceItems(adapter, SelectedInspIndex, new EventHandler<DialogClickEventArgs>((sender, e) =>
            {

                this.SelectedInspIndex = e.Which;
                adapter.NotifyDataSetChanged();
            }));


            AlertDialog createdDialog = alertBuilder.Create();
            FontHelper.ApplyFontForAlertDialog(Activity, createdDialog);
            // Removing the handler before adding it keeps it attached only once.
            createdDialog.ShowEvent -= OnCreatedDialogShow;
            createdDialog.ShowEvent += OnCreatedDialogShow;

            return createdDialog;
        }

        private void OnCreatedDialogShow(object sender, EventArgs e)
        {
            var alertDialog = sender as AlertDialog;
            FontHelper.ApplyFontForAlertDialog(alertDialog.Context, alertDialog);
        }




    }
}
