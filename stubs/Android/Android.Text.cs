// Stand-in for Android: Android.Text (spannable text, text watchers, input types, TextUtils, Html),
// Android.Text.Style (spans), Android.Text.Method (movement and transformation methods),
// Android.Text.Util (Linkify) and Android.Text.Format, with only the members the project calls.
// Spannable text keeps its characters and the spans set on it; spans draw nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Math = System.Math;

namespace Android.Text
{
    [Flags]
    public enum SpanTypes
    {
        Composing = 256,
        ExclusiveExclusive = 33,
        ExclusiveInclusive = 34,
        InclusiveExclusive = 17,
        InclusiveInclusive = 18,
        Intermediate = 512,
        MarkMark = 17,
        MarkPoint = 18,
        Paragraph = 51,
        PointMark = 33,
        PointPoint = 34,
        PointMarkMask = 51,
        Priority = 16711680,
        PriorityShift = 16,
        User = -16777216,
        UserShift = 24,
    }

    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        ClassDatetime = 4,
        MaskClass = 15,
        TextVariationEmailAddress = 32,
        TextVariationEmailSubject = 48,
        TextVariationFilter = 176,
        TextVariationLongMessage = 80,
        TextVariationNormal = 0,
        TextVariationPassword = 128,
        TextVariationPersonName = 96,
        TextVariationPhonetic = 192,
        TextVariationPostalAddress = 112,
        TextVariationShortMessage = 64,
        TextVariationUri = 16,
        TextVariationVisiblePassword = 144,
        TextVariationWebEditText = 160,
        TextVariationWebEmailAddress = 208,
        TextVariationWebPassword = 224,
        NumberVariationPassword = 16,
        NumberFlagSigned = 4096,
        NumberFlagDecimal = 8192,
        TextFlagCapCharacters = 4096,
        TextFlagCapWords = 8192,
        TextFlagCapSentences = 16384,
        TextFlagAutoCorrect = 32768,
        TextFlagAutoComplete = 65536,
        TextFlagMultiLine = 131072,
        TextFlagImeMultiLine = 262144,
        TextFlagNoSuggestions = 524288,
        DatetimeVariationDate = 16,
        DatetimeVariationTime = 32,
        MaskFlags = 16773120,
        MaskVariation = 4080,
    }

    [Register("android/text/Spanned", "", "Android.Text.ISpannedInvoker")]
    public interface ISpanned : ICharSequence
    {
        Java.Lang.Object[] GetSpans(int start, int end, Class type);
        int GetSpanStart(Java.Lang.Object tag);
        int GetSpanEnd(Java.Lang.Object tag);
        SpanTypes GetSpanFlags(Java.Lang.Object tag);
        int NextSpanTransition(int start, int limit, Class type);
    }

    [Register("android/text/Spannable", "", "Android.Text.ISpannableInvoker")]
    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
        void RemoveSpan(Java.Lang.Object what);
    }

    [Register("android/text/Editable", "", "Android.Text.IEditableInvoker")]
    public interface IEditable : ISpannable, IAppendable
    {
        IInputFilter[] GetFilters();
        void SetFilters(IInputFilter[] filters);
        void Clear();
        void ClearSpans();
        IEditable Delete(int st, int en);
        IEditable Insert(int where, ICharSequence text);
        IEditable Replace(int st, int en, ICharSequence text);
    }

    [Register("android/text/NoCopySpan", "", "Android.Text.INoCopySpanInvoker")]
    public interface INoCopySpan : IJavaObject
    {
    }

    [Register("android/text/TextWatcher", "", "Android.Text.ITextWatcherInvoker")]
    public interface ITextWatcher : INoCopySpan, IDisposable
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(ICharSequence s, int start, int count, int after);
        void OnTextChanged(ICharSequence s, int start, int before, int count);
    }

    [Register("android/text/InputFilter", "", "Android.Text.IInputFilterInvoker")]
    public interface IInputFilter : IJavaObject, IDisposable
    {
        ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
        {
            Text = text;
            Start = start;
            BeforeCount = beforeCount;
            AfterCount = afterCount;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable)
        {
            Editable = editable;
        }

        public IEditable Editable { get; }
    }

    // Text with spans: the characters and the (span, start, end, flags) entries set on them.
    public abstract class SpannableBase : Java.Lang.Object, ISpannable
    {
        internal sealed class SpanEntry
        {
            public Java.Lang.Object Span;
            public int Start;
            public int End;
            public SpanTypes Flags;
        }

        internal readonly List<SpanEntry> Spans = new List<SpanEntry>();

        internal abstract string Chars { get; }

        protected SpannableBase()
        {
        }

        /// <summary>
        /// Every span is copied here, including those that implement INoCopySpan, such as text
        /// watchers. Android's copying constructors leave NoCopySpan spans behind.
        /// </summary>
        internal void CopySpansFrom(ICharSequence source, int start, int end, int offset)
        {
            if (source is SpannableBase other)
            {
                foreach (var e in other.Spans)
                {
                    int s = Math.Max(e.Start, start), en = Math.Min(e.End, end);
                    if (s <= en && (s < en || e.Start == e.End))
                        Spans.Add(new SpanEntry { Span = e.Span, Start = s - start + offset, End = en - start + offset, Flags = e.Flags });
                }
            }
        }

        public char CharAt(int index) => Chars[index];

        public int Length() => Chars.Length;

        public abstract ICharSequence SubSequenceFormatted(int start, int end);

        public override string ToString() => Chars;

        public IEnumerator<char> GetEnumerator() => Chars.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// The only checks are on order and range. Android also throws when a Paragraph span does
        /// not start and end at a line boundary.
        /// </summary>
        public virtual void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            if (start > end)
                throw new IndexOutOfBoundsException("setSpan (" + start + " ... " + end + ") has end before start");
            if (start < 0 || end > Chars.Length)
                throw new IndexOutOfBoundsException("setSpan (" + start + " ... " + end + ") ends beyond length " + Chars.Length);
            RemoveSpan(what);
            Spans.Add(new SpanEntry { Span = what, Start = start, End = end, Flags = flags });
        }

        public virtual void RemoveSpan(Java.Lang.Object what) => Spans.RemoveAll(e => ReferenceEquals(e.Span, what));

        public virtual Java.Lang.Object[] GetSpans(int start, int end, Class type)
        {
            var result = new List<Java.Lang.Object>();
            foreach (var e in Spans)
            {
                if (e.Start > end || e.End < start)
                    continue;
                if (type == null || type.IsInstance(e.Span))
                    result.Add(e.Span);
            }
            return result.ToArray();
        }

        public T[] GetSpans<T>(int start, int end) where T : Java.Lang.Object
        {
            var result = new List<T>();
            foreach (var e in Spans)
            {
                if (e.Start > end || e.End < start)
                    continue;
                if (e.Span is T t)
                    result.Add(t);
            }
            return result.ToArray();
        }

        public virtual int GetSpanStart(Java.Lang.Object tag) => Spans.Find(e => ReferenceEquals(e.Span, tag))?.Start ?? -1;

        public virtual int GetSpanEnd(Java.Lang.Object tag) => Spans.Find(e => ReferenceEquals(e.Span, tag))?.End ?? -1;

        public virtual SpanTypes GetSpanFlags(Java.Lang.Object tag) => Spans.Find(e => ReferenceEquals(e.Span, tag))?.Flags ?? 0;

        public virtual int NextSpanTransition(int start, int limit, Class type)
        {
            int next = limit;
            foreach (var e in Spans)
            {
                if (type != null && !type.IsInstance(e.Span))
                    continue;
                if (e.Start > start && e.Start < next)
                    next = e.Start;
                if (e.End > start && e.End < next)
                    next = e.End;
            }
            return next;
        }
    }

    [Register("android/text/SpannableString", DoNotGenerateAcw = true)]
    public class SpannableString : SpannableBase
    {
        readonly string _text;

        public SpannableString(string source)
        {
            _text = source ?? throw new NullPointerException();
        }

        public SpannableString(ICharSequence source)
        {
            _text = source?.ToString() ?? throw new NullPointerException();
            CopySpansFrom(source, 0, _text.Length, 0);
        }

        internal override string Chars => _text;

        public static SpannableString ValueOf(ICharSequence source) => source as SpannableString ?? new SpannableString(source);

        public override ICharSequence SubSequenceFormatted(int start, int end)
        {
            var sub = new SpannableString(_text.Substring(start, end - start));
            sub.CopySpansFrom(this, start, end, 0);
            return sub;
        }
    }

    [Register("android/text/SpannedString", DoNotGenerateAcw = true)]
    public sealed class SpannedString : SpannableBase
    {
        readonly string _text;

        public SpannedString(ICharSequence source)
        {
            _text = source?.ToString() ?? "";
            CopySpansFrom(source, 0, _text.Length, 0);
        }

        internal SpannedString(string text)
        {
            _text = text ?? "";
        }

        internal override string Chars => _text;

        public override ICharSequence SubSequenceFormatted(int start, int end)
        {
            var sub = new SpannedString(_text.Substring(start, end - start));
            sub.CopySpansFrom(this, start, end, 0);
            return sub;
        }

        public override void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
            throw new UnsupportedOperationException();
        }
    }

    // Editable text: edits move the spans after them, and input filters apply to inserted text.
    [Register("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
    public class SpannableStringBuilder : SpannableBase, IEditable
    {
        readonly System.Text.StringBuilder _text;
        IInputFilter[] _filters = Array.Empty<IInputFilter>();

        public SpannableStringBuilder()
        {
            _text = new System.Text.StringBuilder();
        }

        public SpannableStringBuilder(string text)
        {
            _text = new System.Text.StringBuilder(text ?? "");
        }

        public SpannableStringBuilder(ICharSequence text)
        {
            _text = new System.Text.StringBuilder(text?.ToString() ?? "");
            CopySpansFrom(text, 0, _text.Length, 0);
        }

        public SpannableStringBuilder(ICharSequence text, int start, int end)
        {
            _text = new System.Text.StringBuilder(text.ToString().Substring(start, end - start));
            CopySpansFrom(text, start, end, 0);
        }

        internal override string Chars => _text.ToString();

        public static SpannableStringBuilder ValueOf(ICharSequence source) => source as SpannableStringBuilder ?? new SpannableStringBuilder(source);

        public override ICharSequence SubSequenceFormatted(int start, int end) => new SpannableStringBuilder(this, start, end);

        public IInputFilter[] GetFilters() => _filters;

        public void SetFilters(IInputFilter[] filters) => _filters = filters ?? throw new IllegalArgumentException();

        public IEditable Replace(int st, int en, ICharSequence text) => Replace(st, en, text, 0, text?.Length() ?? 0);

        public IEditable Replace(int st, int en, ICharSequence text, int start, int end)
        {
            foreach (var filter in _filters)
            {
                var filtered = filter.FilterFormatted(text, start, end, this, st, en);
                if (filtered != null)
                {
                    text = filtered;
                    start = 0;
                    end = filtered.Length();
                }
            }
            var insert = text == null ? "" : text.ToString().Substring(start, end - start);
            int delta = insert.Length - (en - st);
            _text.Remove(st, en - st);
            _text.Insert(st, insert);
            // The span flags are not used to place span ends. A start at or after the replaced
            // range always moves past the inserted text, and so does an end. So text inserted at a
            // span's start is never taken in, and text inserted at its end always is. Android
            // keeps a mark end before inserted text and a point end after it, as the flags say.
            // For example, Android's InclusiveInclusive span takes in text inserted at its start.
            for (int i = Spans.Count - 1; i >= 0; i--)
            {
                var e = Spans[i];
                if (e.Start >= en)
                    e.Start += delta;
                else if (e.Start > st)
                    e.Start = st;
                if (e.End >= en)
                    e.End += delta;
                else if (e.End > st)
                    e.End = st + insert.Length;
                if (e.Start == e.End && st != en && e.Start == st && insert.Length == 0 && (e.Flags & SpanTypes.ExclusiveExclusive) == SpanTypes.ExclusiveExclusive)
                    Spans.RemoveAt(i);
            }
            CopySpansFrom(text, start, end, st);
            return this;
        }

        public IEditable Insert(int where, ICharSequence text) => Replace(where, where, text);

        public IEditable Insert(int where, string text) => Replace(where, where, new Java.Lang.String(text));

        public IEditable Delete(int st, int en) => Replace(st, en, new Java.Lang.String(""));

        public void Clear() => Replace(0, _text.Length, new Java.Lang.String(""));

        public void ClearSpans() => Spans.Clear();

        public IAppendable Append(ICharSequence csq) => Replace(_text.Length, _text.Length, csq);

        public IAppendable Append(ICharSequence csq, int start, int end) => Replace(_text.Length, _text.Length, csq, start, end);

        public IAppendable Append(char c) => Replace(_text.Length, _text.Length, new Java.Lang.String(c.ToString()));

        public SpannableStringBuilder Append(string text)
        {
            Replace(_text.Length, _text.Length, new Java.Lang.String(text ?? "null"));
            return this;
        }

        public SpannableStringBuilder Append(ICharSequence text, Java.Lang.Object what, SpanTypes flags)
        {
            int start = _text.Length;
            Append(text);
            SetSpan(what, start, _text.Length, flags);
            return this;
        }

        public SpannableStringBuilder Append(string text, Java.Lang.Object what, SpanTypes flags) => Append(new Java.Lang.String(text), what, flags);
    }

    [Register("android/text/TextUtils", DoNotGenerateAcw = true)]
    public class TextUtils : Java.Lang.Object
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);

        public static bool IsEmpty(ICharSequence str) => str == null || str.Length() == 0;

        public static bool IsDigitsOnly(string str)
        {
            foreach (var c in str)
                if (!char.IsDigit(c))
                    return false;
            return true;
        }

        public static bool IsDigitsOnly(ICharSequence str) => IsDigitsOnly(str.ToString());

        public static string Join(string delimiter, IEnumerable tokens)
        {
            var parts = new List<string>();
            foreach (var t in tokens)
                parts.Add(t?.ToString());
            return string.Join(delimiter, parts);
        }

        public static string Join(string delimiter, Java.Lang.Object[] tokens) => Join(delimiter, (IEnumerable)tokens);

        public static bool Equals(string a, string b) => a == b;

        public static bool Equals(ICharSequence a, ICharSequence b) => a?.ToString() == b?.ToString();

        public static string HtmlEncode(string s) => WebUtility.HtmlEncode(s);

        public static ICharSequence ConcatFormatted(params ICharSequence[] text)
        {
            var sb = new SpannableStringBuilder();
            foreach (var t in text)
                sb.Append(t);
            return sb;
        }

        public static string Concat(params ICharSequence[] text) => ConcatFormatted(text).ToString();

        public static string[] Split(string text, string expression) => text.Length == 0 ? Array.Empty<string>() : Regex.Split(text, expression);

        /// <summary>
        /// The text comes back whole, and the paint, width and truncation point are ignored.
        /// Android shortens text that does not fit the width and adds an ellipsis.
        /// </summary>
        public static string Ellipsize(ICharSequence text, Android.Text.TextPaint p, float avail, TruncateAt @where) => text?.ToString();

        [Register("android/text/TextUtils$TruncateAt", DoNotGenerateAcw = true)]
        public sealed class TruncateAt : Java.Lang.Object
        {
            readonly string _name;

            TruncateAt(string name)
            {
                _name = name;
            }

            public override string ToString() => _name;

            public static TruncateAt End { get; } = new TruncateAt("END");
            public static TruncateAt Middle { get; } = new TruncateAt("MIDDLE");
            public static TruncateAt Start { get; } = new TruncateAt("START");
        }
    }

    [Flags]
    public enum FromHtmlOptions
    {
        ModeLegacy = 0,
        ModeCompact = 63,
        OptionUseCssColors = 256,
        SeparatorLineBreakParagraph = 1,
        SeparatorLineBreakHeading = 2,
        SeparatorLineBreakListItem = 4,
        SeparatorLineBreakList = 8,
        SeparatorLineBreakDiv = 16,
        SeparatorLineBreakBlockquote = 32,
    }

    // Converts HTML to its text: tags go, line and paragraph breaks become new lines and entities are decoded.
    [Register("android/text/Html", DoNotGenerateAcw = true)]
    public class Html : Java.Lang.Object
    {
        public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);

        /// <summary>
        /// Only plain text comes out, with no spans set. Android's conversion adds spans for tags
        /// such as b, i, a and font. Those spans carry bold, italics, links and colours, and here
        /// they are lost.
        /// </summary>
        public static ISpanned FromHtml(string source, FromHtmlOptions flags)
        {
            if (source == null)
                source = "";
            bool compact = (flags & FromHtmlOptions.SeparatorLineBreakParagraph) != 0;
            var text = Regex.Replace(source, @"\s+", " ");
            text = Regex.Replace(text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</(p|div|h[1-6]|li|blockquote)\s*>", compact ? "\n" : "\n\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<(script|style)[^>]*>.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"<[^>]+>", "");
            text = WebUtility.HtmlDecode(text);
            return new SpannedString(text.TrimEnd('\n'));
        }
    }

    [Register("android/text/TextPaint", DoNotGenerateAcw = true)]
    public class TextPaint : Paint
    {
        public TextPaint()
        {
        }

        public TextPaint(PaintFlags flags) : base(flags)
        {
        }

        public TextPaint(Paint p) : base(p)
        {
        }

        public int LinkColor { get; set; }
        public float Density { get; set; } = 1f;
    }

    // Lines are the text's new-line separated parts; offsets count characters.
    [Register("android/text/Layout", DoNotGenerateAcw = true)]
    public abstract class Layout : Java.Lang.Object
    {
        readonly string _text;

        protected Layout(ICharSequence text, TextPaint paint, int width, Alignment align, float spacingMult, float spacingAdd)
        {
            _text = text?.ToString() ?? "";
            Paint = paint;
            Width = width;
        }

        public virtual TextPaint Paint { get; }
        public virtual int Width { get; }
        public virtual int Height => LineCount * (int)((Paint?.TextSize ?? 14f) * 1.2f);

        /// <summary>
        /// Lines are split only at new-line characters, and the width never wraps them. Height and
        /// line tops use a fixed 1.2 times the text size, where Android measures the laid-out text.
        /// </summary>
        public virtual int LineCount => _text.Split('\n').Length;

        public virtual int GetLineStart(int line)
        {
            int pos = 0;
            var lines = _text.Split('\n');
            for (int i = 0; i < line && i < lines.Length; i++)
                pos += lines[i].Length + 1;
            return Math.Min(pos, _text.Length);
        }

        public virtual int GetLineForVertical(int vertical) => Math.Max(0, Math.Min(LineCount - 1, vertical / Math.Max(1, (int)((Paint?.TextSize ?? 14f) * 1.2f))));

        /// <summary>
        /// The horizontal position is ignored, so a tap anywhere on a line gives the line's first
        /// offset. Android's layout gives the character nearest to that x position.
        /// </summary>
        public virtual int GetOffsetForHorizontal(int line, float horiz) => GetLineStart(line);

        public virtual int GetLineTop(int line) => line * (int)((Paint?.TextSize ?? 14f) * 1.2f);

        public sealed class Alignment : Java.Lang.Object
        {
            Alignment()
            {
            }
        }
    }

    [Register("android/text/Selection", DoNotGenerateAcw = true)]
    public class Selection : Java.Lang.Object
    {
        /// <summary>
        /// Both overloads do nothing. Android records the selection as selection spans on the text,
        /// so code that reads the selection back finds none here.
        /// </summary>
        public static void SetSelection(ISpannable text, int index)
        {
        }

        public static void SetSelection(ISpannable text, int start, int stop)
        {
        }
    }
}

