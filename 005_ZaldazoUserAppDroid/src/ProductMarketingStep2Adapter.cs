/*
 * Fills a list of subscription feature rows, each with a title and two columns holding either text
 * or check/cross icons. GetView reuses or inflates a row, restores the cached title width,
 * prepares long titles on narrow screens, swaps the columns for Arabic and resizes prices around
 * the localized currency label. MarketingType and the emptiness of the two description strings
 * decide which icons and labels show. GetItem hands out FeatureJavaList copies because the adapter
 * contract returns Java objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Zaldazo.Backend.Service.ServiceModel;
using Zaldazo.Droid.Core;

namespace Zaldazo.UserApp.Droid
{
    public class ProductMarketingStep2Adapter : BaseAdapter
    {
        Activity _activity;
        List<FeatureList> _featureList;
        LayoutInflater inflater;
        /// <summary>
        /// Title width taken from the first row handled and shared by all rows, so a recycled
        /// view's earlier 180-pixel shrink is undone.
        /// </summary>
        int? titleBaseWidth;

        public MarketingTypeEnum MarketingType { get; set; }

        public ProductMarketingStep2Adapter(Activity activity, List<FeatureList> FeaturesList, MarketingTypeEnum marketingType)
        {
            _activity = activity;
            _featureList = FeaturesList;
            MarketingType = marketingType;
        }

        public override int Count
        {
            get { return _featureList.Count; }
        }

        /// <summary>
        /// Builds a new FeatureJavaList on every call; changing that copy does not touch
        /// _featureList.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            var feature = _featureList[position];
            return new FeatureJavaList
            {
                leftDescLabel = feature.LeftDescLabel,
                leftImgIcon = feature.LeftImgIcon,
                rightDescLabel = feature.RightDescLabel,
                rightImgIcon = feature.RightImgIcon,
                title = feature.Title
            };
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// convertView may be a recycled row still showing another feature. The icons and single
        /// label are reset to invisible further down before this row's state is applied.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (inflater == null)
            {
                inflater = (LayoutInflater)_activity.GetSystemService(Context.LayoutInflaterService);
            }

            if (convertView == null)
            {
                convertView = inflater.Inflate(Resource.Layout.ProductMarketingStep2Item, null);
            }

            var feature = _featureList[position];

            var titleLabel = convertView.FindViewById<TextView>(Resource.Id.featureTitleLabel);
            var leftDescLabel = convertView.FindViewById<TextView>(Resource.Id.leftDescLabel);
            var rightDescLabel = convertView.FindViewById<TextView>(Resource.Id.rightDescLabel);
            var singleDescLabel = convertView.FindViewById<TextView>(Resource.Id.singleDescLabel);
            var separatorView = convertView.FindViewById<View>(Resource.Id.separatorView);
            var rightImgIcon = convertView.FindViewById<ImageView>(Resource.Id.rightImgIcon);
            var leftImgIcon = convertView.FindViewById<ImageView>(Resource.Id.leftImgIcon);

            var screenSize = new Point();
            // GetSize fills screenSize with the display size in pixels; X is the width tested
            // below.
            _activity.WindowManager.DefaultDisplay.GetSize(screenSize);

            // Every row starts from the title width the layout was inflated with.
            var titleParams = titleLabel.LayoutParameters;
            if (titleBaseWidth == null)
            {
                titleBaseWidth = titleParams.Width;
            }
            titleParams.Width = titleBaseWidth.Value;
            titleLabel.LayoutParameters = titleParams;

            if (screenSize.X < 580)
            {
                string title = feature.Title;
                string[] words = title.Split(' ', StringSplitOptions.None);
                if (words.Count() > 2)
                {
                    // Example: "Unlimited video calls anytime" splits into four words, so
                    // secondLine is "calls anytime". The newline goes before its last occurrence,
                    // giving "Unlimited video" and "calls anytime". Double spaces count as extra
                    // empty words.
                    string secondLine = string.Join(" ", words.Skip(2));
                    var layoutParams = titleLabel.LayoutParameters;
                    // The shrink starts from the inflated width; match/wrap parent widths are kept.
                    if (layoutParams.Width >= 0)
                    {
                        layoutParams.Width -= 180;
                    }
                    titleLabel.LayoutParameters = layoutParams;
                    titleLabel.Text = title.Insert(title.LastIndexOf(secondLine, StringComparison.Ordinal), System.Environment.NewLine);
                }
                else
                {
                    titleLabel.Text = feature.Title;
                }
            }
            else
            {
                titleLabel.Text = feature.Title;
            }

            titleLabel.Text = feature.Title;
            // In Arabic, leftDescLabel shows RightDescLabel and rightDescLabel shows
            // LeftDescLabel.
            leftDescLabel.Text = Globalization.isArabic ? feature.RightDescLabel : feature.LeftDescLabel;
            rightDescLabel.Text = Globalization.isArabic ? feature.LeftDescLabel : feature.RightDescLabel;

            // Runs after the texts are set because it replaces each label's text with a formatted
            // copy.
            ApplyCurrencySpans(leftDescLabel);
            ApplyCurrencySpans(rightDescLabel);

            rightImgIcon.Visibility = ViewStates.Invisible;
            leftImgIcon.Visibility = ViewStates.Invisible;
            singleDescLabel.Visibility = ViewStates.Invisible;

            // Comparison rows show a check or cross icon for each boolean instead of text.
            if (MarketingType == MarketingTypeEnum.Comparison)
            {
                rightImgIcon.Visibility = ViewStates.Visible;
                leftImgIcon.Visibility = ViewStates.Visible;
                leftDescLabel.Visibility = ViewStates.Invisible;
                rightDescLabel.Visibility = ViewStates.Invisible;

                rightImgIcon.SetImageResource(feature.RightImgIcon ? Resource.Drawable.check_icon : Resource.Drawable.cross_icon);
                leftImgIcon.SetImageResource(feature.LeftImgIcon ? Resource.Drawable.check_icon : Resource.Drawable.cross_icon);
            }

            // Runs after the Comparison block and can override it. Both texts present shows the
            // labels and hides the icons. Only a left text moves into singleDescLabel. Only a
            // right text matches no branch, so the earlier state stays.
            if (string.IsNullOrEmpty(feature.LeftDescLabel) && string.IsNullOrEmpty(feature.RightDescLabel))
            {
                rightImgIcon.Visibility = ViewStates.Visible;
                leftImgIcon.Visibility = ViewStates.Visible;
                leftDescLabel.Visibility = ViewStates.Invisible;
                rightDescLabel.Visibility = ViewStates.Invisible;
            }
            else if (!string.IsNullOrEmpty(feature.LeftDescLabel) && string.IsNullOrEmpty(feature.RightDescLabel))
            {
                separatorView.Visibility = ViewStates.Invisible;
                leftDescLabel.Visibility = ViewStates.Invisible;
                rightDescLabel.Visibility = ViewStates.Invisible;
                singleDescLabel.Visibility = ViewStates.Visible;
                singleDescLabel.Text = feature.LeftDescLabel;
            }
            else if (!string.IsNullOrEmpty(feature.LeftDescLabel) && !string.IsNullOrEmpty(feature.RightDescLabel))
            {
                rightImgIcon.Visibility = ViewStates.Invisible;
                leftImgIcon.Visibility = ViewStates.Invisible;
                leftDescLabel.Visibility = ViewStates.Visible;
                rightDescLabel.Visibility = ViewStates.Visible;
            }

            return convertView;
        }

        /// <summary>
        /// Enlarges everything before the first currency label and shrinks the label itself; any
        /// text after it keeps its size. With a three-character label at index 4, characters 0–3
        /// get 1.75× and 4–6 get 0.75×. label.Text must be non-null.
        /// </summary>
        void ApplyCurrencySpans(TextView label)
        {
            string currency = Globalization.LocalizedString("CurrencyLabel");
            if (!label.Text.Contains(currency))
            {
                return;
            }

            var smallSpan = new RelativeSizeSpan(0.75f);
            var largeSpan = new RelativeSizeSpan(1.75f);
            string text = label.Text;
            int currencyIndex = text.IndexOf(currency, StringComparison.Ordinal);

            var spannable = new SpannableString(text);
            spannable.SetSpan(largeSpan, 0, currencyIndex, SpanTypes.ExclusiveExclusive);
            spannable.SetSpan(smallSpan, currencyIndex, currencyIndex + currency.Length, SpanTypes.ExclusiveExclusive);
            label.TextFormatted = spannable;
        }
    }

    /// <summary>
    /// Java-peer copy of one FeatureList, returned by GetItem; it holds values only and has no link
    /// back to the adapter's list.
    /// </summary>
    public class FeatureJavaList : Java.Lang.Object
    {
        public string title { get; set; }
        public bool leftImgIcon { get; set; }
        public bool rightImgIcon { get; set; }
        public string leftDescLabel { get; set; }
        public string rightDescLabel { get; set; }
    }
}
