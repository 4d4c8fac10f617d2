using System;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// A clickable part of a text that carries a URL. A tap raises OnClickAction; the caller
    /// decides what opens. A non-zero color is the link's text color.
    /// </summary>
    public class ClickableURLSpan : ClickableSpan
    {
        public string URL { get; private set; }
        public event Action OnClickAction;

        private readonly int color;
        private readonly bool underline;

        public ClickableURLSpan(string url, int color = 0, bool underline = true)
        {
            URL = url;
            this.color = color;
            this.underline = underline;
        }

        public override void OnClick(View widget)
        {
            OnClickAction?.Invoke();
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            base.UpdateDrawState(ds);
            if (color != 0)
                ds.Color = new Color(color);
            ds.UnderlineText = underline;
        }
    }
}