namespace Android.Text.Style
{
    [Register("android/text/style/ParcelableSpan", "", "Android.Text.Style.IParcelableSpanInvoker")]
    public interface IParcelableSpan : IJavaObject
    {
        int SpanTypeId { get; }
    }

    [Register("android/text/style/UpdateAppearance", "", "Android.Text.Style.IUpdateAppearanceInvoker")]
    public interface IUpdateAppearance : IJavaObject
    {
    }

    [Register("android/text/style/UpdateLayout", "", "Android.Text.Style.IUpdateLayoutInvoker")]
    public interface IUpdateLayout : IUpdateAppearance
    {
    }

    [Register("android/text/style/CharacterStyle", DoNotGenerateAcw = true)]
    public abstract class CharacterStyle : Java.Lang.Object
    {
        protected CharacterStyle()
        {
        }

        protected CharacterStyle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void UpdateDrawState(TextPaint tp);

        /// <summary>
        /// The same object comes back. Android's Wrap returns a new wrapper object around the given
        /// style, so that one style can be set more than once on the same text.
        /// </summary>
        public static CharacterStyle Wrap(CharacterStyle cs) => cs;
    }

    [Register("android/text/style/MetricAffectingSpan", DoNotGenerateAcw = true)]
    public abstract class MetricAffectingSpan : CharacterStyle, IUpdateLayout
    {
        protected MetricAffectingSpan()
        {
        }

