// Stand-in for Android: Android.Graphics (Color, Bitmap, Canvas, Paint, Typeface, geometry),
// Android.Graphics.Drawables (+ .Shapes), Android.Graphics.Pdf and Android.Graphics.Fonts, with only the
// members the project calls. Colors and drawables keep their values; nothing is drawn. A bitmap keeps its
// size and the bytes of the file it was decoded from, so compressing it writes those bytes back.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Graphics
{
    public struct Color : IEquatable<Color>
    {
        int _argb;

        public Color(int argb)
        {
            _argb = argb;
        }

        public Color(byte r, byte g, byte b) : this(r, g, b, (byte)255)
        {
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            _argb = (a << 24) | (r << 16) | (g << 8) | b;
        }

        public Color(int r, int g, int b) : this((byte)r, (byte)g, (byte)b, (byte)255)
        {
        }

        public Color(int r, int g, int b, int a) : this((byte)r, (byte)g, (byte)b, (byte)a)
        {
        }

        public byte A
        {
            get => (byte)((_argb >> 24) & 0xFF);
            set => _argb = (_argb & 0x00FFFFFF) | (value << 24);
        }

        public byte R
        {
            get => (byte)((_argb >> 16) & 0xFF);
            set => _argb = (int)((_argb & 0xFF00FFFF) | (uint)(value << 16));
        }

        public byte G
        {
            get => (byte)((_argb >> 8) & 0xFF);
            set => _argb = (int)((_argb & 0xFFFF00FF) | (uint)(value << 8));
        }

        public byte B
        {
            get => (byte)(_argb & 0xFF);
            set => _argb = (int)((_argb & 0xFFFFFF00) | value);
        }

        public int ToArgb() => _argb;

        public static implicit operator int(Color c) => c._argb;

        public static bool operator ==(Color a, Color b) => a._argb == b._argb;
        public static bool operator !=(Color a, Color b) => a._argb != b._argb;
        public bool Equals(Color other) => _argb == other._argb;
        public override bool Equals(object obj) => obj is Color c && c._argb == _argb;
        public override int GetHashCode() => _argb;
        public override string ToString() => $"Color [A={A}, R={R}, G={G}, B={B}]";

        public static int GetAlphaComponent(int color) => (color >> 24) & 0xFF;
        public static int GetRedComponent(int color) => (color >> 16) & 0xFF;
        public static int GetGreenComponent(int color) => (color >> 8) & 0xFF;
        public static int GetBlueComponent(int color) => color & 0xFF;

        public static Color Argb(int alpha, int red, int green, int blue) => new Color(red, green, blue, alpha);

        // Parses "#RRGGBB", "#AARRGGBB" or a color name, as android.graphics.Color.parseColor does.
        public static Color ParseColor(string colorString)
        {
            if (string.IsNullOrEmpty(colorString))
                throw new Java.Lang.IllegalArgumentException("Unknown color");
            if (colorString[0] == '#')
            {
                long color;
                try
                {
                    color = Convert.ToInt64(colorString.Substring(1), 16);
                }
                catch (FormatException)
                {
                    throw new Java.Lang.IllegalArgumentException("Unknown color");
                }
                if (colorString.Length == 7)
                    color |= 0x00000000ff000000;
                else if (colorString.Length != 9)
                    throw new Java.Lang.IllegalArgumentException("Unknown color");
                return new Color((int)color);
            }
            // Only the names below are known here; Android's parseColor also accepts lime, maroon,
            // navy, olive, purple, silver and teal, which throw in this stub.
            switch (colorString.ToLowerInvariant())
            {
                case "black": return Black;
                case "darkgray": case "darkgrey": return new Color(unchecked((int)0xFF444444));
                case "gray": case "grey": return new Color(unchecked((int)0xFF888888));
                case "lightgray": case "lightgrey": return new Color(unchecked((int)0xFFCCCCCC));
                case "white": return White;
                case "red": return new Color(unchecked((int)0xFFFF0000));
                case "green": return new Color(unchecked((int)0xFF00FF00));
                case "blue": return new Color(unchecked((int)0xFF0000FF));
                case "yellow": return new Color(unchecked((int)0xFFFFFF00));
                case "cyan": case "aqua": return new Color(unchecked((int)0xFF00FFFF));
                case "magenta": case "fuchsia": return new Color(unchecked((int)0xFFFF00FF));
                case "transparent": return Transparent;
            }
            throw new Java.Lang.IllegalArgumentException("Unknown color");
        }

        static Color K(uint argb) => new Color(unchecked((int)argb));

        public static Color Transparent => K(0x00FFFFFF);
        public static Color Black => K(0xFF000000);
        public static Color Blue => K(0xFF0000FF);
        public static Color DarkBlue => K(0xFF00008B);
        public static Color DimGray => K(0xFF696969);
        public static Color Gold => K(0xFFFFD700);
        public static Color Gray => K(0xFF808080);
        public static Color Green => K(0xFF008000);
        public static Color LightBlue => K(0xFFADD8E6);
        public static Color LightGray => K(0xFFD3D3D3);
        public static Color LimeGreen => K(0xFF32CD32);
        public static Color Orange => K(0xFFFFA500);
        public static Color Red => K(0xFFFF0000);
        public static Color White => K(0xFFFFFFFF);
        public static Color WhiteSmoke => K(0xFFF5F5F5);
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    [Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public class Typeface : Java.Lang.Object
    {
        Typeface(string family, TypefaceStyle style)
        {
            FamilyName = family;
            Style = style;
        }

        internal string FamilyName { get; }

        public virtual TypefaceStyle Style { get; }

        public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);

        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName, style);

        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.FamilyName ?? "sans-serif", style);

        /// <summary>
        /// No asset or file is read: the path becomes the family name, so a missing font still
        /// gives a typeface, while Android loads the font data.
        /// </summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path) => new Typeface(path, TypefaceStyle.Normal);

        public static Typeface CreateFromFile(string path) => new Typeface(path, TypefaceStyle.Normal);

        public static Typeface CreateFromFile(Java.IO.File file) => new Typeface(file?.Path, TypefaceStyle.Normal);
    }

    [Register("android/graphics/Point", DoNotGenerateAcw = true)]
    public class Point : Java.Lang.Object
    {
        public Point()
        {
        }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }
        public int Y { get; set; }

        public void Set(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    [Register("android/graphics/Rect", DoNotGenerateAcw = true)]
    public sealed class Rect : Java.Lang.Object
    {
        public Rect()
        {
        }

        public Rect(int left, int top, int right, int bottom)
        {
            Set(left, top, right, bottom);
        }

        public Rect(Rect r)
        {
            if (r != null)
                Set(r.Left, r.Top, r.Right, r.Bottom);
        }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
        public int CenterX() => (Left + Right) >> 1;
        public int CenterY() => (Top + Bottom) >> 1;
        public bool IsEmpty => Left >= Right || Top >= Bottom;

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public void Set(Rect src) => Set(src.Left, src.Top, src.Right, src.Bottom);

        public bool Contains(int x, int y) => Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;
    }

    [Register("android/graphics/RectF", DoNotGenerateAcw = true)]
    public class RectF : Java.Lang.Object
    {
        public RectF()
        {
        }

        public RectF(float left, float top, float right, float bottom)
        {
            Set(left, top, right, bottom);
        }

        public RectF(Rect r)
        {
            Set(r.Left, r.Top, r.Right, r.Bottom);
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        public float Width() => Right - Left;
        public float Height() => Bottom - Top;
        public float CenterX() => (Left + Right) / 2f;
        public float CenterY() => (Top + Bottom) / 2f;

        public void Set(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public bool Contains(float x, float y) => Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;
    }

    [Register("android/graphics/Matrix", DoNotGenerateAcw = true)]
    public class Matrix : Java.Lang.Object
    {
        public Matrix()
        {
        }

        /// <summary>
        /// The new matrix does not take the values of src, unlike Android's copy constructor, and
        /// the rotations below change nothing either.
        /// </summary>
        public Matrix(Matrix src)
        {
        }

        public virtual void Reset()
        {
        }

        public virtual bool PostRotate(float degrees) => true;
        public virtual bool PostRotate(float degrees, float px, float py) => true;
    }

    [Register("android/graphics/Path", DoNotGenerateAcw = true)]
    public class Path : Java.Lang.Object
    {
        public Path()
        {
        }

        /// <summary>
        /// Starts empty whatever src holds; Android's copy constructor copies the contours of src.
        /// </summary>
        public Path(Path src)
        {
        }

        public virtual bool IsEmpty { get; private set; } = true;

        public virtual void MoveTo(float x, float y) => IsEmpty = false;

        public virtual void Close()
        {
        }

        public virtual void Reset() => IsEmpty = true;

        public virtual void AddRoundRect(RectF rect, float rx, float ry, Direction dir) => IsEmpty = false;
        public virtual void AddRoundRect(RectF rect, float[] radii, Direction dir) => IsEmpty = false;

        public sealed class Direction : Java.Lang.Object
        {
            Direction()
            {
            }
        }
    }

    [Register("android/graphics/PorterDuff", DoNotGenerateAcw = true)]
    public class PorterDuff : Java.Lang.Object
    {
        [Register("android/graphics/PorterDuff$Mode", DoNotGenerateAcw = true)]
        public sealed class Mode : Java.Lang.Object
        {
            readonly string _name;

            Mode(string name)
            {
                _name = name;
            }

            public override string ToString() => _name;

            public static Mode Add { get; } = new Mode("ADD");
            public static Mode Clear { get; } = new Mode("CLEAR");
            public static Mode Multiply { get; } = new Mode("MULTIPLY");
            public static Mode Overlay { get; } = new Mode("OVERLAY");
            public static Mode Screen { get; } = new Mode("SCREEN");
            public static Mode SrcAtop { get; } = new Mode("SRC_ATOP");
        }
    }

    [Register("android/graphics/ColorFilter", DoNotGenerateAcw = true)]
    public class ColorFilter : Java.Lang.Object
    {
    }

    [Register("android/graphics/PorterDuffColorFilter", DoNotGenerateAcw = true)]
    public class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode)
        {
            Color = color;
            Mode = mode;
        }

        internal Color Color { get; }
        internal PorterDuff.Mode Mode { get; }
    }

    [Register("android/graphics/Xfermode", DoNotGenerateAcw = true)]
    public class Xfermode : Java.Lang.Object
    {
    }

    [Register("android/graphics/PorterDuffXfermode", DoNotGenerateAcw = true)]
    public class PorterDuffXfermode : Xfermode
    {
        public PorterDuffXfermode(PorterDuff.Mode mode)
        {
        }
    }

    [Register("android/graphics/Shader", DoNotGenerateAcw = true)]
    public class Shader : Java.Lang.Object
    {
        [Register("android/graphics/Shader$TileMode", DoNotGenerateAcw = true)]
        public sealed class TileMode : Java.Lang.Object
        {
            TileMode()
            {
            }

            public static TileMode Clamp { get; } = new TileMode();
            public static TileMode Mirror { get; } = new TileMode();
            public static TileMode Repeat { get; } = new TileMode();
        }
    }

    [Register("android/graphics/LinearGradient", DoNotGenerateAcw = true)]
    public class LinearGradient : Shader
    {
        public LinearGradient(float x0, float y0, float x1, float y1, int color0, int color1, Shader.TileMode tile)
        {
        }

        public LinearGradient(float x0, float y0, float x1, float y1, Color color0, Color color1, Shader.TileMode tile)
        {
        }

        public LinearGradient(float x0, float y0, float x1, float y1, int[] colors, float[] positions, Shader.TileMode tile)
        {
        }
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        FilterBitmap = 2,
        Dither = 4,
        UnderlineText = 8,
        StrikeThruText = 16,
        FakeBoldText = 32,
        LinearText = 64,
        SubpixelText = 128,
    }

    public enum Format
    {
        Unknown = 0,
        Translucent = -3,
        Transparent = -2,
        Opaque = -1,
        Rgba8888 = 1,
        Rgb565 = 4,
    }

    [Register("android/graphics/Paint", DoNotGenerateAcw = true)]
    public class Paint : Java.Lang.Object
    {
        public Paint()
        {
        }

        public Paint(PaintFlags flags)
        {
            Flags = flags;
        }

        /// <summary>
        /// Copies only flags, color, text size and stroke width; Android copies every setting,
        /// including typeface, shader, alpha and style.
        /// </summary>
        public Paint(Paint paint)
        {
            if (paint != null)
            {
                Flags = paint.Flags;
                Color = paint.Color;
                TextSize = paint.TextSize;
                StrokeWidth = paint.StrokeWidth;
            }
        }

        public virtual PaintFlags Flags { get; set; }
        public virtual Color Color { get; set; }
        /// <summary>
        /// Alpha is kept apart from Color, so setting one leaves the other unchanged, whereas
        /// Android's alpha is the alpha byte of the paint's color.
        /// </summary>
        public virtual int Alpha { get; set; } = 255;
        public virtual float TextSize { get; set; } = 12f;
        public virtual float StrokeWidth { get; set; }
        /// <summary>
        /// These booleans are not tied to Flags, whereas Android's setAntiAlias, setDither and the
        /// like set or clear bits of that one flags value.
        /// </summary>
        public virtual bool AntiAlias { get; set; }
        public virtual bool Dither { get; set; }
        public virtual bool FilterBitmap { get; set; }
        public virtual bool UnderlineText { get; set; }
        public virtual bool StrikeThruText { get; set; }
        public virtual bool FakeBoldText { get; set; }
        public virtual float LetterSpacing { get; set; }
        public virtual Typeface Typeface { get; private set; }
        public virtual Shader Shader { get; private set; }
        public virtual ColorFilter ColorFilter { get; private set; }
        public virtual Xfermode Xfermode { get; private set; }
        Style _style = Style.Fill;
        public virtual int BaselineShift { get; set; }

        public virtual void SetStyle(Style style) => _style = style;
        public virtual Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
        public virtual Shader SetShader(Shader shader) => Shader = shader;
        public virtual ColorFilter SetColorFilter(ColorFilter filter) => ColorFilter = filter;
        public virtual Xfermode SetXfermode(Xfermode xfermode) => Xfermode = xfermode;
        public virtual void SetShadowLayer(float radius, float dx, float dy, Color shadowColor)
        {
        }

        // Text is measured as a fixed share of the text size a character (no font metrics here).
        public virtual float MeasureText(string text) => (text?.Length ?? 0) * TextSize * 0.5f;

        /// <summary>
        /// No range check, where Android throws IndexOutOfBoundsException; with TextSize 12, start
        /// 2 and end 5 give 3 × 12 × 0.5 = 18.
        /// </summary>
        public virtual float MeasureText(string text, int start, int end) => (end - start) * TextSize * 0.5f;

        public virtual float Ascent() => -TextSize * 0.8f;

        public sealed class Style : Java.Lang.Object
        {
            Style()
            {
            }

            public static Style Fill { get; } = new Style();
        }

        public sealed class Cap : Java.Lang.Object
        {
            Cap()
            {
            }

            public static Cap Round { get; } = new Cap();
            public static Cap Square { get; } = new Cap();
        }

        public sealed class Join : Java.Lang.Object
        {
            Join()
            {
            }

            public static Join Round { get; } = new Join();
        }

        public sealed class Align : Java.Lang.Object
        {
            Align()
            {
            }

            public static Align Center { get; } = new Align();
            public static Align Left { get; } = new Align();
            public static Align Right { get; } = new Align();
        }
    }

    // A canvas draws nothing; it keeps the bitmap it was made for.
    [Register("android/graphics/Canvas", DoNotGenerateAcw = true)]
    public class Canvas : Java.Lang.Object
    {
        public Canvas()
        {
        }

        public Canvas(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        internal Bitmap Bitmap { get; private set; }

        public virtual int Width => Bitmap?.Width ?? 0;
        public virtual int Height => Bitmap?.Height ?? 0;

        /// <summary>
        /// Always 1 and no save stack is kept; Android returns the save count before the call, so a
        /// second nested Save returns 2 there.
        /// </summary>
        public virtual int Save() => 1;
        /// <summary>
        /// No underflow check, where Android throws IllegalStateException on more restores than
        /// saves.
        /// </summary>
        public virtual void Restore()
        {
        }

        public virtual void Scale(float sx, float sy)
        {
        }

        public virtual void Rotate(float degrees)
        {
        }

        public virtual void Rotate(float degrees, float px, float py)
        {
        }

        /// <summary>
        /// Always true; Android returns false when the resulting clip is empty, so callers that
        /// skip drawing on false never skip here.
        /// </summary>
        public virtual bool ClipRect(Rect rect) => true;
        public virtual bool ClipRect(RectF rect) => true;
        public virtual bool ClipRect(int left, int top, int right, int bottom) => true;
        public virtual bool ClipRect(float left, float top, float right, float bottom) => true;

        public virtual void DrawColor(Color color)
        {
        }

        public virtual void DrawColor(Color color, PorterDuff.Mode mode)
        {
        }

        public virtual void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
        }

        public virtual void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint)
        {
        }

        public virtual void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint)
        {
        }

        public virtual void DrawBitmap(Bitmap bitmap, Matrix matrix, Paint paint)
        {
        }

        public virtual void DrawRect(Rect r, Paint paint)
        {
        }

        public virtual void DrawRect(RectF rect, Paint paint)
        {
        }

        public virtual void DrawRect(float left, float top, float right, float bottom, Paint paint)
        {
        }

        public virtual void DrawRoundRect(RectF rect, float rx, float ry, Paint paint)
        {
        }

        public virtual void DrawRoundRect(float left, float top, float right, float bottom, float rx, float ry, Paint paint)
        {
        }

        public virtual void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
        {
        }

        public virtual void DrawText(string text, float x, float y, Paint paint)
        {
        }

        public virtual void DrawText(string text, int start, int end, float x, float y, Paint paint)
        {
        }

        public virtual void DrawText(Java.Lang.ICharSequence text, int start, int end, float x, float y, Paint paint)
        {
        }
    }

    // A bitmap keeps its size and, when decoded from a file or stream, the encoded bytes; it holds no pixels.
    [Register("android/graphics/Bitmap", DoNotGenerateAcw = true)]
    public sealed class Bitmap : Java.Lang.Object
    {
        readonly byte[] _encoded;

        internal Bitmap(int width, int height, Config config, bool mutable, byte[] encoded)
        {
            Width = width;
            Height = height;
            GetConfig = config;
            IsMutable = mutable;
            _encoded = encoded;
        }

        // setWidth/setHeight reconfigure the size (the encoded bytes stay as decoded).
        public int Width { get; set; }
        public int Height { get; set; }
        public Config GetConfig { get; }
        public bool IsMutable { get; }
        public bool IsRecycled { get; private set; }
        public int Density { get; set; } = 160;
        public int ByteCount => Width * Height * (GetConfig == Config.Alpha8 ? 1 : GetConfig == Config.Rgb565 ? 2 : 4);

        /// <summary>
        /// Only sets the flag, and nothing checks it: Compress and Copy still work on a recycled
        /// bitmap, where Android throws IllegalStateException.
        /// </summary>
        public void Recycle() => IsRecycled = true;

        public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Width, Height, config, isMutable, _encoded);

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
                throw new Java.Lang.IllegalArgumentException("width and height must be > 0");
            return new Bitmap(width, height, config, true, null);
        }

        public static Bitmap CreateBitmap(Bitmap src) => new Bitmap(src.Width, src.Height, src.GetConfig, false, src._encoded);

        /// <summary>
        /// No bounds checks, where Android throws IllegalArgumentException when x + width passes
        /// the source width; Android also hands back an immutable source itself for its whole area.
        /// The bytes carry over only for the whole area: a 100×80 source cut at 0,0 to 100×80 keeps
        /// them, and a 50×80 cut compresses to nothing.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
        {
            return new Bitmap(width, height, source.GetConfig, false, x == 0 && y == 0 && width == source.Width && height == source.Height ? source._encoded : null);
        }

        /// <summary>
        /// Matrix and filter are ignored, so a 90-degree matrix on a 100×50 source still gives
        /// 100×50, where Android swaps the sides.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            return CreateBitmap(source, x, y, width, height);
        }

        /// <summary>
        /// Sizes of 0 or less are not rejected as Android does with IllegalArgumentException.
        /// </summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            return new Bitmap(dstWidth, dstHeight, src.GetConfig, true, dstWidth == src.Width && dstHeight == src.Height ? src._encoded : null);
        }

        // Writes the bytes the bitmap was decoded from; a bitmap made in memory writes an empty image file.
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            if (stream == null)
                throw new Java.Lang.NullPointerException();
            var bytes = _encoded ?? Array.Empty<byte>();
            stream.Write(bytes, 0, bytes.Length);
            return true;
        }

        internal byte[] EncodedBytes => _encoded;

        [Register("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
        public sealed class Config : Java.Lang.Object
        {
            readonly string _name;

            Config(string name)
            {
                _name = name;
            }

            public override string ToString() => _name;

            public static Config Alpha8 { get; } = new Config("ALPHA_8");
            public static Config Argb8888 { get; } = new Config("ARGB_8888");
            public static Config Rgb565 { get; } = new Config("RGB_565");
            public static Config Hardware { get; } = new Config("HARDWARE");
        }

        [Register("android/graphics/Bitmap$CompressFormat", DoNotGenerateAcw = true)]
        public sealed class CompressFormat : Java.Lang.Object
        {
            readonly string _name;

            CompressFormat(string name)
            {
                _name = name;
            }

            public override string ToString() => _name;

            public static CompressFormat Jpeg { get; } = new CompressFormat("JPEG");
            public static CompressFormat Png { get; } = new CompressFormat("PNG");
        }
    }

    // Decoding reads the image size from a PNG, JPEG, GIF or BMP header and keeps the encoded bytes.
    [Register("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (string.IsNullOrEmpty(pathName) || !File.Exists(pathName))
                return null;
            return DecodeByteArray(File.ReadAllBytes(pathName), 0, (int)new FileInfo(pathName).Length, opts);
        }

        public static Bitmap DecodeStream(Stream @is) => DecodeStream(@is, null, null);

        public static Bitmap DecodeStream(Stream @is, Rect outPadding, Options opts)
        {
            if (@is == null)
                return null;
            using var buffer = new MemoryStream();
            @is.CopyTo(buffer);
            var bytes = buffer.ToArray();
            return DecodeByteArray(bytes, 0, bytes.Length, opts);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeByteArray(data, offset, length, null);

        /// <summary>
        /// Offsets past the array throw a .NET argument exception from Array.Copy, where Android
        /// throws ArrayIndexOutOfBoundsException.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            if (data == null || length <= 0)
                return null;
            var bytes = new byte[length];
            Array.Copy(data, offset, bytes, 0, length);
            // On an unknown header OutWidth and OutHeight keep their old values; Android sets them
            // to -1 when decoding fails.
            if (!TryReadSize(bytes, out int width, out int height))
                return null;
            // The sample divides as given, where Android rounds it down to a power of two:
            // 1000×750 with InSampleSize 3 gives 333×250 here but 500×375 on Android.
            int sample = opts != null && opts.InSampleSize > 1 ? opts.InSampleSize : 1;
            width = Math.Max(1, width / sample);
            height = Math.Max(1, height / sample);
            if (opts != null)
            {
                opts.OutWidth = width;
                opts.OutHeight = height;
                if (opts.InJustDecodeBounds)
                    return null;
            }
            return new Bitmap(width, height, opts?.InPreferredConfig ?? Bitmap.Config.Argb8888, opts?.InMutable ?? false, bytes);
        }

        public static Bitmap DecodeResource(Resources res, int id) => DecodeResource(res, id, null);

        /// <summary>
        /// The resource is never read: the result is always 1×1 with no bytes, and OutWidth and
        /// OutHeight stay unset, where Android fills them with the image's size.
        /// </summary>
        public static Bitmap DecodeResource(Resources res, int id, Options opts)
        {
            if (opts != null && opts.InJustDecodeBounds)
                return null;
            return new Bitmap(1, 1, opts?.InPreferredConfig ?? Bitmap.Config.Argb8888, false, null);
        }

        internal static bool TryReadSize(byte[] b, out int width, out int height)
        {
            width = height = 0;
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                return width > 0 && height > 0;
            }
            if (b.Length >= 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
            {
                width = b[6] | (b[7] << 8);
                height = b[8] | (b[9] << 8);
                return width > 0 && height > 0;
            }
            if (b.Length >= 26 && b[0] == 'B' && b[1] == 'M')
            {
                width = BitConverter.ToInt32(b, 18);
                height = Math.Abs(BitConverter.ToInt32(b, 22));
                return width > 0 && height > 0;
            }
            if (b.Length >= 4 && b[0] == 0xFF && b[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < b.Length)
                {
                    if (b[i] != 0xFF)
                        return false;
                    byte marker = b[i + 1];
                    int segmentLength = (b[i + 2] << 8) | b[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        height = (b[i + 5] << 8) | b[i + 6];
                        width = (b[i + 7] << 8) | b[i + 8];
                        return width > 0 && height > 0;
                    }
                    i += 2 + segmentLength;
                }
            }
            // WebP and other formats Android decodes end here as undecodable.
            return false;
        }

        [Register("android/graphics/BitmapFactory$Options", DoNotGenerateAcw = true)]
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
            public bool InMutable { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }
    }

    [Register("android/graphics/ImageDecoder", DoNotGenerateAcw = true)]
    public sealed class ImageDecoder : Java.Lang.Object
    {
        public static Source CreateSource(ContentResolver cr, Android.Net.Uri uri) => new Source(uri?.Path);

        public static Source CreateSource(Java.IO.File file) => new Source(file?.Path);

        public sealed class Source : Java.Lang.Object
        {
            internal Source(string path) => Path = path;
            internal string Path { get; }
        }
    }
}

