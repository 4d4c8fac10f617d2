// Stand-in for MaterialShowcaseView (namespace uk.co.deanwild.materialshowcaseview): a tutorial overlay that
// points at a target view with a text and a dismiss button, and a sequence that shows overlays one after the
// other. An overlay is shown by adding it to the activity's decor view and hidden by removing it; a tap on it
// (when it dismisses on touch) or on its dismiss button hides it and the sequence moves on.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using uk.co.deanwild.materialshowcaseview.shape;
using uk.co.deanwild.materialshowcaseview.target;

namespace uk.co.deanwild.materialshowcaseview
{
    public class MaterialShowcaseView : FrameLayout
    {
        /// <summary>True once a dismiss button that hides all steps has been tapped.</summary>
        public static bool IsAllStepsHidden { get; set; }

        /// <summary>Called after a dismiss button has been tapped.</summary>
        public static Action OnDismissButtonClicked { get; set; }

        readonly TextView contentTextView;
        readonly TextView dismissButton;
        /// <summary>
        /// The target, the shape and its padding are only stored in this stub, and no frame is
        /// drawn from them. The library's view darkens the screen and cuts the shape out around the
        /// target, so nothing on screen here shows the highlighted area.
        /// </summary>
        ITarget target;
        /// <summary>The cut-out around the target; null is the default circle.</summary>
        IShape shape;
        int shapePadding = 10;
        bool dismissOnTouch;
        bool dismissButtonMakesHideAction;
        long delayInMillis;
        bool showing;

        internal event Action<MaterialShowcaseView> Dismissed;
        internal event Action<MaterialShowcaseView> HideAllRequested;

        public MaterialShowcaseView(Context context) : base(context)
        {
            contentTextView = new TextView(context);
            dismissButton = new TextView(context) { Visibility = ViewStates.Gone };
            AddView(contentTextView);
            AddView(dismissButton);

            Click += (sender, e) =>
            {
                if (dismissOnTouch)
                    Hide();
            };
            dismissButton.Click += (sender, e) =>
            {
                if (dismissButtonMakesHideAction)
                {
                    IsAllStepsHidden = true;
                    HideAllRequested?.Invoke(this);
                }
                Hide();
                OnDismissButtonClicked?.Invoke();
            };
        }

        internal bool IsShowing => showing;

        /// <summary>Shows the overlay over the activity after its delay.</summary>
        internal void Show(Activity activity)
        {
            if (showing)
                return;
            showing = true;
            Action attach = () =>
            {
                if (!showing)
                    return;
                if (activity.Window?.DecorView is ViewGroup decor && Parent == null)
                    decor.AddView(this);
                Visibility = ViewStates.Visible;
            };
            if (delayInMillis > 0)
                new Handler(Looper.MainLooper).PostDelayed(attach, delayInMillis);
            else
                attach();
        }

        /// <summary>Removes the overlay and reports the dismissal.</summary>
        public void Hide()
        {
            if (!showing)
                return;
            showing = false;
            Visibility = ViewStates.Gone;
            (Parent as ViewGroup)?.RemoveView(this);
            Dismissed?.Invoke(this);
        }

        public class Builder
        {
            readonly Activity activity;
            readonly MaterialShowcaseView showcaseView;
            bool fullWidth;
            bool rectangleShape;

            public Builder(Activity activity)
            {
                this.activity = activity;
                showcaseView = new MaterialShowcaseView(activity);
            }

            public Builder SetTarget(View target)
            {
                showcaseView.target = new ViewTarget(target);
                return this;
            }

            /// <summary>Points at an area of the screen instead of a view.</summary>
            public Builder SetTarget(Rect target)
            {
                showcaseView.target = new RectTarget(target);
                return this;
            }

            public Builder SetDismissOnTouch(bool dismissOnTouch)
            {
                showcaseView.dismissOnTouch = dismissOnTouch;
                return this;
            }

            public Builder SetContentText(string text)
            {
                showcaseView.contentTextView.Text = text;
                return this;
            }

            public Builder SetContentTextGravity(GravityFlags gravity)
            {
                showcaseView.contentTextView.Gravity = gravity;
                return this;
            }

            public Builder SetDismissText(string dismissText)
            {
                showcaseView.dismissButton.Text = dismissText;
                showcaseView.dismissButton.Visibility = string.IsNullOrEmpty(dismissText) ? ViewStates.Gone : ViewStates.Visible;
                return this;
            }