        protected MetricAffectingSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void UpdateMeasureState(TextPaint textPaint);
    }

    [Register("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
    public class ForegroundColorSpan : CharacterStyle, IUpdateAppearance, IParcelableSpan
    {
        public ForegroundColorSpan(Color color)
        {
            ForegroundColor = color;
        }

        public ForegroundColorSpan(int color)
        {
            ForegroundColor = color;
        }

        public virtual int ForegroundColor { get; }
        public virtual int SpanTypeId => 2;

        public override void UpdateDrawState(TextPaint ds) => ds.Color = new Color(ForegroundColor);
    }

    [Register("android/text/style/RelativeSizeSpan", DoNotGenerateAcw = true)]
    public class RelativeSizeSpan : MetricAffectingSpan, IParcelableSpan
    {
        public RelativeSizeSpan(float proportion)
        {
            SizeChange = proportion;
        }

        public virtual float SizeChange { get; }
        public virtual int SpanTypeId => 3;

        public override void UpdateDrawState(TextPaint ds) => ds.TextSize *= SizeChange;

        public override void UpdateMeasureState(TextPaint ds) => ds.TextSize *= SizeChange;
    }

    [Register("android/text/style/AbsoluteSizeSpan", DoNotGenerateAcw = true)]
    public class AbsoluteSizeSpan : MetricAffectingSpan, IParcelableSpan
    {
        public AbsoluteSizeSpan(int size) : this(size, false)
        {
        }

        public AbsoluteSizeSpan(int size, bool dip)
        {
            Size = size;
            Dip = dip;
        }

        public virtual int Size { get; }
        public virtual bool Dip { get; }
        public virtual int SpanTypeId => 16;

        /// <summary>
        /// Dip is ignored, and Size is always used as pixels. Android multiplies Size by the
        /// paint's density when Dip is true.
        /// </summary>
        public override void UpdateDrawState(TextPaint ds) => ds.TextSize = Size;

        public override void UpdateMeasureState(TextPaint ds) => ds.TextSize = Size;
    }

    [Register("android/text/style/StyleSpan", DoNotGenerateAcw = true)]
    public class StyleSpan : MetricAffectingSpan, IParcelableSpan
    {
        public StyleSpan(TypefaceStyle style)
        {
            Style = style;
        }

        public virtual TypefaceStyle Style { get; }
        public virtual int SpanTypeId => 7;

        public override void UpdateDrawState(TextPaint ds) => ds.SetTypeface(Typeface.Create(ds.Typeface, Style));

        public override void UpdateMeasureState(TextPaint paint) => paint.SetTypeface(Typeface.Create(paint.Typeface, Style));
    }

    [Register("android/text/style/TypefaceSpan", DoNotGenerateAcw = true)]
    public class TypefaceSpan : MetricAffectingSpan, IParcelableSpan
    {
        public TypefaceSpan(string family)
        {
            Family = family;
        }

        public TypefaceSpan(Typeface typeface)
        {
            Typeface = typeface;
        }

        public virtual string Family { get; }
        public virtual Typeface Typeface { get; }
        public virtual int SpanTypeId => 13;

        public override void UpdateDrawState(TextPaint ds) => ds.SetTypeface(Typeface ?? Typeface.Create(Family, TypefaceStyle.Normal));

        public override void UpdateMeasureState(TextPaint paint) => paint.SetTypeface(Typeface ?? Typeface.Create(Family, TypefaceStyle.Normal));
    }

    [Register("android/text/style/UnderlineSpan", DoNotGenerateAcw = true)]
    public class UnderlineSpan : CharacterStyle, IUpdateAppearance, IParcelableSpan
    {
        public virtual int SpanTypeId => 6;

        public override void UpdateDrawState(TextPaint ds) => ds.UnderlineText = true;
    }

    [Register("android/text/style/StrikethroughSpan", DoNotGenerateAcw = true)]
    public class StrikethroughSpan : CharacterStyle, IUpdateAppearance, IParcelableSpan
    {
        public virtual int SpanTypeId => 5;

        public override void UpdateDrawState(TextPaint ds) => ds.StrikeThruText = true;
    }

    [Register("android/text/style/SuperscriptSpan", DoNotGenerateAcw = true)]
    public class SuperscriptSpan : MetricAffectingSpan, IParcelableSpan
    {
        public virtual int SpanTypeId => 14;

        public override void UpdateDrawState(TextPaint textPaint) => textPaint.BaselineShift += (int)(textPaint.Ascent() / 2);

        public override void UpdateMeasureState(TextPaint textPaint) => textPaint.BaselineShift += (int)(textPaint.Ascent() / 2);
    }

    [Register("android/text/style/ClickableSpan", DoNotGenerateAcw = true)]
    public abstract class ClickableSpan : CharacterStyle, IUpdateAppearance
    {
        protected ClickableSpan()
        {
        }

        protected ClickableSpan(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract void OnClick(View widget);

        public override void UpdateDrawState(TextPaint ds)
        {
            ds.Color = new Color(ds.LinkColor);
            ds.UnderlineText = true;
        }
    }

    // Opening the URL goes through an ACTION_VIEW intent, as on Android.
    [Register("android/text/style/URLSpan", DoNotGenerateAcw = true)]
    public class URLSpan : ClickableSpan, IParcelableSpan
    {
        public URLSpan(string url)
        {
            URL = url;
        }

        public virtual string URL { get; }
        public virtual int SpanTypeId => 11;

        /// <summary>
        /// An intent that no activity can handle throws here. Android's URLSpan catches
        /// ActivityNotFoundException and only logs a warning.
        /// </summary>
        public override void OnClick(View widget)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(URL));
            widget.Context.StartActivity(intent);
        }
    }
}

namespace Android.Text.Method
{
    [Register("android/text/method/MovementMethod", "", "Android.Text.Method.IMovementMethodInvoker")]
    public interface IMovementMethod : IJavaObject, IDisposable
    {
        bool CanSelectArbitrarily();
        void Initialize(TextView widget, ISpannable text);
        bool OnTouchEvent(TextView widget, ISpannable text, MotionEvent e);
    }

