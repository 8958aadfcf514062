// Stand-in for Android.Graphics: bitmaps keep their size and encoded bytes (a real device decodes and
// re-encodes them; here Compress writes the bytes they came from), and drawing does nothing.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Android.Graphics
{
	public struct Color
	{
		readonly int argb;
		public Color(int argb) { this.argb = argb; }
		public int ToArgb() => argb;
		public static Color White => new Color(unchecked((int)0xFFFFFFFF));
		public static Color Black => new Color(unchecked((int)0xFF000000));
		public static Color Rgb(int red, int green, int blue) => new Color(unchecked((int)0xFF000000) | (red << 16) | (green << 8) | blue);
		/// <summary>
		/// Only hex is read: a name such as "red", which Android accepts, throws FormatException
		/// here, and hex without '#' or of any length is taken, where Android rejects it.
		/// </summary>
		public static Color ParseColor(string colorString)
		{
			var hex = colorString.TrimStart('#');
			var value = Convert.ToUInt32(hex, 16);
			return new Color(unchecked((int)(hex.Length <= 6 ? 0xFF000000 | value : value)));
		}
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2 }

	public class Typeface : Java.Lang.Object
	{
		Typeface(string name) { Name = name; }
		public string Name { get; }
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager manager, string path) => new Typeface(path);
	}

	public class Point : Java.Lang.Object
	{
		public int X;
		public int Y;
	}

	public class Rect : Java.Lang.Object
	{
		public int Left, Top, Right, Bottom;
		public Rect() { }
		public Rect(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public class RectF : Java.Lang.Object
	{
		public float Left, Top, Right, Bottom;
		public RectF(float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public class Matrix : Java.Lang.Object
	{
		public enum ScaleToFit { Fill = 0 }
		public bool SetRectToRect(RectF src, RectF dst, ScaleToFit stf) => true;
		public bool PreRotate(float degrees) => true;
	}

	public class Bitmap : Java.Lang.Object
	{
		internal byte[] Encoded;

		internal Bitmap(int width, int height, byte[] encoded)
		{
			Width = width;
			Height = height;
			Encoded = encoded;
		}

		public int Width { get; }
		public int Height { get; }
		/// <summary>
		/// Always four bytes a pixel, whatever the config; Android counts two for Rgb565.
		/// </summary>
		public int ByteCount => Width * Height * 4;
		public bool IsRecycled { get; private set; }
		public void Recycle() => IsRecycled = true;
		public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Width, Height, Encoded);

		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			var bytes = Encoded ?? BitmapFactory.BlankPng;
			stream.Write(bytes, 0, bytes.Length);
			return true;
		}

		public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, null);
		/// <summary>
		/// The crop origin and the matrix are ignored: the result keeps the source's bytes at the
		/// given size, where Android crops and, for a quarter turn, swaps width and height.
		/// </summary>
		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) => new Bitmap(width, height, source.Encoded);
		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(dstWidth, dstHeight, src.Encoded);

		public enum CompressFormat { Jpeg = 0 }

		public sealed class Config
		{
			Config() { }
			public static readonly Config Argb8888 = new Config();
			public static readonly Config Rgb565 = new Config();
		}
	}

	/// <summary>Reads a PNG's size from its header; the pixels are not decoded.</summary>
	public static class BitmapFactory
	{
		/// <summary>A blank 1x1 PNG, the stand-in's picture where none is given.</summary>
		internal static readonly byte[] BlankPng = Convert.FromBase64String(
			"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==");

		public class Options : Java.Lang.Object
		{
			public int InSampleSize { get; set; } = 1;
			public Bitmap.Config InPreferredConfig { get; set; }
			public bool InDither { get; set; }
			public bool InJustDecodeBounds { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}

		/// <summary>
		/// Only PNG headers are read: JPEG or any other data, which Android decodes, gives null
		/// here.
		/// </summary>
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts = null)
		{
			var bytes = new byte[length];
			Array.Copy(data, offset, bytes, 0, length);
			var (width, height) = Size(bytes);
			if (width == 0)
				return null;
			// Any sample size divides the size here; Android rounds it down to a power of two, so
			// 3 acts as 2 there.
			var sample = Math.Max(1, opts?.InSampleSize ?? 1);
			if (opts != null) {
				opts.OutWidth = width;
				opts.OutHeight = height;
				if (opts.InJustDecodeBounds)
					return null;
			}
			return new Bitmap(Math.Max(1, width / sample), Math.Max(1, height / sample), bytes);
		}

		public static Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length) => Task.FromResult(DecodeByteArray(data, offset, length));
		public static Task<Bitmap> DecodeByteArrayAsync(byte[] data, int offset, int length, Options opts) => Task.FromResult(DecodeByteArray(data, offset, length, opts));

		public static Bitmap DecodeFile(string pathName, Options opts = null)
		{
			if (!File.Exists(pathName))
				return null;
			var bytes = File.ReadAllBytes(pathName);
			return DecodeByteArray(bytes, 0, bytes.Length, opts);
		}

		public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => DecodeByteArray(BlankPng, 0, BlankPng.Length);

		static (int, int) Size(byte[] b)
		{
			if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
				return (BigEndian(b, 16), BigEndian(b, 20));
			return (0, 0);
		}

		static int BigEndian(byte[] b, int i) => (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas(Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }
		public int Width { get; }
		public int Height { get; }
		public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
		public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) { }
		public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
		public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
		public void DrawARGB(int a, int r, int g, int b) { }
		public int Save() => 1;
		public void Translate(float dx, float dy) { }
		public void Restore() { }
	}

	public class Paint : Java.Lang.Object
	{
		public Paint() { }
		public bool AntiAlias { get; set; }
		public Color Color { get; set; }
		public bool FilterBitmap { get; set; }
		public bool Dither { get; set; }
		public int[] DrawableState { get; set; }
		public Shader SetShader(Shader shader) => shader;
		public ColorFilter SetColorFilter(ColorFilter filter) => filter;
		public Xfermode SetXfermode(Xfermode xfermode) => xfermode;
	}

	public class ColorFilter : Java.Lang.Object { }

	public class Xfermode : Java.Lang.Object { }

	public class PorterDuffXfermode : Xfermode
	{
		public PorterDuffXfermode(PorterDuff.Mode mode) { }
	}

	public static class PorterDuff
	{
		public enum Mode { SrcIn = 5 }
	}

	public class Shader : Java.Lang.Object
	{
		public enum TileMode { Clamp = 0 }
	}

	public class BitmapShader : Shader
	{
		public BitmapShader(Bitmap bitmap, TileMode tileX, TileMode tileY) { }
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object { }

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
	}
}
