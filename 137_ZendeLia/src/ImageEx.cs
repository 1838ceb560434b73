using System.Drawing;
using System.Drawing.Imaging;

namespace ZendeLia
{
    public static class ImageEx
    {
        #region Public extension methods
        /// <summary>
        /// This method will increase or decrease the brightness of a given image.
        /// </summary>
        /// <param name="theImage">Image to manipulate</param>
        /// <param name="Factor">A factor greater +0.00 to increase brightness, or negative to decrease. For best results use +/-0.75 or smaller</param>
        /// <returns>A copy of the passed image modified by the Factor</returns>
        public static Image LightenImage(this Image theImage, float Factor)
        {
            // Scales the R, G and B channels by Factor and leaves alpha unchanged. For example,
            // Factor 1.5 turns a channel of 100 into 150, and results are clamped at 255.
            ColorMatrix ColorMatrix = new ColorMatrix(new float[][]
            {
                new float[]{Factor, 0.00f, 0.00f, 0.00f, 0.00f},
                new float[]{0.00f, Factor, 0.00f, 0.00f, 0.00f},
                new float[]{0.00f, 0.00f, Factor, 0.00f, 0.00f},
                new float[]{0.00f, 0.00f, 0.00f, 1.00f, 0.00f},
                new float[]{0.00f, 0.00f, 0.00f, 0.00f, 1.00f}
            });

            // Neither Attributes nor Draw is disposed here. The caller owns the returned bitmap.
            ImageAttributes Attributes = new ImageAttributes();

            GraphicsUnit TheUnits = GraphicsUnit.Pixel;
            RectangleF TheBounds = theImage.GetBounds(ref TheUnits);
            // The result is always a new bitmap with the source's pixel size, in the default 32bpp
            // ARGB format.
            Bitmap Pic = new Bitmap(theImage.Width, theImage.Height);

            Graphics Draw = Graphics.FromImage(Pic);
            Attributes.SetColorMatrix(ColorMatrix);

            Draw.DrawImage(theImage, 
                Rectangle.Round(TheBounds), 
                0, 0, 
                theImage.Width, theImage.Height,
                GraphicsUnit.Pixel, Attributes);

            return Pic;
        }

        #endregion
    }
}