    [Register("android/text/method/TransformationMethod", "", "Android.Text.Method.ITransformationMethodInvoker")]
    public interface ITransformationMethod : IJavaObject, IDisposable
    {
        ICharSequence GetTransformationFormatted(ICharSequence source, View view);
        void OnFocusChanged(View view, ICharSequence sourceText, bool focused, FocusSearchDirection direction, Android.Graphics.Rect previouslyFocusedRect);
    }

    [Register("android/text/method/BaseMovementMethod", DoNotGenerateAcw = true)]
    public class BaseMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public virtual bool CanSelectArbitrarily() => false;

        public virtual void Initialize(TextView widget, ISpannable text)
        {
        }

        public virtual bool OnTouchEvent(TextView widget, ISpannable text, MotionEvent e) => false;
    }

    /// <summary>
    /// No touch scrolling happens here: OnTouchEvent comes from BaseMovementMethod and always
    /// returns false. Android's ScrollingMovementMethod scrolls the widget's text when it is
    /// dragged.
    /// </summary>
    [Register("android/text/method/ScrollingMovementMethod", DoNotGenerateAcw = true)]
    public class ScrollingMovementMethod : BaseMovementMethod
    {
        public static IMovementMethod Instance { get; } = new ScrollingMovementMethod();
    }

