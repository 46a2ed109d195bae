// Stand-in for Android's Bitmap, Canvas and Drawable (Mono.Android), drawn and encoded with SkiaSharp.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public class Bitmap
    {
        internal readonly SKBitmap Pixels;

        Bitmap(SKBitmap pixels)
        {
            Pixels = pixels;
        }

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul));
        }

        /// <summary>Writes the picture to the stream; Android's PNG ignores the quality.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            return Pixels.Encode(stream, SKEncodedImageFormat.Png, quality);
        }

        public enum Config
        {
            Argb8888
        }

        public enum CompressFormat
        {
            Png
        }
    }

    public class Canvas
    {
        internal readonly SKCanvas Surface;

        public Canvas(Bitmap bitmap)
        {
            Surface = new SKCanvas(bitmap.Pixels);
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
    }
}
