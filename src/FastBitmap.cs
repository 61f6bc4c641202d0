using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace PerfectWorldDF
{
    /// <summary>
    /// Writes pixels into a Bitmap in bulk. BeginWrite copies the pixels out into a buffer,
    /// SetPixel changes the buffer, and End copies it back into the Bitmap, so SetPixel is only
    /// valid between the two.
    /// </summary>
    class FastBitmap : IDisposable
    {
        private Bitmap bitmap;
        private int[] pixels;
        private int width;
        private int height;

        public Bitmap Bitmap
        {
            get { return bitmap; }
        }

        public FastBitmap(int width, int height)
            : this(new Bitmap(width, height, PixelFormat.Format32bppArgb))
        {
        }

        public FastBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
            width = bitmap.Width;
            height = bitmap.Height;
        }

        public void BeginWrite()
        {
            pixels = new int[width * height];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), pixels, y * width, width);
            }
            bitmap.UnlockBits(data);
        }

        public void SetPixel(int x, int y, Color color)
        {
            pixels[y * width + x] = color.ToArgb();
        }

        public void End()
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(pixels, y * width, IntPtr.Add(data.Scan0, y * data.Stride), width);
            }
            bitmap.UnlockBits(data);
            pixels = null;
        }

        /// <summary>
        /// Only the buffer is released: the Bitmap usually lives on in a PictureBox.
        /// </summary>
        public void Dispose()
        {
            pixels = null;
        }
    }
}
