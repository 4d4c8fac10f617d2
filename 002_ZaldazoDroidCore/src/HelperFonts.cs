/*
 * Four framework widgets (EditText, Button, RadioButton, TextView) are extended so that a font
 * named in the CustomFonts layout attributes is applied when they are created. Each class has the
 * same constructor chain. The one- and two-argument constructors forward to the three-argument one
 * with null attributes and style 0. That constructor reads the attributes, picks a font name and
 * passes it, with the class's Tag constant, to FontHelper.SetCustomFont. The IntPtr constructor is
 * used by the runtime to wrap an existing Java instance, and it applies no font.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace Zaldazo.Droid.Core
{
    public class AdvancedEditText : EditText
    {

        /// <summary>
        /// String passed to FontHelper.SetCustomFont together with the font name.
        /// </summary>
        const string Tag = "EditText";

        protected AdvancedEditText(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public AdvancedEditText(Context context)
            : this(context, null)
        {
        }

        public AdvancedEditText(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public AdvancedEditText(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {

            TypedArray typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.CustomFonts);
            string FontName = string.Empty;
            // Any default locale language other than "en", for example "fr" as well as "ar",
            // selects customArabicFont; only "en" selects customEnglishFont. When attrs is null,
            // as for a view built in code, no attribute is found and the name stays null.
            if (Java.Util.Locale.Default.Language != "en")
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customArabicFont);
            else
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customEnglishFont);

            // IsNullOrEmpty covers both an unset locale-specific attribute, which reads as null,
            // and one set to an empty string; either falls back to customFont.
            if (string.IsNullOrEmpty(FontName))
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customFont);

            FontHelper.SetCustomFont(this, Tag, FontName);
            // The TypedArray must be recycled after its last read, and it is not touched again
            // after this line.
            typedArray.Recycle();
        }
    }

    /// <summary>
    /// Same constructor chain and font lookup as AdvancedEditText; only the base class and Tag
    /// differ.
    /// </summary>
    public class AdvancedButton : Button
    {

        const string Tag = "Button";

        protected AdvancedButton(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public AdvancedButton(Context context)
            : this(context, null)
        {
        }

        public AdvancedButton(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public AdvancedButton(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {

            TypedArray typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.CustomFonts);
            string FontName = string.Empty;
            if (Java.Util.Locale.Default.Language != "en")
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customArabicFont);
            else
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customEnglishFont);

            if (string.IsNullOrEmpty(FontName))
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customFont);

            FontHelper.SetCustomFont(this, Tag, FontName);
            typedArray.Recycle();
        }
    }

    /// <summary>
    /// Same font lookup as AdvancedEditText, on a RadioButton.
    /// </summary>
    public class AdvancedRadioButton : RadioButton
    {

        const string Tag = "RadioButton";

        protected AdvancedRadioButton(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public AdvancedRadioButton(Context context)
            : this(context, null)
        {
        }

        public AdvancedRadioButton(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public AdvancedRadioButton(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {

            TypedArray typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.CustomFonts);
            string FontName = string.Empty;
            if (Java.Util.Locale.Default.Language != "en")
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customArabicFont);
            else
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customEnglishFont);

            if (string.IsNullOrEmpty(FontName))
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customFont);

            FontHelper.SetCustomFont(this, Tag, FontName);
            typedArray.Recycle();
        }
    }

    /// <summary>
    /// Same font lookup as AdvancedEditText, on a TextView.
    /// </summary>
    public class AdvancedTextView : TextView
    {

        const string Tag = "TextView";

        protected AdvancedTextView(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public AdvancedTextView(Context context)
            : this(context, null)
        {
        }

        public AdvancedTextView(Context context, IAttributeSet attrs)
            : this(context, attrs, 0)
        {
        }

        public AdvancedTextView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            TypedArray typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.CustomFonts);
            string FontName = string.Empty;
            if (Java.Util.Locale.Default.Language != "en")
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customArabicFont);
            else
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customEnglishFont);

            if (string.IsNullOrEmpty(FontName))
                FontName = typedArray.GetString(Resource.Styleable.CustomFonts_customFont);
            FontHelper.SetCustomFont(this, Tag, FontName);
            typedArray.Recycle();
        }
    }
}
