/*
 * Returns a new bitmap copy of an image with its red, green and blue channels scaled by a factor,
 * drawn through a color matrix so that alpha is unchanged.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ZendeLia
{
    public static class ImageEx
    {
        public static Image LightenImage(this Image theImage, float Factor)
        {
            // The diagonal entries multiply each channel, so with Factor 1.2 a red value of 0.5
            // becomes 0.6; factors above 1 brighten, factors below 1 darken, and the alpha row's 1
            // leaves transparency alone.
            ColorMatrix Matrix = new ColorMatrix(
                new float[][]
                {
                    new float[] {Factor, 0, 0, 0, 0},
                    new float[] {0, Factor, 0, 0, 0},
                    new float[] {0, 0, Factor, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {0, 0, 0, 0, 1}
                });

            ImageAttributes Attributes = new ImageAttributes();
            GraphicsUnit Unit = GraphicsUnit.Pixel;

            RectangleF NewBounds = theImage.GetBounds(ref Unit);

            Bitmap NewBitmap = new Bitmap(theImage.Width, theImage.Height);
            Graphics NewGraphics = Graphics.FromImage(NewBitmap);

            Attributes.SetColorMatrix(Matrix);

            NewGraphics.DrawImage(theImage, Rectangle.Round(NewBounds), 0, 0, theImage.Width, theImage.Height, GraphicsUnit.Pixel, Attributes);

            return NewBitmap;
        }
    }
}
