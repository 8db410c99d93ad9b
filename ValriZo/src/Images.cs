/*
 * Scales an image into a new bitmap. GetThumbnail works out the output size and the source
 * rectangle from the mode, then draws that region with high-quality interpolation. MakeThumbnail
 * loads a file, runs GetThumbnail, saves the result as JPEG and disposes both images.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
namespace ValriZo {
    public class Images {
        /// <summary>
        /// 缩放一个图像对象(不生成文件)
        /// </summary>
        /// <param name="image">图像对象</param>
        /// <param name="width">最大宽度</param>
        /// <param name="height">最大高度</param>
        /// <param name="mode">缩放模式</param>
        /// <returns></returns>
        public static Image GetThumbnail(Image image, int width, int height, ThumbnailMode mode) {
            Image original = image; //原始图像对象
            int returnWidth = width; //返回图像的宽度
            int returnHeight = height; //返回图像的高度
            int x = 0; //图像截取起始位置横坐标
            int y = 0; //图像截取起始位置纵坐标

            int oWidth = original.Width; //原始图像宽度
            int oHeight = original.Height; //原始图像高度
            // Width mode keeps the aspect ratio from the given width, so 800x600 with width 200
            // gives height 600*200/800 = 150; Height mode does the same from the height. Any other
            // mode draws the whole image at width by height, and integer division truncates.
            switch (mode) {
                case ThumbnailMode.Width:
                    returnHeight = original.Height * width / original.Width;
                    break;
                case ThumbnailMode.Height:
                    returnWidth = original.Width * height / original.Height;
                    break;
                case ThumbnailMode.Cut:
                    // Cut keeps the output at width by height and crops a centered source region
                    // of that ratio. For example, 800x600 into 200x200 compares 1.33 with 1, so
                    // the region is 600x600 starting at x = (800-600)/2 = 100.
                    if ((double)original.Width / (double)original.Height > (double)returnWidth / (double)returnHeight) {
                        oHeight = original.Height;
                        oWidth = original.Height * returnWidth / returnHeight;
                        y = 0;
                        x = (original.Width - oWidth) / 2;
                    } else {
                        oWidth = original.Width;
                        oHeight =original.Width * height / returnWidth;
                        x = 0;
                        y = (original.Height - oHeight) / 2;
                    }
                    break;
                default:
                    break;
            }
            Image imageOut = new Bitmap(returnWidth, returnHeight);
            Graphics g = Graphics.FromImage(imageOut);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.Clear(Color.Transparent);
            g.DrawImage(original, new Rectangle(0, 0, returnWidth, returnHeight), new Rectangle(x, y, oWidth, oHeight), GraphicsUnit.Pixel);
            // The caller owns the returned bitmap; the source image is only read.
            g.Dispose();
            return imageOut;
        }
        public static void MakeThumbnail(string originalImagePath, string thumbnailPath, int width, int height, ThumbnailMode mode) {
            // Loading happens before the try, so a load failure leaves nothing to dispose; the
            // output is saved as JPEG whatever the path's extension.
            Image original = Image.FromFile(originalImagePath);
            Image imageOut = null;
            try {
                imageOut = GetThumbnail(original, width, height, mode);
                imageOut.Save(thumbnailPath, ImageFormat.Jpeg);
            } catch (Exception ex) {
                throw ex;
            } finally {
                original.Dispose();
                if (imageOut != null) {
                    imageOut.Dispose();
                }
            }
        }
    }
}