namespace Android.Graphics.Drawables
{
    public enum GradientType
    {
        LinearGradient = 0,
        RadialGradient = 1,
        SweepGradient = 2,
    }

    public enum ShapeType
    {
        Rectangle = 0,
        Oval = 1,
        Line = 2,
        Ring = 3,
    }

    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract class Drawable : Java.Lang.Object
    {
        protected Drawable()
        {
        }

        protected Drawable(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Rect Bounds { get; set; } = new Rect();
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
        public virtual int Alpha { get; set; } = 255;
        public virtual ColorFilter ColorFilter { get; private set; }
        public virtual int[] GetState() => _state;
        int[] _state = Array.Empty<int>();
        internal int? TintColor { get; private set; }
        internal ColorStateList TintList { get; private set; }

        public virtual Drawable Mutate() => this;

        public virtual void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);

        public virtual void SetAlpha(int alpha) => Alpha = alpha;

        public virtual void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;

        public virtual void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);

        public virtual void ClearColorFilter() => ColorFilter = null;

        public virtual void SetTint(int tintColor) => TintColor = tintColor;

        /// <summary>
        /// Always true, even for an unchanged state; Android's base Drawable returns true only when
        /// the state differs and OnStateChange reports a change, which the base class never does.
        /// </summary>
        public virtual bool SetState(int[] stateSet)
        {
            _state = stateSet ?? Array.Empty<int>();
            return true;
        }

