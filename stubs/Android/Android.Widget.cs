// Stand-in for Android: Android.Widget (text views, buttons, images, layouts, lists and adapters, toasts,
// popups), with only the members the project calls. Widgets keep their text, checked state, progress,
// adapters, listeners and event handlers; drawing and scrolling do nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Util;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public enum LayoutRules
    {
        LeftOf = 0,
        RightOf = 1,
        Above = 2,
        Below = 3,
        AlignBaseline = 4,
        AlignLeft = 5,
        AlignTop = 6,
        AlignRight = 7,
        AlignBottom = 8,
        AlignParentLeft = 9,
        AlignParentTop = 10,
        AlignParentRight = 11,
        AlignParentBottom = 12,
        CenterInParent = 13,
        CenterHorizontal = 14,
        CenterVertical = 15,
        StartOf = 16,
        EndOf = 17,
        AlignStart = 18,
        AlignEnd = 19,
        AlignParentStart = 20,
        AlignParentEnd = 21,
        True = -1,
    }

    public enum ScrollState
    {
        Idle = 0,
        TouchScroll = 1,
        Fling = 2,
    }

    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
        MultipleModal = 3,
    }

    public enum SpinnerMode
    {
        Dialog = 0,
        Dropdown = 1,
    }

    // Shows nothing; the last toast's text is kept so a host can print it.
    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        /// <summary>The toast shown last (the host may print and clear it).</summary>
        public static Toast LastShown { get; set; }

        /// <summary>Raised for every toast shown (the host prints each).</summary>
        public static event Action<Toast> Shown;

        public Toast(Context context)
        {
            Context = context;
        }

        internal Context Context { get; }
        public virtual ToastLength Duration { get; set; }
        public virtual View View { get; set; }
        internal string TextValue { get; private set; }

        public override string ToString() => TextValue ?? base.ToString();

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(context) { TextValue = text, Duration = duration };
        }

        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration)
        {
            return MakeText(context, text?.ToString(), duration);
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return MakeText(context, context?.Resources?.GetString(resId), duration);
        }

        public virtual void SetText(string s) => TextValue = s;
        public virtual void SetText(int resId) => TextValue = Context?.Resources?.GetString(resId);

        /// <summary>
        /// Ignored here; on Android this positions the toast on screen.
        /// </summary>
        public virtual void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
        }

        public virtual void Show()
        {
            LastShown = this;
            Shown?.Invoke(this);
        }

        public virtual void Cancel()
        {
            if (LastShown == this)
                LastShown = null;
        }
    }

    // ---- Text ----

    [Register("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : View
    {
        Java.Lang.ICharSequence _text = new Java.Lang.String("");
        readonly List<ITextWatcher> _watchers = new List<ITextWatcher>();
        IOnEditorActionListener _editorActionListener;
        Color _textColor = Color.Black;

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string Text
        {
            get => _text?.ToString() ?? "";
            set => SetText(value == null ? new Java.Lang.String("") : (Java.Lang.ICharSequence)new Java.Lang.String(value), BufferType.Normal);
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => _text;
            set => SetText(value, BufferType.Normal);
        }

        public virtual IEditable EditableText => _text as IEditable;

        public virtual int Length() => Text.Length;

        public void SetText(string text, BufferType type)
        {
            SetText(new Java.Lang.String(text ?? ""), type);
        }

        public void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            SetTextInternal(text ?? new Java.Lang.String(""), type);
        }

        public void SetText(char[] text, int start, int len)
        {
            SetText(new string(text, start, len), BufferType.Normal);
        }

        public void SetText(int resid)
        {
            SetText(Context?.Resources?.GetString(resid) ?? "", BufferType.Normal);
        }

        public void SetText(int resid, BufferType type)
        {
            SetText(Context?.Resources?.GetString(resid) ?? "", type);
        }

        public void SetText(string text) => Text = text;

        public void SetText(Java.Lang.ICharSequence text) => TextFormatted = text;

        public virtual void Append(string text) => SetText(Text + text, BufferType.Normal);

        public virtual void Append(Java.Lang.ICharSequence text) => Append(text?.ToString());

        // Setting text tells the watchers and the Before/On/AfterTextChanged handlers, as Android's setText does.
        void SetTextInternal(Java.Lang.ICharSequence text, BufferType type)
        {
            var old = _text?.ToString() ?? "";
            var newText = text.ToString();
            SendBeforeTextChanged(old, 0, old.Length, newText.Length);
            _text = WrapForType(text, type);
            SendOnTextChanged(_text, 0, old.Length, newText.Length);
            SendAfterTextChanged();
        }

        internal virtual Java.Lang.ICharSequence WrapForType(Java.Lang.ICharSequence text, BufferType type)
        {
            if (type == BufferType.Editable)
                return text as IEditable ?? new SpannableStringBuilder(text);
            if (type == BufferType.Spannable)
                return text as ISpannable ?? new SpannableString(text);
            return text;
        }

        internal void SendBeforeTextChanged(string old, int start, int before, int after)
        {
            foreach (var w in _watchers.ToArray())
                w.BeforeTextChanged(new Java.Lang.String(old), start, before, after);
            BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(old, start, before, after));
        }

        internal void SendOnTextChanged(Java.Lang.ICharSequence text, int start, int before, int after)
        {
            OnTextChanged(text, start, before, after);
            foreach (var w in _watchers.ToArray())
                w.OnTextChanged(text, start, before, after);
            TextChanged?.Invoke(this, new TextChangedEventArgs(text.ToString(), start, before, after));
        }

        internal void SendAfterTextChanged()
        {
            var editable = _text as IEditable ?? new SpannableStringBuilder(_text);
            foreach (var w in _watchers.ToArray())
                w.AfterTextChanged(editable);
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
        }

        protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
        }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public virtual void AddTextChangedListener(ITextWatcher watcher)
        {
            if (watcher != null)
                _watchers.Add(watcher);
        }

        public virtual void SetOnEditorActionListener(IOnEditorActionListener l) => _editorActionListener = l;

        /// <summary>Runs the editor action (the keyboard's action key) as Android does.</summary>
        public virtual void OnEditorAction(ImeAction actionCode)
        {
            // With neither a listener nor an EditorAction handler nothing happens here, whereas
            // Android's default moves focus on Next and hides the keyboard on Done.
            if (_editorActionListener != null && _editorActionListener.OnEditorAction(this, actionCode, null))
                return;
            if (EditorAction != null)
            {
                var args = new EditorActionEventArgs(true, actionCode, null);
                EditorAction(this, args);
            }
        }

        public virtual string Hint
        {
            get => HintFormatted?.ToString();
            set => HintFormatted = value == null ? null : new Java.Lang.String(value);
        }

        public virtual Java.Lang.ICharSequence HintFormatted { get; set; }

        public virtual void SetTextColor(Color color)
        {
            _textColor = color;
            TextColors = ColorStateList.ValueOf(color);
        }

        public virtual void SetTextColor(ColorStateList colors) => TextColors = colors;

        public virtual ColorStateList TextColors { get; private set; }

        public virtual void SetHintTextColor(Color color) => HintTextColors = ColorStateList.ValueOf(color);

        public virtual void SetHintTextColor(ColorStateList colors) => HintTextColors = colors;

        public virtual ColorStateList HintTextColors { get; private set; }

        public virtual float TextSize { get; set; } = 14f;

        /// <summary>
        /// The unit is ignored and the size stored as given, so TextSize reads back 14 for 14sp;
        /// Android converts by unit and reports pixels.
        /// </summary>
        public virtual void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;

        public virtual Typeface Typeface { get; set; }

        public virtual void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
            TypefaceStyle = style;
        }

        internal TypefaceStyle TypefaceStyle { get; private set; }

        /// <summary>
        /// Empty here; Android applies the style's text attributes (color, size, typeface).
        /// </summary>
        public virtual void SetTextAppearance(int resId)
        {
        }

        public virtual void SetTextAppearance(Context context, int resId)
        {
        }

        public virtual GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

        public virtual int MaxLines { get; set; } = int.MaxValue;
        public virtual int MinLines { get; set; }

        public virtual void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public virtual void SetMinLines(int minLines) => MinLines = minLines;
        public virtual void SetLines(int lines) => MaxLines = MinLines = lines;
        public virtual void SetSingleLine() => SetSingleLine(true);
        public virtual void SetSingleLine(bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;

        /// <summary>
        /// Counts newline-separated segments ("a\nb" gives 2) with no wrapping; Android reports the
        /// laid-out line count, which is 0 until a layout exists.
        /// </summary>
        public virtual int LineCount => string.IsNullOrEmpty(Text) ? 0 : Text.Split('\n').Length;
        /// <summary>
        /// Always null in this stub; on Android it is non-null once the view has been laid out.
        /// </summary>
        public virtual Layout Layout => null;
        public virtual TextPaint Paint { get; } = new TextPaint();
        public virtual PaintFlags PaintFlags { get; set; }

        public virtual TextUtils.TruncateAt Ellipsize { get; set; }

        public virtual InputTypes InputType { get; set; } = InputTypes.ClassText;
        public virtual ImeAction ImeOptions { get; set; }

        public virtual IMovementMethod MovementMethod { get; set; }
        public virtual ITransformationMethod TransformationMethod { get; set; }
        public virtual bool LinksClickable { get; set; } = true;
        public virtual bool TextIsSelectable { get; set; }
        public virtual bool HorizontallyScrolling { get; set; }
        public virtual bool AllCaps { get; set; }
        public virtual int CompoundDrawablePadding { get; set; }
        public virtual float LetterSpacing { get; set; }

        public virtual void SetShadowLayer(float radius, float dx, float dy, Color color)
        {
        }

        public virtual IInputFilter[] GetFilters() => _filters;

        /// <summary>
        /// The filters are only stored; Android's setText runs the text through its input filters,
        /// but here no text ever passes through them.
        /// </summary>
        public virtual void SetFilters(IInputFilter[] filters) => _filters = filters ?? Array.Empty<IInputFilter>();

        IInputFilter[] _filters = Array.Empty<IInputFilter>();

        readonly Drawable[] _compoundDrawables = new Drawable[4];

        public virtual void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            _compoundDrawables[0] = left;
            _compoundDrawables[1] = top;
            _compoundDrawables[2] = right;
            _compoundDrawables[3] = bottom;
        }

        /// <summary>
        /// No bounds are set on the drawables here; Android sets each to its intrinsic size.
        /// </summary>
        public virtual void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            SetCompoundDrawables(left, top, right, bottom);
        }

        public virtual void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
            SetCompoundDrawables(Res(left), Res(top), Res(right), Res(bottom));
        }

        /// <summary>
        /// Start and end map straight to left and right; Android swaps them in right-to-left
        /// layouts.
        /// </summary>
        public virtual void SetCompoundDrawablesRelative(Drawable start, Drawable top, Drawable end, Drawable bottom)
        {
            SetCompoundDrawables(start, top, end, bottom);
        }

        public virtual void SetCompoundDrawablesRelativeWithIntrinsicBounds(Drawable start, Drawable top, Drawable end, Drawable bottom)
        {
            SetCompoundDrawables(start, top, end, bottom);
        }

        public virtual void SetCompoundDrawablesRelativeWithIntrinsicBounds(int start, int top, int end, int bottom)
        {
            SetCompoundDrawables(Res(start), Res(top), Res(end), Res(bottom));
        }

        static Drawable Res(int id) => id == 0 ? null : new ResourceDrawable(id);

        public virtual int SelectionStart { get; private set; }
        public virtual int SelectionEnd { get; private set; }

        internal void SetSelectionInternal(int start, int stop)
        {
            SelectionStart = start;
            SelectionEnd = stop;
        }

        /// <summary>
        /// Only stored; Android also shows an error icon and popup on the view.
        /// </summary>
        public virtual string Error { get; set; }

        public virtual Java.Lang.ICharSequence ErrorFormatted
        {
            get => Error == null ? null : new Java.Lang.String(Error);
            set => Error = value?.ToString();
        }

        public virtual int MaxWidth { get; set; }
        public virtual int MaxHeight { get; set; }
        public virtual void SetMaxWidth(int maxPixels) => MaxWidth = maxPixels;
        public virtual void SetMaxHeight(int maxPixels) => MaxHeight = maxPixels;

        /// <summary>
        /// Padding only; Android adds the width of the compound drawable and its padding.
        /// </summary>
        public virtual int TotalPaddingLeft => PaddingLeft;
        public virtual int TotalPaddingTop => PaddingTop;

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }

        [Register("android/widget/TextView$OnEditorActionListener", "", "Android.Widget.TextView/IOnEditorActionListenerInvoker")]
        public interface IOnEditorActionListener : IJavaObject, IDisposable
        {
            bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e);
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
                Event = e;
            }

            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }

    [Register("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            Focusable = true;
            SetText("", BufferType.Editable);
        }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Focusable = true;
            SetText("", BufferType.Editable);
        }

        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Focusable = true;
            SetText("", BufferType.Editable);
        }

        public EditText(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Focusable = true;
            SetText("", BufferType.Editable);
        }

        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        internal override Java.Lang.ICharSequence WrapForType(Java.Lang.ICharSequence text, BufferType type)
        {
            return base.WrapForType(text, BufferType.Editable);
        }

        public override IEditable EditableText => (IEditable)TextFormatted;

        /// <summary>
        /// Any index is stored, even past the text's length or negative; Android throws
        /// IndexOutOfBoundsException for those.
        /// </summary>
        public virtual void SetSelection(int index) => SetSelectionInternal(index, index);

        public virtual void SetSelection(int start, int stop) => SetSelectionInternal(start, stop);
    }

    // A text view with a check mark; tapping it does not toggle it (its list does).
    [Register("android/widget/CheckedTextView", DoNotGenerateAcw = true)]
    public class CheckedTextView : TextView, ICheckable
    {
        public CheckedTextView(Context context) : base(context)
        {
        }

        public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CheckedTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected CheckedTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual bool Checked { get; set; }

        public virtual void Toggle() => Checked = !Checked;

        public virtual Drawable CheckMarkDrawable { get; set; }
    }

    [Register("android/widget/AutoCompleteTextView", DoNotGenerateAcw = true)]
    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context)
        {
        }

        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AutoCompleteTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The adapter is only kept: no suggestions are filtered or shown, and neither
        /// OnItemClickListener nor ItemClick is ever called here.
        /// </summary>
        public IListAdapter Adapter { get; set; }
        public virtual int Threshold { get; set; } = 2;
        public virtual AdapterView.IOnItemClickListener OnItemClickListener { get; set; }
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
    }

    [Register("android/widget/Button", DoNotGenerateAcw = true)]
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Clickable = true;
            Background = new GradientDrawable(); // the theme's button background
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
            Background = new GradientDrawable(); // the theme's button background
        }

        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Clickable = true;
            Background = new GradientDrawable(); // the theme's button background
        }

        public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Clickable = true;
            Background = new GradientDrawable(); // the theme's button background
        }

        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/widget/CompoundButton", DoNotGenerateAcw = true)]
    public abstract class CompoundButton : Button, ICheckable
    {
        bool _checked;
        IOnCheckedChangeListener _onCheckedChangeListener;
        bool _broadcasting;

        protected CompoundButton(Context context) : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                if (_broadcasting)
                    return;
                _broadcasting = true;
                _onCheckedChangeListener?.OnCheckedChanged(this, value);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                OnCheckedChangedInternal?.Invoke(this, value);
                _broadcasting = false;
            }
        }

        internal Action<CompoundButton, bool> OnCheckedChangedInternal;

        public virtual void Toggle() => Checked = !Checked;

        // A tap toggles the button, then runs its click handlers.
        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public virtual void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) => _onCheckedChangeListener = listener;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual Drawable ButtonDrawable { get; set; }
        public virtual ColorStateList ButtonTintList { get; set; }

        public virtual void SetButtonDrawable(int resId) => ButtonDrawable = resId == 0 ? null : new ResourceDrawable(resId);

        public virtual void SetButtonDrawable(Drawable drawable) => ButtonDrawable = drawable;

        [Register("android/widget/CompoundButton$OnCheckedChangeListener", "", "Android.Widget.CompoundButton/IOnCheckedChangeListenerInvoker")]
        public interface IOnCheckedChangeListener : IJavaObject, IDisposable
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public interface ICheckable : IJavaObject
    {
        bool Checked { get; set; }
        void Toggle();
    }

    [Register("android/widget/CheckBox", DoNotGenerateAcw = true)]
    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected CheckBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register("android/widget/RadioButton", DoNotGenerateAcw = true)]
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected RadioButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // A checked radio button stays checked when tapped again.
        public override void Toggle()
        {
            if (!Checked)
                base.Toggle();
        }
    }

    [Register("android/widget/Switch", DoNotGenerateAcw = true)]
    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }

        public Switch(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected Switch(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual string TextOn { get; set; }
        public virtual string TextOff { get; set; }
        public virtual ColorStateList ThumbTintList { get; set; }
        public virtual ColorStateList TrackTintList { get; set; }
    }

    // ---- Images ----

    [Register("android/widget/ImageView", DoNotGenerateAcw = true)]
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Drawable Drawable { get; private set; }

        public virtual void SetImageResource(int resId) => Drawable = resId == 0 ? null : new ResourceDrawable(resId);

        public virtual void SetImageDrawable(Drawable drawable) => Drawable = drawable;

        public virtual void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(bm);

        public virtual void SetImageURI(Android.Net.Uri uri) => Drawable = uri == null ? null : new UriDrawable(uri);

        public virtual void SetScaleType(ScaleType scaleType) => GetScaleType = scaleType;

        public virtual ScaleType GetScaleType { get; private set; } = ScaleType.FitCenter;

        public virtual bool AdjustViewBounds { get; set; }
        public virtual void SetAdjustViewBounds(bool adjustViewBounds) => AdjustViewBounds = adjustViewBounds;

        public virtual ColorFilter ColorFilter { get; private set; }

        public void SetColorFilter(Color color) => ColorFilter = new PorterDuffColorFilter(color, PorterDuff.Mode.SrcAtop);

        public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);

        public virtual void SetColorFilter(ColorFilter cf) => ColorFilter = cf;

        public virtual void ClearColorFilter() => ColorFilter = null;

        public virtual ColorStateList ImageTintList { get; set; }
        public virtual int ImageAlpha { get; set; } = 255;
        public virtual void SetAlpha(int alpha) => ImageAlpha = alpha;
        /// <summary>
        /// Both max-size setters are empty here; Android limits the view's measured size with them.
        /// </summary>
        public virtual void SetMaxHeight(int maxHeight)
        {
        }

        public virtual void SetMaxWidth(int maxWidth)
        {
        }

        [Register("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
        public sealed class ScaleType : Java.Lang.Object
        {
            readonly string _name;

            /// <summary>
            /// The ordinal is dropped and FitStart and FitEnd have no instance here, unlike
            /// Android's ScaleType enum.
            /// </summary>
            ScaleType(string name, int ordinal)
            {
                _name = name;
            }

            public static ScaleType Center { get; } = new ScaleType("CENTER", 5);
            public static ScaleType CenterCrop { get; } = new ScaleType("CENTER_CROP", 6);
            public static ScaleType CenterInside { get; } = new ScaleType("CENTER_INSIDE", 7);
            public static ScaleType FitCenter { get; } = new ScaleType("FIT_CENTER", 3);
            public static ScaleType FitXy { get; } = new ScaleType("FIT_XY", 1);
            public static ScaleType Matrix { get; } = new ScaleType("MATRIX", 0);

            public override string ToString() => _name;
        }
    }

    [Register("android/widget/ImageButton", DoNotGenerateAcw = true)]
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
            Clickable = true;
        }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }

        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            Clickable = true;
        }

        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    // ---- Layouts ----

    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
        }

        [Register("android/widget/FrameLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height)
            {
                Gravity = gravity;
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
            }

            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
            }

            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public GravityFlags Gravity { get; set; } = (GravityFlags)(-1);
        }
    }

    [Register("android/widget/LinearLayout", DoNotGenerateAcw = true)]
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Orientation Orientation { get; set; } = Orientation.Horizontal;

        public virtual void SetGravity(GravityFlags gravity) => Gravity = gravity;

        internal GravityFlags Gravity { get; private set; }

        /// <summary>
        /// Empty here; Android replaces the horizontal or vertical gravity bits with the given
        /// value.
        /// </summary>
        public virtual void SetHorizontalGravity(GravityFlags horizontalGravity)
        {
        }

        public virtual void SetVerticalGravity(GravityFlags verticalGravity)
        {
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return Orientation == Orientation.Horizontal
                ? new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                : new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        }

        [Register("android/widget/LinearLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public LayoutParams(ViewGroup.LayoutParams p) : base(p)
            {
                if (p is LayoutParams l)
                {
                    Weight = l.Weight;
                    Gravity = l.Gravity;
                }
            }

            /// <summary>
            /// A LinearLayout.LayoutParams passed under its own static type binds here, so no
            /// weight or gravity is copied; Android's copy constructor copies both.
            /// </summary>
            public LayoutParams(ViewGroup.MarginLayoutParams source) : base(source)
            {
            }

            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
            }

            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; } = (GravityFlags)(-1);
        }
    }

    [Register("android/widget/RelativeLayout", DoNotGenerateAcw = true)]
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual GravityFlags Gravity { get; set; }

        public virtual void SetGravity(GravityFlags gravity) => Gravity = gravity;

        public virtual void SetHorizontalGravity(GravityFlags horizontalGravity)
        {
        }

        public virtual void SetVerticalGravity(GravityFlags verticalGravity)
        {
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        public const int True = -1;

        [Register("android/widget/RelativeLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            readonly int[] _rules = new int[22];

            public LayoutParams(int w, int h) : base(w, h)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source)
            {
                if (source is LayoutParams r)
                    Array.Copy(r._rules, _rules, _rules.Length);
            }

            public LayoutParams(ViewGroup.MarginLayoutParams source) : base(source)
            {
            }

            public LayoutParams(LayoutParams source) : base(source)
            {
                Array.Copy(source._rules, _rules, _rules.Length);
            }

            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
            }

            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public bool AlignWithParent { get; set; }

            public virtual void AddRule(LayoutRules verb) => _rules[(int)verb] = True;

            public virtual void AddRule(LayoutRules verb, int subject) => _rules[(int)verb] = subject;

            public virtual int[] GetRules() => (int[])_rules.Clone();
        }
    }

    [Register("android/widget/TableLayout", DoNotGenerateAcw = true)]
    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;
        }

        public TableLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
        }

        [Register("android/widget/TableLayout$LayoutParams", DoNotGenerateAcw = true)]
        public new class LayoutParams : LinearLayout.LayoutParams
        {
            public LayoutParams() : base(MatchParent, WrapContent)
            {
            }

            /// <summary>
            /// The width is kept as passed; Android's TableLayout.LayoutParams sets match_parent as
            /// the width whatever is given.
            /// </summary>
            public LayoutParams(int w, int h) : base(w, h)
            {
            }

            public LayoutParams(int w, int h, float initWeight) : base(w, h, initWeight)
            {
            }

            public LayoutParams(ViewGroup.LayoutParams p) : base(p)
            {
            }
        }
    }

    [Register("android/widget/Space", DoNotGenerateAcw = true)]
    public sealed class Space : View
    {
        public Space(Context context) : base(context)
        {
        }

        public Space(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    [Register("android/widget/ScrollView", DoNotGenerateAcw = true)]
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual bool FillViewport { get; set; }
        public virtual bool SmoothScrollingEnabled { get; set; } = true;

        /// <summary>
        /// Jumps at once through ScrollTo, with no animation.
        /// </summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);

        public void SmoothScrollBy(int dx, int dy) => ScrollBy(dx, dy);

        /// <summary>
        /// These return true without scrolling; Android returns whether the view actually scrolled.
        /// </summary>
        public virtual bool FullScroll(FocusSearchDirection direction) => true;

        public virtual bool PageScroll(FocusSearchDirection direction) => true;

        public virtual bool ArrowScroll(FocusSearchDirection direction) => true;
    }

    [Register("android/widget/HorizontalScrollView", DoNotGenerateAcw = true)]
    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context)
        {
        }

        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual bool FillViewport { get; set; }
        public virtual bool SmoothScrollingEnabled { get; set; } = true;

        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);

        public void SmoothScrollBy(int dx, int dy) => ScrollBy(dx, dy);

        public virtual bool FullScroll(FocusSearchDirection direction) => true;
    }

    // ViewAnimator keeps one displayed child; the others count as hidden.
    [Register("android/widget/ViewAnimator", DoNotGenerateAcw = true)]
    public class ViewAnimator : FrameLayout
    {
        int _displayedChild;

        public ViewAnimator(Context context) : base(context)
        {
        }

        public ViewAnimator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewAnimator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual int DisplayedChild
        {
            get => _displayedChild;
            set
            {
                int count = ChildCount;
                if (count == 0)
                {
                    _displayedChild = 0;
                    return;
                }
                _displayedChild = value >= count ? 0 : value < 0 ? count - 1 : value;
                for (int i = 0; i < count; i++)
                    GetChildAt(i).Visibility = i == _displayedChild ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public virtual View CurrentView => GetChildAt(_displayedChild);

        public virtual void ShowNext() => DisplayedChild = _displayedChild + 1;

        public virtual void ShowPrevious() => DisplayedChild = _displayedChild - 1;

        public override void OnViewAdded(View child)
        {
            base.OnViewAdded(child);
            child.Visibility = ChildCount == 1 ? ViewStates.Visible : ViewStates.Gone;
        }
    }

    [Register("android/widget/ViewSwitcher", DoNotGenerateAcw = true)]
    public class ViewSwitcher : ViewAnimator
    {
        public ViewSwitcher(Context context) : base(context)
        {
        }

        public ViewSwitcher(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewSwitcher(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Does nothing here; Android hides both children so the next view shown starts afresh.
        /// </summary>
        public virtual void Reset()
        {
        }
    }

    // ---- Progress ----

    [Register("android/widget/ProgressBar", DoNotGenerateAcw = true)]
    public class ProgressBar : View
    {
        int _progress;

        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Changing Max or Min leaves the current progress unclamped; Android's setMax and setMin
        /// pull the progress back into the new range.
        /// </summary>
        public virtual int Max { get; set; } = 100;
        public virtual int Min { get; set; }

        public virtual int Progress
        {
            get => _progress;
            set
            {
                int clamped = Math.Max(Min, Math.Min(Max, value));
                if (clamped == _progress)
                    return;
                _progress = clamped;
                OnProgressRefresh(clamped, false);
            }
        }

        public virtual void SetProgress(int progress, bool animate) => Progress = progress;

        internal virtual void OnProgressRefresh(int progress, bool fromUser)
        {
        }

        public virtual bool Indeterminate { get; set; }
        public virtual ColorStateList ProgressTintList { get; set; }
    }

    [Register("android/widget/AbsSeekBar", DoNotGenerateAcw = true)]
    public abstract class AbsSeekBar : ProgressBar
    {
        protected AbsSeekBar(Context context) : base(context)
        {
        }

        protected AbsSeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AbsSeekBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected AbsSeekBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual ColorStateList ThumbTintList { get; set; }
    }

    [Register("android/widget/SeekBar", DoNotGenerateAcw = true)]
    public class SeekBar : AbsSeekBar
    {
        /// <summary>
        /// This stub has no setter for it, so it stays null and only ProgressChanged handlers hear
        /// changes; start and stop tracking are never reported.
        /// </summary>
        IOnSeekBarChangeListener _listener;

        public SeekBar(Context context) : base(context)
        {
        }

        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected SeekBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        internal override void OnProgressRefresh(int progress, bool fromUser)
        {
            _listener?.OnProgressChanged(this, progress, fromUser);
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, progress, fromUser));
        }

        [Register("android/widget/SeekBar$OnSeekBarChangeListener", "", "Android.Widget.SeekBar/IOnSeekBarChangeListenerInvoker")]
        public interface IOnSeekBarChangeListener : IJavaObject, IDisposable
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser)
            {
                SeekBar = seekBar;
                Progress = progress;
                FromUser = fromUser;
            }

            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }

        public class StartTrackingTouchEventArgs : EventArgs
        {
            public StartTrackingTouchEventArgs(SeekBar seekBar) => SeekBar = seekBar;
            public SeekBar SeekBar { get; }
        }

        public class StopTrackingTouchEventArgs : EventArgs
        {
            public StopTrackingTouchEventArgs(SeekBar seekBar) => SeekBar = seekBar;
            public SeekBar SeekBar { get; }
        }
    }

    [Register("android/widget/RatingBar", DoNotGenerateAcw = true)]
    public class RatingBar : AbsSeekBar
    {
        float _rating;
        IOnRatingBarChangeListener _listener;

        public RatingBar(Context context) : base(context)
        {
        }

        public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RatingBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected RatingBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual bool IsIndicator { get; set; }

        /// <summary>
        /// The value is stored as given; Android keeps the rating as progress, rounding it to the
        /// step size and capping it at the number of stars.
        /// </summary>
        public virtual float Rating
        {
            get => _rating;
            set
            {
                if (_rating == value)
                    return;
                _rating = value;
                _listener?.OnRatingChanged(this, value, false);
                RatingBarChange?.Invoke(this, new RatingBarChangeEventArgs(this, value, false));
            }
        }

        public virtual IOnRatingBarChangeListener OnRatingBarChangeListener
        {
            get => _listener;
            set => _listener = value;
        }

        public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;

        [Register("android/widget/RatingBar$OnRatingBarChangeListener", "", "Android.Widget.RatingBar/IOnRatingBarChangeListenerInvoker")]
        public interface IOnRatingBarChangeListener : IJavaObject, IDisposable
        {
            void OnRatingChanged(RatingBar ratingBar, float rating, bool fromUser);
        }

        public class RatingBarChangeEventArgs : EventArgs
        {
            public RatingBarChangeEventArgs(RatingBar ratingBar, float rating, bool fromUser)
            {
                RatingBar = ratingBar;
                Rating = rating;
                FromUser = fromUser;
            }

            public RatingBar RatingBar { get; }
            public float Rating { get; }
            public bool FromUser { get; }
        }
    }

    // ---- Radio groups ----

    // Checking a button in the group unchecks the others and tells the group's listeners.
    [Register("android/widget/RadioGroup", DoNotGenerateAcw = true)]
    public class RadioGroup : LinearLayout
    {
        int _checkedId = NoId;
        IOnCheckedChangeListener _listener;
        bool _protectFromCheckedChange;

        public RadioGroup(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;
        }

        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
        }

        protected RadioGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual int CheckedRadioButtonId => _checkedId;

        public virtual void Check(int id)
        {
            if (id != NoId && id == _checkedId)
                return;
            if (_checkedId != NoId)
                SetCheckedStateForView(_checkedId, false);
            if (id != NoId)
                SetCheckedStateForView(id, true);
            SetCheckedId(id);
        }

        void SetCheckedStateForView(int viewId, bool @checked)
        {
            if (FindViewById(viewId) is RadioButton button)
            {
                _protectFromCheckedChange = true;
                button.Checked = @checked;
                _protectFromCheckedChange = false;
            }
        }

        void SetCheckedId(int id)
        {
            bool changed = id != _checkedId;
            _checkedId = id;
            if (!changed)
                return;
            _listener?.OnCheckedChanged(this, id);
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }

        public override void OnViewAdded(View child)
        {
            base.OnViewAdded(child);
            if (child is RadioButton button)
            {
                if (button.Id == NoId)
                    button.Id = GenerateViewId();
                if (button.Checked)
                {
                    if (_checkedId != NoId)
                        SetCheckedStateForView(_checkedId, false);
                    SetCheckedId(button.Id);
                }
                button.OnCheckedChangedInternal = OnChildCheckedChanged;
            }
        }

        public override void OnViewRemoved(View child)
        {
            base.OnViewRemoved(child);
            if (child is RadioButton button)
                button.OnCheckedChangedInternal = null;
        }

        void OnChildCheckedChanged(CompoundButton button, bool isChecked)
        {
            if (_protectFromCheckedChange)
                return;
            if (isChecked)
            {
                _protectFromCheckedChange = true;
                if (_checkedId != NoId && _checkedId != button.Id)
                    SetCheckedStateForView(_checkedId, false);
                _protectFromCheckedChange = false;
                SetCheckedId(button.Id);
            }
            else if (button.Id == _checkedId)
            {
                SetCheckedId(NoId);
            }
        }

        public virtual void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) => _listener = listener;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        [Register("android/widget/RadioGroup$OnCheckedChangeListener", "", "Android.Widget.RadioGroup/IOnCheckedChangeListenerInvoker")]
        public interface IOnCheckedChangeListener : IJavaObject, IDisposable
        {
            void OnCheckedChanged(RadioGroup group, int checkedId);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId)
            {
                CheckedId = checkedId;
            }

            public int CheckedId { get; }
        }
    }

    // ---- Adapters ----

    [Register("android/widget/Adapter", "", "Android.Widget.IAdapterInvoker")]
    public interface IAdapter : IJavaObject, IDisposable
    {
        int Count { get; }
        bool HasStableIds { get; }
        bool IsEmpty { get; }
        int ViewTypeCount { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        int GetItemViewType(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(Android.Database.DataSetObserver observer);
        void UnregisterDataSetObserver(Android.Database.DataSetObserver observer);
    }

    [Register("android/widget/ListAdapter", "", "Android.Widget.IListAdapterInvoker")]
    public interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();
        bool IsEnabled(int position);
    }

    [Register("android/widget/SpinnerAdapter", "", "Android.Widget.ISpinnerAdapterInvoker")]
    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    [Register("android/widget/Filterable", "", "Android.Widget.IFilterableInvoker")]
    public interface IFilterable : IJavaObject, IDisposable
    {
        Filter Filter { get; }
    }

    [Register("android/widget/SectionIndexer", "", "Android.Widget.ISectionIndexerInvoker")]
    public interface ISectionIndexer : IJavaObject, IDisposable
    {
        int GetPositionForSection(int sectionIndex);
        int GetSectionForPosition(int position);
        Java.Lang.Object[] GetSections();
    }

    // NotifyDataSetChanged tells the registered observers (the list views showing it).
    [Register("android/widget/BaseAdapter", DoNotGenerateAcw = true)]
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        readonly List<Android.Database.DataSetObserver> _observers = new List<Android.Database.DataSetObserver>();

        protected BaseAdapter()
        {
        }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract int Count { get; }
        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public virtual int ViewTypeCount => 1;
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public virtual int GetItemViewType(int position) => 0;
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual bool AreAllItemsEnabled() => true;
        public virtual bool IsEnabled(int position) => true;

        public virtual void RegisterDataSetObserver(Android.Database.DataSetObserver observer)
        {
            // Null and duplicate observers are skipped silently; Android's DataSetObservable
            // throws on both.
            if (observer != null && !_observers.Contains(observer))
                _observers.Add(observer);
        }

        /// <summary>
        /// Removing an observer that is not registered does nothing here; Android throws
        /// IllegalStateException.
        /// </summary>
        public virtual void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) => _observers.Remove(observer);

        public virtual void NotifyDataSetChanged()
        {
            foreach (var o in _observers.ToArray())
                o.OnChanged();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        protected BaseAdapter()
        {
        }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            return JavaObjectExtensions.ToJavaObject(this[position]);
        }
    }

    internal static class JavaObjectExtensions
    {
        internal static Java.Lang.Object ToJavaObject(object value)
        {
            if (value == null)
                return null;
            if (value is Java.Lang.Object jo)
                return jo;
            if (value is string s)
                return new Java.Lang.String(s);
            return new ItemWrapper(value);
        }

        // Wraps a managed list item so that GetItem can hand it out as a Java object.
        internal sealed class ItemWrapper : Java.Lang.Object
        {
            public ItemWrapper(object value) => Value = value;

            public object Value { get; }

            public override string ToString() => Value?.ToString();
        }
    }

    [Register("android/widget/ArrayAdapter", DoNotGenerateAcw = true)]
    public class ArrayAdapter : BaseAdapter, IFilterable
    {
        readonly List<object> _items;
        readonly Context _context;
        readonly int _resource;
        readonly int _textViewResourceId;
        int _dropDownResource;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, 0, new List<object>())
        {
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId) : this(context, resource, textViewResourceId, new List<object>())
        {
        }

        /// <summary>
        /// The array is copied into a growable list, so Add works; Android wraps an array in a
        /// fixed-size list, where Add throws.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, Java.Lang.Object[] objects) : this(context, textViewResourceId, 0, new List<object>(objects))
        {
        }

        /// <summary>
        /// The items are copied, so the adapter and the caller's list no longer share changes;
        /// Android's ArrayAdapter keeps the caller's list itself.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, IList objects) : this(context, textViewResourceId, 0, ToList(objects))
        {
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList objects) : this(context, resource, textViewResourceId, ToList(objects))
        {
        }

        ArrayAdapter(Context context, int resource, int textViewResourceId, List<object> items)
        {
            _context = context;
            _resource = resource;
            _dropDownResource = resource;
            _textViewResourceId = textViewResourceId;
            _items = items;
        }

        static List<object> ToList(IList objects)
        {
            var list = new List<object>();
            if (objects != null)
                foreach (var o in objects)
                    list.Add(o);
            return list;
        }

        public virtual Context Context => _context;

        public override int Count => _items.Count;

        public override Java.Lang.Object GetItem(int position) => JavaObjectExtensions.ToJavaObject(_items[position]);

        public override long GetItemId(int position) => position;

        internal object RawItem(int position) => _items[position];

        public virtual void Add(Java.Lang.Object @object)
        {
            _items.Add(@object);
            NotifyDataSetChanged();
        }

        public virtual void Clear()
        {
            _items.Clear();
            NotifyDataSetChanged();
        }

        public virtual void Insert(Java.Lang.Object @object, int index)
        {
            _items.Insert(index, @object);
            NotifyDataSetChanged();
        }

        public virtual void Remove(Java.Lang.Object @object)
        {
            _items.Remove(@object);
            NotifyDataSetChanged();
        }

        public virtual int GetPosition(Java.Lang.Object item) => _items.IndexOf(item);

        // Builds the row from the adapter's row layout and puts the item's text in its TextView.
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return CreateViewFromResource(position, convertView, parent, _resource);
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return CreateViewFromResource(position, convertView, parent, _dropDownResource);
        }

        View CreateViewFromResource(int position, View convertView, ViewGroup parent, int resource)
        {
            var view = convertView ?? LayoutInflater.From(_context).Inflate(resource, parent, false);
            TextView text = _textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView>(_textViewResourceId);
            // When no TextView is found, a new one is added to a ViewGroup row; Android throws
            // IllegalStateException when the row has no TextView with that id.
            if (text == null && view is ViewGroup)
            {
                text = new TextView(_context);
                ((ViewGroup)view).AddView(text);
            }
            if (text != null)
                text.Text = _items[position]?.ToString();
            return view;
        }

        /// <summary>
        /// Always null here; Android's ArrayAdapter returns a filter that matches items by prefix.
        /// </summary>
        public virtual Filter Filter => null;
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId)
        {
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId) : base(context, resource, textViewResourceId)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, (IList)objects)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, new List<T>(objects))
        {
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, new List<T>(objects))
        {
        }

        public new T GetItem(int position) => (T)RawItem(position);

        public void Add(T @object) => base.Add(JavaObjectExtensions.ToJavaObject(@object));
    }

    [Register("android/widget/Filter", DoNotGenerateAcw = true)]
    public abstract class Filter : Java.Lang.Object
    {
        protected Filter()
        {
        }

        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);

        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        /// <summary>
        /// Both steps run at once on the caller's thread; Android filters on a worker thread and
        /// publishes the results on the main thread later.
        /// </summary>
        public void InvokeFilter(Java.Lang.ICharSequence constraint)
        {
            PublishResults(constraint, PerformFiltering(constraint));
        }

        public void InvokeFilter(string constraint) => InvokeFilter(constraint == null ? null : new Java.Lang.String(constraint));

        [Register("android/widget/Filter$FilterResults", DoNotGenerateAcw = true)]
        public class FilterResults : Java.Lang.Object
        {
            public int Count { get; set; }
            public Java.Lang.Object Values { get; set; }
        }
    }

    // An adapter view keeps its adapter; a host asks it for rows and taps them through PerformItemClick.
    [Register("android/widget/AdapterView", DoNotGenerateAcw = true)]
    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;
        public const long InvalidRowId = long.MinValue;

        IOnItemClickListener _onItemClickListener;
        IOnItemLongClickListener _onItemLongClickListener;
        IOnItemSelectedListener _onItemSelectedListener;
        int _selectedPosition = InvalidPosition;

        protected AdapterView(Context context) : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public IAdapter RawAdapter { get; protected set; }

        public virtual int Count => RawAdapter?.Count ?? 0;

        public virtual View EmptyView { get; set; }

        public IOnItemClickListener OnItemClickListener
        {
            get => _onItemClickListener;
            set => _onItemClickListener = value;
        }

        public IOnItemLongClickListener OnItemLongClickListener
        {
            get => _onItemLongClickListener;
            set => _onItemLongClickListener = value;
        }

        public IOnItemSelectedListener OnItemSelectedListener
        {
            get => _onItemSelectedListener;
            set => _onItemSelectedListener = value;
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        public virtual Java.Lang.Object GetItemAtPosition(int position)
        {
            var adapter = RawAdapter;
            return adapter == null || position < 0 ? null : adapter.GetItem(position);
        }

        public virtual long GetItemIdAtPosition(int position)
        {
            var adapter = RawAdapter;
            return adapter == null || position < 0 ? InvalidRowId : adapter.GetItemId(position);
        }

        public virtual Java.Lang.Object SelectedItem => GetItemAtPosition(_selectedPosition);

        public virtual void SetSelection(int position)
        {
            if (_selectedPosition == position)
                return;
            _selectedPosition = position;
            FireSelected(position);
        }

        internal void FireSelected(int position)
        {
            if (position >= 0 && position < Count)
            {
                long id = GetItemIdAtPosition(position);
                // The view passed is always null here; Android passes the selected row's view.
                _onItemSelectedListener?.OnItemSelected(this, null, position, id);
                ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, id));
            }
            else
            {
                _onItemSelectedListener?.OnNothingSelected(this);
                NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));
            }
        }

        /// <summary>Taps row <paramref name="position"/>: runs the item click listener and the ItemClick handlers.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            bool handled = false;
            if (_onItemClickListener != null)
            {
                _onItemClickListener.OnItemClick(this, view, position, id);
                handled = true;
            }
            if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs(this, view, position, id));
                handled = true;
            }
            return handled;
        }

        [Register("android/widget/AdapterView$OnItemClickListener", "", "Android.Widget.AdapterView/IOnItemClickListenerInvoker")]
        public interface IOnItemClickListener : IJavaObject, IDisposable
        {
            void OnItemClick(AdapterView parent, View view, int position, long id);
        }

        [Register("android/widget/AdapterView$OnItemLongClickListener", "", "Android.Widget.AdapterView/IOnItemLongClickListenerInvoker")]
        public interface IOnItemLongClickListener : IJavaObject, IDisposable
        {
            bool OnItemLongClick(AdapterView parent, View view, int position, long id);
        }

        [Register("android/widget/AdapterView$OnItemSelectedListener", "", "Android.Widget.AdapterView/IOnItemSelectedListenerInvoker")]
        public interface IOnItemSelectedListener : IJavaObject, IDisposable
        {
            void OnItemSelected(AdapterView parent, View view, int position, long id);
            void OnNothingSelected(AdapterView parent);
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id)
            {
                Handled = handled;
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent)
            {
                Parent = parent;
            }

            public AdapterView Parent { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract T Adapter { get; set; }
    }

    // Keeps its adapter and listens for data changes; a host builds rows with GetRowView.
    [Register("android/widget/AbsListView", DoNotGenerateAcw = true)]
    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        IListAdapter _adapter;
        IOnScrollListener _scrollListener;
        readonly AdapterObserver _observer;

        protected AbsListView(Context context) : base(context)
        {
            _observer = new AdapterObserver(this);
        }

        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _observer = new AdapterObserver(this);
        }

        protected AbsListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            _observer = new AdapterObserver(this);
        }

        protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            _observer = new AdapterObserver(this);
        }

        public override IListAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter?.UnregisterDataSetObserver(_observer);
                _adapter = value;
                RawAdapter = value;
                _adapter?.RegisterDataSetObserver(_observer);
                DataChangeCount++;
            }
        }

        /// <summary>How often the adapter was set or reported a change (a host re-reads rows when it moves).</summary>
        public int DataChangeCount { get; private set; }

        /// <summary>Builds the row view at position as the list would, through the adapter's GetView.</summary>
        public View GetRowView(int position) => _adapter?.GetView(position, null, this);

        public virtual ChoiceMode ChoiceMode { get; set; }
        public virtual bool SmoothScrollbarEnabled { get; set; } = true;
        public virtual TranscriptMode TranscriptMode { get; set; }
        public virtual Drawable Selector { get; set; }
        public virtual int FirstVisiblePosition => 0;
        /// <summary>
        /// Never changes here, whatever the ChoiceMode; Android's list checks rows as they are
        /// clicked in single or multiple choice mode.
        /// </summary>
        public virtual int CheckedItemPosition { get; private set; } = InvalidPosition;

        /// <summary>
        /// The scroll listener is stored but never called, and Scroll is never raised, since
        /// nothing scrolls here.
        /// </summary>
        public virtual void SetOnScrollListener(IOnScrollListener l) => _scrollListener = l;

        public event EventHandler<ScrollEventArgs> Scroll;

        public virtual void SmoothScrollToPosition(int position)
        {
        }

        public virtual void SmoothScrollToPositionFromTop(int position, int offset)
        {
        }

        public virtual void SmoothScrollBy(int distance, int duration)
        {
        }

        internal void OnDataChanged() => DataChangeCount++;

        sealed class AdapterObserver : Android.Database.DataSetObserver
        {
            readonly AbsListView _owner;

            public AdapterObserver(AbsListView owner) => _owner = owner;

            public override void OnChanged() => _owner.OnDataChanged();

            public override void OnInvalidated() => _owner.OnDataChanged();
        }

        [Register("android/widget/AbsListView$OnScrollListener", "", "Android.Widget.AbsListView/IOnScrollListenerInvoker")]
        public interface IOnScrollListener : IJavaObject, IDisposable
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState);
        }

        public class ScrollEventArgs : EventArgs
        {
            public ScrollEventArgs(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
            {
                View = view;
                FirstVisibleItem = firstVisibleItem;
                VisibleItemCount = visibleItemCount;
                TotalItemCount = totalItemCount;
            }

            public AbsListView View { get; }
            public int FirstVisibleItem { get; }
            public int VisibleItemCount { get; }
            public int TotalItemCount { get; }
        }

        public class ScrollStateChangedEventArgs : EventArgs
        {
            public ScrollStateChangedEventArgs(AbsListView view, ScrollState scrollState)
            {
                View = view;
                ScrollState = scrollState;
            }

            public AbsListView View { get; }
            public ScrollState ScrollState { get; }
        }
    }

    public enum TranscriptMode
    {
        Disabled = 0,
        Normal = 1,
        AlwaysScroll = 2,
    }

    [Register("android/widget/ListView", DoNotGenerateAcw = true)]
    public class ListView : AbsListView
    {
        readonly List<View> _headers = new List<View>();
        readonly List<View> _footers = new List<View>();

        public ListView(Context context) : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Drawable Divider { get; set; }
        public virtual int DividerHeight { get; set; }

        IListAdapter _wrapped;

        // As Android's ListView, an adapter set with header or footer views is wrapped (HeaderViewListAdapter): the
        // headers come first and the footers last among the list's rows, and positions count them.
        public override IListAdapter Adapter
        {
            get => base.Adapter;
            set
            {
                _wrapped = value;
                base.Adapter = value == null || (_headers.Count == 0 && _footers.Count == 0) ? value : new FixedViewsAdapter(this, value);
            }
        }

        void Rewrap()
        {
            if (_wrapped != null) Adapter = _wrapped;
        }

        public virtual void AddHeaderView(View v) { _headers.Add(v); Rewrap(); }
        public virtual void AddHeaderView(View v, Java.Lang.Object data, bool isSelectable) { _headers.Add(v); Rewrap(); }
        public virtual void AddFooterView(View v) { _footers.Add(v); Rewrap(); }
        public virtual void AddFooterView(View v, Java.Lang.Object data, bool isSelectable) { _footers.Add(v); Rewrap(); }
        public virtual bool RemoveFooterView(View v)
        {
            var removed = _footers.Remove(v);
            if (removed) Rewrap();
            return removed;
        }

        sealed class FixedViewsAdapter : BaseAdapter
        {
            readonly ListView _list;
            readonly IListAdapter _inner;

            public FixedViewsAdapter(ListView list, IListAdapter inner)
            {
                _list = list;
                _inner = inner;
            }

            public override int Count => _list._headers.Count + _inner.Count + _list._footers.Count;
            int Inner(int position) => position - _list._headers.Count;
            bool IsInner(int position) => Inner(position) >= 0 && Inner(position) < _inner.Count;
            /// <summary>
            /// The data and isSelectable given with a header or footer are dropped: such rows
            /// return a null item and are never enabled, whereas Android returns the data given and
            /// enables the row when isSelectable is true.
            /// </summary>
            public override Java.Lang.Object GetItem(int position) => IsInner(position) ? _inner.GetItem(Inner(position)) : null;
            public override long GetItemId(int position) => IsInner(position) ? _inner.GetItemId(Inner(position)) : -1;
            public override View GetView(int position, View convertView, ViewGroup parent)
                => position < _list._headers.Count ? _list._headers[position]
                : IsInner(position) ? _inner.GetView(Inner(position), convertView, parent)
                : _list._footers[position - _list._headers.Count - _inner.Count];
            public override bool IsEnabled(int position) => IsInner(position) && _inner.IsEnabled(Inner(position));
            public override void RegisterDataSetObserver(Android.Database.DataSetObserver observer) => _inner.RegisterDataSetObserver(observer);
            public override void UnregisterDataSetObserver(Android.Database.DataSetObserver observer) => _inner.UnregisterDataSetObserver(observer);
        }

        public virtual void SmoothScrollToPositionFromTop(int position, int offset, int duration)
        {
        }
    }

    [Register("android/widget/AbsSpinner", DoNotGenerateAcw = true)]
    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        ISpinnerAdapter _adapter;

        protected AbsSpinner(Context context) : base(context)
        {
        }

        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AbsSpinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected AbsSpinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Setting an adapter selects its first item, as a spinner shows one item at a time.
        public override ISpinnerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                RawAdapter = value;
                // A null or empty adapter leaves the previous selected position in place, where
                // Android resets it to InvalidPosition; the selection callback also fires at once
                // here rather than after layout.
                if (value != null && value.Count > 0)
                    SetSelection(0);
            }
        }

        public virtual void SetSelection(int position, bool animate) => SetSelection(position);
    }

    [Register("android/widget/Spinner", DoNotGenerateAcw = true)]
    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context)
        {
        }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Spinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// The mode is ignored.
        /// </summary>
        public Spinner(Context context, SpinnerMode mode) : base(context)
        {
        }

        protected Spinner(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual GravityFlags Gravity { get; set; }
    }

    // ---- Video ----

    [Register("android/widget/VideoView", DoNotGenerateAcw = true)]
    public class VideoView : SurfaceView, MediaController.IMediaPlayerControl
    {
        int _position;
        bool _playing;

        public VideoView(Context context) : base(context)
        {
        }

        public VideoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public VideoView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        protected VideoView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Android.Net.Uri VideoUri { get; private set; }

        // The source set is prepared on the main looper, as the media player reports it (no video is read or decoded here).
        public virtual void SetVideoURI(Android.Net.Uri uri)
        {
            VideoUri = uri;
            _position = 0;
            _playing = false;
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => { if (VideoUri == uri) Prepared?.Invoke(this, EventArgs.Empty); });
        }

        public virtual void SetVideoURI(Android.Net.Uri uri, IDictionary<string, string> headers) => SetVideoURI(uri);

        public virtual void SetVideoPath(string path) => SetVideoURI(Android.Net.Uri.Parse(path));

        public virtual void SetMediaController(MediaController controller)
        {
        }

        public event EventHandler Prepared;
        /// <summary>
        /// Never raised here, since nothing plays to an end.
        /// </summary>
        public event EventHandler Completion;

        // No video is decoded here: playing starts and stops only the state the app reads back.
        public virtual void Start() => _playing = true;

        public virtual void Pause() => _playing = false;

        public virtual void Resume()
        {
        }

        public virtual void StopPlayback()
        {
            _playing = false;
            _position = 0;
        }

        public virtual void SeekTo(int msec) => _position = msec;

        public virtual bool IsPlaying => _playing;

        public virtual int CurrentPosition => _position;

        /// <summary>
        /// Always -1, including after Prepared is raised; Android reports the length once the video
        /// is prepared.
        /// </summary>
        public virtual int Duration => -1;

        public virtual int BufferPercentage => 0;

        public virtual bool CanPause() => true;

        public virtual bool CanSeekBackward() => true;

        public virtual bool CanSeekForward() => true;

        public virtual int AudioSessionId => 0;
    }

    [Register("android/widget/MediaController", DoNotGenerateAcw = true)]
    public class MediaController : FrameLayout
    {
        public MediaController(Context context) : base(context)
        {
        }

        public MediaController(Context context, bool useFastForward) : base(context)
        {
        }

        public MediaController(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual void SetAnchorView(View view)
        {
        }

        public virtual void SetMediaPlayer(IMediaPlayerControl player)
        {
        }

        /// <summary>
        /// Show and Hide do nothing here, and IsShowing stays false.
        /// </summary>
        public virtual void Show()
        {
        }

        public virtual void Show(int timeout)
        {
        }

        public virtual void Hide()
        {
        }

        public virtual bool IsShowing => false;

        [Register("android/widget/MediaController$MediaPlayerControl", "", "Android.Widget.MediaController/IMediaPlayerControlInvoker")]
        public interface IMediaPlayerControl : IJavaObject
        {
            int AudioSessionId { get; }
            int BufferPercentage { get; }
            int CurrentPosition { get; }
            int Duration { get; }
            bool IsPlaying { get; }
            bool CanPause();
            bool CanSeekBackward();
            bool CanSeekForward();
            void Pause();
            void SeekTo(int pos);
            void Start();
        }
    }

    // ---- Popups ----

    // A popup window keeps its content view and whether it shows; nothing is drawn.
    [Register("android/widget/PopupWindow", DoNotGenerateAcw = true)]
    public class PopupWindow : Java.Lang.Object
    {
        IOnDismissListener _dismissListener;

        public PopupWindow()
        {
        }

        public PopupWindow(Context context)
        {
        }

        public PopupWindow(View contentView)
        {
            ContentView = contentView;
        }

        public PopupWindow(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public PopupWindow(View contentView, int width, int height)
        {
            ContentView = contentView;
            Width = width;
            Height = height;
        }

        public PopupWindow(View contentView, int width, int height, bool focusable)
        {
            ContentView = contentView;
            Width = width;
            Height = height;
            Focusable = focusable;
        }

        /// <summary>The popup windows showing now (the host prints them).</summary>
        public static List<PopupWindow> Showing { get; } = new List<PopupWindow>();

        public virtual View ContentView { get; set; }
        public virtual int Width { get; set; }
        public virtual int Height { get; set; }
        public virtual bool Focusable { get; set; }
        public virtual bool OutsideTouchable { get; set; }
        public virtual int AnimationStyle { get; set; }
        public virtual float Elevation { get; set; }
        public virtual bool IsShowing { get; private set; }
        public virtual SoftInput SoftInputMode { get; set; }

        public virtual void SetBackgroundDrawable(Drawable background) => Background = background;

        public virtual Drawable Background { get; set; }

        public virtual void ShowAsDropDown(View anchor) => Show();

        public virtual void ShowAsDropDown(View anchor, int xoff, int yoff) => Show();

        public virtual void ShowAsDropDown(View anchor, int xoff, int yoff, GravityFlags gravity) => Show();

        public virtual void ShowAtLocation(View parent, GravityFlags gravity, int x, int y) => Show();

        /// <summary>
        /// Shows even with no content view; Android's show methods return without showing when the
        /// popup is already up or has no content.
        /// </summary>
        void Show()
        {
            IsShowing = true;
            if (!Showing.Contains(this))
                Showing.Add(this);
        }

        public virtual void Update()
        {
        }

        public virtual void Update(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public virtual void Update(View anchor, int width, int height)
        {
            Width = width;
            Height = height;
        }

        public virtual void Update(int x, int y, int width, int height)
        {
            Width = width;
            Height = height;
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Showing.Remove(this);
            _dismissListener?.OnDismiss();
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void SetOnDismissListener(IOnDismissListener onDismissListener) => _dismissListener = onDismissListener;

        public event EventHandler DismissEvent;

        [Register("android/widget/PopupWindow$OnDismissListener", "", "Android.Widget.PopupWindow/IOnDismissListenerInvoker")]
        public interface IOnDismissListener : IJavaObject, IDisposable
        {
            void OnDismiss();
        }
    }

    [Register("android/widget/PopupMenu", DoNotGenerateAcw = true)]
    public class PopupMenu : Java.Lang.Object
    {
        readonly Context _context;
        IOnMenuItemClickListener _listener;
        IOnDismissListener _dismissListener;

        public PopupMenu(Context context, View anchor)
        {
            _context = context;
            Anchor = anchor;
        }

        public PopupMenu(Context context, View anchor, GravityFlags gravity) : this(context, anchor)
        {
        }

        /// <summary>The popup menu showing now (the host prints it).</summary>
        public static PopupMenu Showing { get; private set; }

        public View Anchor { get; }

        /// <summary>Stand-in only: the context it was made with (the host shows it over that activity).</summary>
        public Context Context => _context;

        public virtual IMenu Menu { get; } = new MenuStandIn();

        public virtual MenuInflater MenuInflater => new MenuInflater(_context);

        public virtual void Inflate(int menuRes) => MenuInflater.Inflate(menuRes, Menu);

        public virtual void Show() => Showing = this;

        /// <summary>
        /// The dismiss listener and DismissEvent run even if the menu was not showing; on Android
        /// they follow only the dismissal of a showing menu.
        /// </summary>
        public virtual void Dismiss()
        {
            if (Showing == this)
                Showing = null;
            _dismissListener?.OnDismiss(this);
            DismissEvent?.Invoke(this, new DismissEventArgs(this));
        }

        public virtual void SetOnMenuItemClickListener(IOnMenuItemClickListener listener) => _listener = listener;

        public virtual void SetOnDismissListener(IOnDismissListener listener) => _dismissListener = listener;

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public event EventHandler<DismissEventArgs> DismissEvent;

        /// <summary>Taps a menu item: the listener and MenuItemClick handlers run, then the menu closes.</summary>
        public virtual bool PerformItemClick(IMenuItem item)
        {
            bool handled = item is MenuItemStandIn standIn && standIn.InvokeClickListener();
            if (!handled && _listener != null)
                handled = _listener.OnMenuItemClick(item);
            if (!handled && MenuItemClick != null)
            {
                var args = new MenuItemClickEventArgs(true, item);
                MenuItemClick(this, args);
                handled = args.Handled;
            }
            Dismiss();
            return handled;
        }

        [Register("android/widget/PopupMenu$OnMenuItemClickListener", "", "Android.Widget.PopupMenu/IOnMenuItemClickListenerInvoker")]
        public interface IOnMenuItemClickListener : IJavaObject, IDisposable
        {
            bool OnMenuItemClick(IMenuItem item);
        }

        [Register("android/widget/PopupMenu$OnDismissListener", "", "Android.Widget.PopupMenu/IOnDismissListenerInvoker")]
        public interface IOnDismissListener : IJavaObject, IDisposable
        {
            void OnDismiss(PopupMenu menu);
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }

        public class DismissEventArgs : EventArgs
        {
            public DismissEventArgs(PopupMenu menu) => Menu = menu;
            public PopupMenu Menu { get; }
        }
    }

    // ---- Pickers ----

    [Register("android/widget/DatePicker", DoNotGenerateAcw = true)]
    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context)
        {
        }

        public DatePicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual int Year { get; private set; } = DateTime.Today.Year;
        public virtual int Month { get; private set; } = DateTime.Today.Month - 1;
        public virtual int DayOfMonth { get; private set; } = DateTime.Today.Day;
        public virtual DateTime DateTime => new DateTime(Year, Month + 1, DayOfMonth);

        /// <summary>
        /// Nothing is checked or reported here: no listener is told, and a bad date throws only
        /// when the DateTime property is read; Android notifies the listener given to Init.
        /// </summary>
        public virtual void UpdateDate(int year, int month, int dayOfMonth)
        {
            Year = year;
            Month = month;
            DayOfMonth = dayOfMonth;
        }

        /// <summary>
        /// The listener is not kept, so later date changes reach no one.
        /// </summary>
        public virtual void Init(int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener onDateChangedListener)
        {
            UpdateDate(year, monthOfYear, dayOfMonth);
        }

        [Register("android/widget/DatePicker$OnDateChangedListener", "", "Android.Widget.DatePicker/IOnDateChangedListenerInvoker")]
        public interface IOnDateChangedListener : IJavaObject, IDisposable
        {
            void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth);
        }
    }

    [Register("android/widget/TimePicker", DoNotGenerateAcw = true)]
    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context)
        {
        }

        public TimePicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
