/*
 * Dialog fragment that shows a single-choice list of the given strings under a centred title in a
 * custom font. It reports the chosen index to the callback when Select is pressed. Tapping a row
 * only records the index; the callback fires from the positive button, and Cancel reports nothing.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Util;
using Square.Picasso;
using System;
using System.Collections.Generic;
using System.Text;
using String = System.String;

namespace Zaldazo.Droid.Core
{
    public class TenancySelectionDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
       private Action<int> selectTenentCallback;
       private int SelectedTenent;
       private int SelectedIndex;

       private List<string> countriesViewModel = new List<string>();

       public TenancySelectionDialogFragment(List<string> countriesModel, Action<int> callback = null, int selectedIndex = 0)
       {
          countriesViewModel = countriesModel;
          selectTenentCallback = callback;
          SelectedIndex = selectedIndex;
          // SelectedIndex is the row checked when the dialog opens, and SelectedTenent tracks the
          // current choice starting from the same value. Pressing Select without tapping a row
          // therefore reports the initial index, for example 2.
          SelectedTenent = selectedIndex;
       }

       public override Dialog OnCreateDialog(Bundle savedInstanceState)
       {
          LayoutInflater layoutInflater = Activity.LayoutInflater;
          AndroidX.AppCompat.App.AlertDialog.Builder builder = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity);
          TextView myMsg = new TextView(Activity);
          myMsg.Text = Resources.GetString(Resource.String.SelectTenantName);
          myMsg.TextSize = 17;
          LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
          myMsg.LayoutParameters = layoutParams;                                       
          myMsg.TextAlignment = TextAlignment.Center;
          FontHelper.SetCustomFont(myMsg, "Button");
          builder.SetCustomTitle(myMsg);
          builder.SetPositiveButton(Globalization.LocalizedString("ModalSelect"), (sender, args) =>
          {
             if (selectTenentCallback != null)
                selectTenentCallback(SelectedTenent);
          });
          builder.SetNegativeButton(Globalization.LocalizedString("ModalCancel"), (sender, args) => { });
          builder.SetSingleChoiceItems(countriesViewModel.ToArray(), SelectedIndex, (sender, e) =>
          {
             // e.Which is the tapped row's position in countriesViewModel.
             SelectedTenent = e.Which;
          });

          var dialog = builder.Create();
          // Fonts are applied here at creation and again when the dialog is shown, because an
          // AlertDialog builds its buttons and list views only when it is shown.
          FontHelper.ApplyFontForAlertDialog(Activity, dialog);
          // Removing the handler before adding it keeps at most one subscription of this handler
          // on the dialog.
          dialog.ShowEvent -= OnCreatedDialogShow;
          dialog.ShowEvent += OnCreatedDialogShow;
          return dialog;
       }

       private void OnCreatedDialogShow(object sender, EventArgs e)
       {
          AndroidX.AppCompat.App.AlertDialog dialog = sender as AndroidX.AppCompat.App.AlertDialog;
          FontHelper.ApplyFontForAlertDialog(dialog.Context, dialog);
       }
    }
}