            /// <summary>When true, the dismiss button hides every remaining step of the sequence, not only this one.</summary>
            public Builder SetDismissButtonMakesHideAction(bool makesHideAction)
            {
                showcaseView.dismissButtonMakesHideAction = makesHideAction;
                return this;
            }

            public Builder SetShape(IShape shape)
            {
                showcaseView.shape = shape;
                return this;
            }

            public Builder SetShapePadding(int padding)
            {
                showcaseView.shapePadding = padding;
                return this;
            }

            /// <summary>A rectangle around the target; fullWidth stretches it across the screen.</summary>
            public Builder WithRectangleShape(bool fullWidth)
            {
                rectangleShape = true;
                this.fullWidth = fullWidth;
                return this;
            }

            public Builder SetDelay(int delayInMillis)
            {
                showcaseView.delayInMillis = delayInMillis;
                return this;
            }

            public MaterialShowcaseView Build()
            {
                if (rectangleShape)
                {
                    var bounds = showcaseView.target?.Bounds ?? new Rect();
                    var width = fullWidth ? activity.Resources.DisplayMetrics.WidthPixels : bounds.Width();
                    showcaseView.shape = new RectangleShape(width, bounds.Height());
                }
                return showcaseView;
            }
        }
    }

    public class MaterialShowcaseSequence
    {
        public interface IOnSequenceItemShownListener
        {
            void OnShow(MaterialShowcaseView itemView, int position);
        }

        public interface IOnSequenceItemDismissedListener
        {
            void OnDismiss(MaterialShowcaseView itemView, int position);
        }

        const string PrefsName = "material_showcaseview_prefs";
        const string StatusPrefix = "status_";
        const int SequenceFinished = -1;

        readonly Activity activity;
        readonly List<MaterialShowcaseView> items = new List<MaterialShowcaseView>();
        string singleUseId;
        int position;

        public MaterialShowcaseSequence(Activity activity)
        {
            this.activity = activity;
        }

        public IOnSequenceItemShownListener OnItemShownListener { get; set; }

        public IOnSequenceItemDismissedListener OnItemDismissedListener { get; set; }

        public int Count => items.Count;

        public MaterialShowcaseSequence AddSequenceItem(MaterialShowcaseView sequenceItem)
        {
            items.Add(sequenceItem);
            sequenceItem.Dismissed += ItemDismissed;
            sequenceItem.HideAllRequested += item => RemoveAllItems();
            return this;
        }

        /// <summary>Shows the sequence only once for this id: later starts resume where it stopped, or show nothing once finished.</summary>
        public MaterialShowcaseSequence SingleUse(string sequenceId)
        {
            singleUseId = sequenceId;
            return this;
        }

        /// <summary>Takes every step out of the sequence and hides the one showing.</summary>
        public void RemoveAllItems()
        {
            var removed = items.ToArray();
            items.Clear();
            foreach (var item in removed)
            {
                item.Dismissed -= ItemDismissed;
                if (item.IsShowing)
                    item.Hide();
            }
        }

        public void Start()
        {
            MaterialShowcaseView.IsAllStepsHidden = false;
            if (singleUseId != null)
            {
                position = Preferences().GetInt(StatusPrefix + singleUseId, 0);
                if (position == SequenceFinished)
                    return;
            }
            else
            {
                position = 0;
            }
            ShowNextItem();
        }

        void ShowNextItem()
        {
            if (position >= items.Count)
            {
                if (singleUseId != null)
                    SavePosition(SequenceFinished);
                return;
            }
            var item = items[position];
            item.Show(activity);
            OnItemShownListener?.OnShow(item, position);
        }

        void ItemDismissed(MaterialShowcaseView item)
        {
            var index = items.IndexOf(item);
            OnItemDismissedListener?.OnDismiss(item, index < 0 ? position : index);
            if (index < 0)
                return;
            position = index + 1;
            if (singleUseId != null)
                SavePosition(position < items.Count ? position : SequenceFinished);
            ShowNextItem();
        }

        void SavePosition(int value)
        {
            Preferences().Edit().PutInt(StatusPrefix + singleUseId, value).Apply();
        }

        ISharedPreferences Preferences()
        {
            return activity.GetSharedPreferences(PrefsName, FileCreationMode.Private);
        }
    }
}