        public virtual bool SetVisible(bool visible, bool restart) => true;

        public virtual void Draw(Canvas canvas)
        {
        }
    }

    /// <summary>A drawable from a resource id (what ContextCompat.GetDrawable and SetImageResource give here).</summary>
    public class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }

        public override Drawable Mutate() => new ResourceDrawable(ResourceId) { Alpha = Alpha };
    }

    /// <summary>A drawable loaded from a URI (what ImageView.SetImageURI gives here).</summary>
    public class UriDrawable : Drawable
    {
        public UriDrawable(Android.Net.Uri uri)
        {
            Uri = uri;
        }

        public Android.Net.Uri Uri { get; }
    }

    [Register("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
    public class ColorDrawable : Drawable
    {
        public ColorDrawable()
        {
        }

        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public virtual Color Color { get; set; }
    }

    [Register("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        /// <summary>
        /// The resources are ignored, so the intrinsic size is the raw bitmap size, where Android
        /// scales it from the bitmap's density to that of the resources.
        /// </summary>
        public BitmapDrawable(Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }

        public override int IntrinsicWidth => Bitmap?.Width ?? -1;
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;
    }

    // Keeps its shape, colors, corners and stroke.
    [Register("android/graphics/drawable/GradientDrawable", DoNotGenerateAcw = true)]
    public class GradientDrawable : Drawable
    {
        public const int Rectangle = 0;
        public const int Oval = 1;
        public const int Line = 2;
        public const int Ring = 3;
        public const int LinearGradient = 0;
        public const int RadialGradient = 1;
        public const int SweepGradient = 2;

        public GradientDrawable()
        {
        }

        public GradientDrawable(Orientation orientation, int[] colors)
        {
            GetOrientation = orientation;
            _colors = colors;
        }

        int[] _colors;

        public virtual Orientation GetOrientation { get; private set; } = Orientation.TopBottom;
        public virtual ShapeType Shape { get; private set; }
        public virtual GradientType GradientType { get; private set; }
        public virtual float CornerRadius { get; private set; }
        float[] _cornerRadii;
        public virtual ColorStateList Color { get; private set; }
        internal int? SolidColor { get; private set; }
        internal int StrokeWidth { get; private set; }
        internal int StrokeColor { get; private set; }
        public virtual float GradientRadius { get; private set; }

        public virtual void SetGradientRadius(float gradientRadius) => GradientRadius = gradientRadius;

        internal Rect Padding { get; private set; }

        public virtual void SetPadding(int left, int top, int right, int bottom) => Padding = new Rect(left, top, right, bottom);

        public virtual void SetColors(int[] colors) => _colors = colors;

        /// <summary>
        /// Kept apart from the Color list: Android's setColor(int) replaces that list with one
        /// holding this color, so here Color stays null after this call.
        /// </summary>
        public virtual void SetColor(int argb) => SolidColor = argb;

        public virtual void SetColor(ColorStateList colorStateList) => Color = colorStateList;

        public virtual void SetCornerRadius(float radius) => CornerRadius = radius;

        public virtual void SetCornerRadii(float[] radii) => _cornerRadii = radii;

        public virtual void SetShape(ShapeType shape) => Shape = shape;

        public virtual void SetGradientType(GradientType gradient) => GradientType = gradient;

        public virtual void SetOrientation(Orientation orientation) => GetOrientation = orientation;

        public virtual void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }

        /// <summary>
        /// Dash width and gap are dropped; Android draws a dashed stroke.
        /// </summary>
        public virtual void SetStroke(int width, Color color, float dashWidth, float dashGap) => SetStroke(width, color);

        public virtual void SetStroke(int width, ColorStateList colorStateList)
        {
            StrokeWidth = width;
        }

        /// <summary>
        /// Ignored, so the intrinsic size stays -1; Android reports this size as the intrinsic
        /// size.
        /// </summary>
        public virtual void SetSize(int width, int height)
        {
        }

        public virtual void SetGradientCenter(float x, float y)
        {
        }

        [Register("android/graphics/drawable/GradientDrawable$Orientation", DoNotGenerateAcw = true)]
        public sealed class Orientation : Java.Lang.Object
        {
            readonly string _name;

            Orientation(string name)
            {
                _name = name;
            }

            public override string ToString() => _name;

            public static Orientation BrTl { get; } = new Orientation("BR_TL");
            public static Orientation LeftRight { get; } = new Orientation("LEFT_RIGHT");
            public static Orientation RightLeft { get; } = new Orientation("RIGHT_LEFT");
            public static Orientation TlBr { get; } = new Orientation("TL_BR");
            public static Orientation TopBottom { get; } = new Orientation("TOP_BOTTOM");
            public static Orientation TrBl { get; } = new Orientation("TR_BL");
        }
    }

    [Register("android/graphics/drawable/LayerDrawable", DoNotGenerateAcw = true)]
    public class LayerDrawable : Drawable
    {
        readonly List<Drawable> _layers;

        public LayerDrawable(Drawable[] layers)
        {
            _layers = new List<Drawable>(layers ?? Array.Empty<Drawable>());
        }

        public virtual Drawable GetDrawable(int index) => _layers[index];

        public virtual void SetDrawable(int index, Drawable drawable) => _layers[index] = drawable;

        public virtual void SetLayerInset(int index, int l, int t, int r, int b)
        {
        }
    }

    [Register("android/graphics/drawable/Icon", DoNotGenerateAcw = true)]
    public sealed class Icon : Java.Lang.Object
    {
        Icon()
        {
        }

        public static Icon CreateWithResource(Context context, int resId) => new Icon();
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Graphics.Pdf
{
    public enum PdfRenderMode
    {
        ForDisplay = 1,
        ForPrint = 2,
    }

    // No PDF engine here: a renderer reads the page count from the file's "/Type /Page" entries and pages
    // render nothing.
    [Register("android/graphics/pdf/PdfRenderer", DoNotGenerateAcw = true)]
    public sealed class PdfRenderer : Java.Lang.Object
    {
        readonly int _pageCount;
        readonly Android.OS.ParcelFileDescriptor _input;
        Page _openPage;

        public PdfRenderer(Android.OS.ParcelFileDescriptor input)
        {
            if (input == null)
                throw new Java.Lang.NullPointerException("input cannot be null");
            _input = input;
            _pageCount = CountPages(input);
        }

        static int CountPages(Android.OS.ParcelFileDescriptor input)
        {
            try
            {
                using var stream = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle((IntPtr)input.Fd, false), FileAccess.Read);
                using var reader = new StreamReader(stream, System.Text.Encoding.Latin1);
                var text = reader.ReadToEnd();
                // Android parses the page tree; here each "/Type /Page" not followed by s counts,
                // so one "/Type /Pages" and three "/Type/Page" give 3, and an unreadable
                // descriptor gives 0.
                return System.Text.RegularExpressions.Regex.Matches(text, @"/Type\s*/Page(?!s)").Count;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public int PageCount => _pageCount;

        public Page OpenPage(int index)
        {
            if (_openPage != null)
                throw new Java.Lang.IllegalStateException("Current page not closed");
            if (index < 0 || index >= _pageCount)
                throw new Java.Lang.IllegalArgumentException("Invalid page index");
            _openPage = new Page(this, index);
            return _openPage;
        }

        /// <summary>
        /// Only the descriptor is closed; OpenPage still works afterwards, where Android throws
        /// IllegalStateException once the renderer is closed.
        /// </summary>
        public void Close()
        {
            _input.Close();
        }

        [Register("android/graphics/pdf/PdfRenderer$Page", DoNotGenerateAcw = true)]
        public sealed class Page : Java.Lang.Object
        {
            readonly PdfRenderer _owner;

            internal Page(PdfRenderer owner, int index)
            {
                _owner = owner;
                Index = index;
            }

            public int Index { get; }
            /// <summary>
            /// Letter size in points for every page; Android reports each page's own size.
            /// </summary>
            public int Width => 612;
            public int Height => 792;

            /// <summary>
            /// Draws and checks nothing; Android throws IllegalArgumentException for a destination
            /// that is not ARGB_8888.
            /// </summary>
            public void Render(Bitmap destination, Rect destClip, Matrix transform, PdfRenderMode renderMode)
            {
            }

            public void Close()
            {
                if (_owner._openPage == this)
                    _owner._openPage = null;
            }
        }
    }
}

namespace Android.Graphics.Fonts
{
    /// <summary>Anchors the namespace in the assembly (the code names it in a using; no type from it is used).</summary>
    internal static class NamespaceAnchor
    {
    }
}