    // A tap (Up) on a ClickableSpan runs its OnClick; the offset comes from the text layout.
    [Register("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
    public class LinkMovementMethod : ScrollingMovementMethod
    {
        public LinkMovementMethod()
        {
        }

        public static new IMovementMethod Instance { get; } = new LinkMovementMethod();

        public override bool CanSelectArbitrarily() => true;

        public override bool OnTouchEvent(TextView widget, ISpannable buffer, MotionEvent e)
        {
            // On Down, Android also selects the link's text, and with no link under the touch it
            // removes the selection and passes the event on. Here nothing is selected. With no
            // link, false comes back for Down and Up alike.
            if (e.ActionMasked != MotionEventActions.Up && e.ActionMasked != MotionEventActions.Down)
                return base.OnTouchEvent(widget, buffer, e);
            var layout = widget.Layout;
            int off = 0;
            if (layout != null)
            {
                int line = layout.GetLineForVertical((int)e.GetY() - widget.TotalPaddingTop + widget.ScrollY);
                off = layout.GetOffsetForHorizontal(line, e.GetX() - widget.TotalPaddingLeft + widget.ScrollX);
            }
            var links = buffer.GetSpans(off, off, Class.FromType(typeof(Android.Text.Style.ClickableSpan)));
            if (links.Length == 0)
                return false;
            if (e.ActionMasked == MotionEventActions.Up)
                ((Android.Text.Style.ClickableSpan)links[0]).OnClick(widget);
            return true;
        }
    }

    [Register("android/text/method/ReplacementTransformationMethod", DoNotGenerateAcw = true)]
    public abstract class ReplacementTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        public virtual ICharSequence GetTransformationFormatted(ICharSequence source, View view) => source;

        public virtual void OnFocusChanged(View view, ICharSequence sourceText, bool focused, FocusSearchDirection direction, Android.Graphics.Rect previouslyFocusedRect)
        {
        }
    }

    // Shows each character as a dot, as a password field does.
    [Register("android/text/method/PasswordTransformationMethod", DoNotGenerateAcw = true)]
    public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
    {
        public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod();

        public virtual ICharSequence GetTransformationFormatted(ICharSequence source, View view)
        {
            return new Java.Lang.String(new string('\u2022', source?.Length() ?? 0));
        }

        public virtual void OnFocusChanged(View view, ICharSequence sourceText, bool focused, FocusSearchDirection direction, Android.Graphics.Rect previouslyFocusedRect)
        {
        }
    }

    [Register("android/text/method/HideReturnsTransformationMethod", DoNotGenerateAcw = true)]
    public class HideReturnsTransformationMethod : ReplacementTransformationMethod
    {
        public static HideReturnsTransformationMethod Instance { get; } = new HideReturnsTransformationMethod();

        public override ICharSequence GetTransformationFormatted(ICharSequence source, View view)
        {
            return new Java.Lang.String((source?.ToString() ?? "").Replace('\r', '\uFEFF'));
        }
    }
}

namespace Android.Text.Util
{
    [Flags]
    public enum MatchOptions
    {
        WebUrls = 1,
        EmailAddresses = 2,
        PhoneNumbers = 4,
        MapAddresses = 8,
        All = 15,
    }

