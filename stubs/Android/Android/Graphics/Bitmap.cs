// Stand-in of Android.Graphics and Android.Media.ExifInterface: JPEG decoding, rotation, scaling and
// encoding through SkiaSharp.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public class Matrix : Java.Lang.Object
    {
        internal float Degrees { get; private set; }

        public bool PostRotate(float degrees)
        {
            Degrees += degrees;
            return true;
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(SKBitmap bitmap)
        {
            Native = bitmap;
        }

        internal SKBitmap Native { get; }

        public int Width => Native.Width;

        public int Height => Native.Height;

        public enum CompressFormat
        {
            Jpeg,
            Png
        }

        /// <summary>
        /// The source's area rotated by the matrix about its centre (multiples of 90 degrees).
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            // The angle is reduced to whole quarter turns and the filter flag is ignored, whereas
            // Android rotates by any angle. For example, -90 gives 3 and 450 gives 1.
            var quarterTurns = ((int)(m.Degrees / 90) % 4 + 4) % 4;
            var target = quarterTurns % 2 == 0 ? new SKBitmap(width, height) : new SKBitmap(height, width);
            using (var canvas = new SKCanvas(target))
            {
                canvas.Translate(target.Width / 2f, target.Height / 2f);
                canvas.RotateDegrees(quarterTurns * 90);
                canvas.DrawBitmap(source.Native, new SKRect(x, y, x + width, y + height), new SKRect(-width / 2f, -height / 2f, width / 2f, height / 2f));
            }
            return new Bitmap(target);
        }

        public static Bitmap CreateScaledBitmap(Bitmap source, int dstWidth, int dstHeight, bool filter) =>
            new Bitmap(source.Native.Resize(new SKImageInfo(dstWidth, dstHeight), filter ? new SKSamplingOptions(SKFilterMode.Linear) : SKSamplingOptions.Default));

        /// <summary>
        /// Frees the pixels.
        /// </summary>
        public void Recycle() => Native.Dispose();

        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var image = SKImage.FromBitmap(Native))
            using (var data = image.Encode(format == CompressFormat.Jpeg ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png, quality))
            {
                data.SaveTo(stream);
            }
            // This always returns true, whereas Android reports an encoding failure as false.
            return true;
        }
    }

    public static class BitmapFactory
    {
        /// <summary>
        /// Null when the file is missing or not an image, as on Android.
        /// </summary>
        public static Bitmap DecodeFile(string pathName)
        {
            var bitmap = File.Exists(pathName) ? SKBitmap.Decode(pathName) : null;
            return bitmap == null ? null : new Bitmap(bitmap);
        }
    }
}

namespace Android.Media
{
    /// <summary>
    /// Reads the EXIF orientation of a JPEG (SkiaSharp's encoded origin has the same numbering).
    /// </summary>
    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        public const int OrientationRotate180 = 3;

        private readonly int _orientation;

        public ExifInterface(string filename)
        {
            using (var codec = SKCodec.Create(filename))
            {
                _orientation = codec == null ? 0 : (int)codec.EncodedOrigin;
            }
        }

        public int GetAttributeInt(string tag, int defaultValue) => tag == TagOrientation && _orientation > 0 ? _orientation : defaultValue;
    }
}
