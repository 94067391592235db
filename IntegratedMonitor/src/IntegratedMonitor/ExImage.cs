/*
 * Image helpers: crop a region, stack several images vertically into one bitmap, and turn an image
 * or a stream into a byte array. CombineBitmap draws from its own copies of the inputs and
 * disposes those copies on both success and failure. The returned bitmap belongs to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.IO;
using System.Drawing.Imaging;

namespace IntegratedMonitor
{
    class ExImage
    {
        private static Image cropImage(Image img, Rectangle cropArea)
        {
            Bitmap bmpImage = new Bitmap(img);
            Bitmap bmpCrop = bmpImage.Clone(cropArea, bmpImage.PixelFormat);
            return bmpCrop;
        }

        public static Bitmap CombineBitmap(Image[] imgs)
        {
            List<Bitmap> bmps = new List<Bitmap>();
            Bitmap final = null;

            try
            {
                int width = 0;
                int height = 0;

                for (int i = 0; i < imgs.Length; i++)
                {
                    bmps.Add(new Bitmap(imgs[i]));

                    // The canvas is as wide as the widest image and as tall as all heights added:
                    // 100x50 and 80x30 give 100x80.
                    width = bmps[i].Width > width ? bmps[i].Width : width;
                    height += bmps[i].Height;
                }

                final = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(final))
                {
                    // Fills the area that narrower images leave uncovered, for example the 20 px
                    // to the right of the 80-wide image.
                    g.Clear(Color.DarkGray);
                    int localHeight = 0;
                    foreach (Bitmap bitmap in bmps)
                    {
                        Rectangle rect = new Rectangle(0, localHeight, bitmap.Width, bitmap.Height);
                        // The border is one pixel smaller than the image so its right and bottom
                        // lines stay inside it.
                        Rectangle rectBorder = new Rectangle(0, localHeight, bitmap.Width - 1, bitmap.Height - 1);
                        g.DrawImage(bitmap, rect);
                        g.DrawRectangle(Pens.Black, rectBorder);
                        localHeight += bitmap.Height;
                    }
                }
                return final;
            }
            catch (Exception exp)
            {
                // The partly built result is disposed before the exception is rethrown, so only a
                // successful call hands out a bitmap.
                if (final != null)
                    final.Dispose();
                throw exp;
            }
            finally
            {
                foreach (Bitmap bitmap in bmps)
                {
                    bitmap.Dispose();
                }
            }
        }

        public static byte[] ImageToByte2(Image img)
        {
            byte[] byteArray = new byte[0];
            using (MemoryStream stream = new MemoryStream())
            {
                img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // MemoryStream.ToArray still returns the contents after Close, so the bytes are
                // kept.
                stream.Close();

                byteArray = stream.ToArray();
            }
            return byteArray;
        }

        public static byte[] ReadFully(System.IO.Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                // Reads in 16 KB chunks until Read returns 0, which marks the end of the stream.
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }
    }
}