    // Finds web addresses, e-mail addresses and phone numbers in the text and sets URLSpans on them.
    [Register("android/text/util/Linkify", DoNotGenerateAcw = true)]
    public class Linkify : Java.Lang.Object
    {
        static readonly Regex WebUrl = new Regex(@"\b((https?://)|(www\.))[^\s<>""]+", RegexOptions.IgnoreCase);
        static readonly Regex Email = new Regex(@"\b[A-Za-z0-9._%+\-]+@[A-Za-z0-9.\-]+\.[A-Za-z]{2,}\b");
        static readonly Regex Phone = new Regex(@"\+?\d[\d\- ]{6,}\d");

        public static bool AddLinks(ISpannable text, MatchOptions mask)
        {
            if (mask == 0)
                return false;
            foreach (var old in text.GetSpans(0, text.Length(), Class.FromType(typeof(Android.Text.Style.URLSpan))))
                text.RemoveSpan(old);
            var s = text.ToString();
            bool found = false;
            if ((mask & MatchOptions.WebUrls) != 0)
                found |= Apply(text, s, WebUrl, m => m.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" + m : m);
            if ((mask & MatchOptions.EmailAddresses) != 0)
                found |= Apply(text, s, Email, m => "mailto:" + m);
            if ((mask & MatchOptions.PhoneNumbers) != 0)
                found |= Apply(text, s, Phone, m => "tel:" + m.Replace(" ", "").Replace("-", ""));
            return found;
        }

        static bool Apply(ISpannable text, string s, Regex regex, Func<string, string> url)
        {
            bool found = false;
            foreach (Match m in regex.Matches(s))
            {
                if (text.GetSpans(m.Index, m.Index + m.Length, Class.FromType(typeof(Android.Text.Style.URLSpan))).Length > 0)
                    continue;
                text.SetSpan(new Android.Text.Style.URLSpan(url(m.Value)), m.Index, m.Index + m.Length, SpanTypes.ExclusiveExclusive);
                found = true;
            }
            return found;
        }

        public static bool AddLinks(TextView text, MatchOptions mask)
        {
            if (mask == 0)
                return false;
            var spannable = text.TextFormatted as ISpannable ?? new SpannableString(text.TextFormatted);
            if (AddLinks(spannable, mask))
            {
                text.SetText(spannable, TextView.BufferType.Spannable);
                if (text.MovementMethod == null)
                    text.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
                return true;
            }
            return false;
        }
    }
}

namespace Android.Text.Format
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}
