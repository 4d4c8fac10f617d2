// Stand-in for the android-pinentry-edittext binding (namespace Com.Alimuzaffar.Lib.Pin): an EditText drawn as
// PIN boxes that tells its listener once the last digit has been typed.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;
using Java.Lang;

namespace Com.Alimuzaffar.Lib.Pin
{
    /// <summary>
    /// This stub draws as a plain EditText, without the separate box or line the library draws for
    /// each PIN character.
    /// </summary>
    public class PinEntryEditText : EditText
    {
        public interface IOnPinEnteredListener : IJavaObject, IJavaPeerable
        {
            void OnPinEntered(ICharSequence str);
        }

        const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
        const int DefaultMaxLength = 4;

        readonly int maxLength = DefaultMaxLength;
        IOnPinEnteredListener onPinEnteredListener;

        public PinEntryEditText(Context context) : base(context)
        {
        }

        public PinEntryEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            maxLength = ReadMaxLength(attrs);
        }

        public PinEntryEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            maxLength = ReadMaxLength(attrs);
        }

        public PinEntryEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public void SetOnPinEnteredListener(IOnPinEnteredListener l)
        {
            onPinEnteredListener = l;
        }

        protected override void OnTextChanged(ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
            base.OnTextChanged(text, start, lengthBefore, lengthAfter);
            if (onPinEnteredListener != null && text != null && text.Length() == maxLength)
                onPinEnteredListener.OnPinEntered(text);
        }

        static int ReadMaxLength(IAttributeSet attrs)
        {
            var value = attrs?.GetAttributeValue(AndroidNamespace, "maxLength");
            return int.TryParse(value, out var length) && length > 0 ? length : DefaultMaxLength;
        }
    }
}
