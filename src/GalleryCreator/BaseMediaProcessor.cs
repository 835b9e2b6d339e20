/*
 * Resizes images on disk into a cache copy and decides whether an output file should be created
 * again. Derived media processors keep the Settings passed to ApplySettings and call these
 * helpers. CreateResizedImage scales the source to fit the requested box and can centre it on a
 * white canvas of exactly that box. It then writes the result in a format chosen from the source
 * extension.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace GalleryCreator
{
    public class BaseMediaProcessor
    {
        /// <summary>
        /// Null until ApplySettings is called, so a derived Process method needs ApplySettings
        /// first.
        /// </summary>
        protected Settings Settings { get; private set; }

        public void ApplySettings(Settings settings)
        {
            Settings = settings;
        }

        // width or height can be -1 if only one dimention is important
        public static void CreateResizedImage(string originalFile, string cacheFile, int width, int height, bool doNotEnlarge, bool preserveCanvasSize, 
            long imageQuality)
        {
        	// Get extension from original image
            string ext = Path.GetExtension(originalFile).ToLower();
            bool isPng = (ext == ".png");
            
            // Read original image from disk
            using (Bitmap origImage = new Bitmap(originalFile))
            {
                // Original image dimentions
                double origH = origImage.Height;
                double origW = origImage.Width;

                // If resulting sizes are greater than original sizes - copy file and return
                if (origW <= width && origH <= height)
                {
                    System.IO.File.Copy(originalFile, cacheFile, true);
                    return;
                }

                // Check which scale factor is greater (height or width)
                double syw = Double.MaxValue;
                double syh = Double.MaxValue;
                if (width > 0)
                {
                    syw = width / origW;
                }

                if (height > 0)
                {
                    syh = height / origH;
                }

                // Get operable scale factor (scale by greather dimension)
                double scaleFactor = Math.Min(syw, syh);
                // Reached only when both width and height are zero or negative.
                if (scaleFactor == Double.MaxValue)
                {
                    throw new Exception("Invalid height and width parameters");
                }

                if (doNotEnlarge && scaleFactor > 1)
                {
                    scaleFactor = 1;
                }

                int resizedImageWidth = (int)(origW * scaleFactor);
                int resizedImageHeight = (int)(origH * scaleFactor);

                // With preserveCanvasSize the canvas is the full requested box and the scaled
                // image is centred in it; in the example above the top becomes (200-100)/2 = 50,
                // leaving white bands above and below.
                int resizedWidth = preserveCanvasSize ? width : resizedImageWidth;
                int resizedHeight = preserveCanvasSize ? height : resizedImageHeight;

                int resizedLeft = (resizedWidth - resizedImageWidth) / 2;
                int resizedTop = (resizedHeight - resizedImageHeight) / 2;

                Rectangle rec = new Rectangle(resizedLeft, resizedTop, resizedImageWidth, resizedImageHeight);

                using (Bitmap image = new Bitmap(resizedWidth, resizedHeight))
                {
                    using (Graphics graphic = Graphics.FromImage(image))
                    {
                        // White fills any part of the canvas the drawn image does not cover.
                        graphic.Clear(Color.White);

                        graphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphic.SmoothingMode = SmoothingMode.HighQuality;
                        graphic.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        graphic.CompositingQuality = CompositingQuality.HighQuality;

                        graphic.DrawImage(origImage, rec, new Rectangle(0, 0, (int)origW, (int)origH), GraphicsUnit.Pixel);
                    }

					if (isPng)
					{
						image.Save(cacheFile, ImageFormat.Png);	
					}
					else
					{
						ImageCodecInfo[] Info = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
						System.Drawing.Imaging.EncoderParameters Params = new EncoderParameters(1);
						Params.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, imageQuality);

						// Save image "as it was"
						int exts = 1; // 0=bmp, 1=jpg/jpeg, 2=gif;
						// Only .bmp and .gif change the encoder index; any other extension, .jpeg
						// included, uses index 1, and the quality parameter goes to whichever
						// encoder is picked.
						switch (ext)
						{
							case ".bmp":
								exts = 0;
								break;
							case ".gif":
								exts = 2;
								break;
						}
						image.Save(cacheFile, Info[exts], Params);
					}
                }
            }
        }

        protected static bool CheckCreateRule(string file, bool processNewImagesOnly)
        {
            // True when every file should be rebuilt, or when only new files are wanted and the
            // target does not exist yet.
            return 
                (processNewImagesOnly && !File.Exists(file)) || // either new files Rule
                (!processNewImagesOnly); // OR - anyway Rule...
        }
    }
}
