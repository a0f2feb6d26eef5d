/*
 * Turns an image file into a Base64 JPEG string. The file is decoded, turned upright if its EXIF
 * orientation says it is rotated 180 degrees, scaled to half its width and height, and compressed
 * at JPEG quality 50 in memory. Each intermediate bitmap is recycled once the next one has been
 * made from it.
 */
using JalbeVio.Wrapper.Cameras;
using Android.Graphics;
using Android.Media;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.Droid
{
    public class ImageHandlerService : IImageHandlerService
    {
        public async Task<string> GetResizedAndCompressedImageBase64String(string fullImagePath)
        {
            //get bitmap from file
            var bitmap = BitmapFactory.DecodeFile(fullImagePath);
            //get attribute orientation
            var exifInterface = new ExifInterface(fullImagePath);
            // A missing orientation tag defaults to 1, the normal orientation. Only the 180-degree
            // value leads to rotation, and 90 or 270 degrees are left unchanged.
            int orientation = exifInterface.GetAttributeInt(ExifInterface.TagOrientation, 1);

            //rotate upside-down pictures
            if (orientation == ExifInterface.OrientationRotate180)
            {
                var matrix = new Matrix();
                matrix.PostRotate(180);
                var decoded = bitmap;
                bitmap = Bitmap.CreateBitmap(decoded, 0, 0, decoded.Width, decoded.Height, matrix, true);
                decoded.Recycle();
            }

            //resize picture
            var resizedBitmap = Bitmap.CreateScaledBitmap(bitmap, (bitmap.Width / 2), (bitmap.Height / 2), false);
            // The source bitmap is recycled only after it has been scaled. For example, a
            // 4000x3000 photo becomes 2000x1500, and integer division drops the half pixel of an
            // odd size.
            bitmap.Recycle();
            string base64String = string.Empty;

            //3. Create a stream so that we con convert it in memory image into base64string. 
            using (MemoryStream ms = new MemoryStream())
            {
                resizedBitmap.Compress(Bitmap.CompressFormat.Jpeg, 50, ms);
                // The stream is rewound after Compress so that ReadAsync starts at the first JPEG
                // byte.
                ms.Position = 0;
                var stremLength = ms.Length;
                var buffStream = new byte[stremLength];
                await ms.ReadAsync(buffStream, 0, (int)stremLength);
                base64String = Convert.ToBase64String(buffStream);
            }
            resizedBitmap.Recycle();
            return base64String;
        }
    }
}
