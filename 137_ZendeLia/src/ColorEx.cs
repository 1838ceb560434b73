using System;
using System.Drawing;

namespace ZendeLia
{
    public static class ColorEx
    {
        /// <summary>
        /// Scales the R, G and B channels by Factor, as ImageEx.LightenImage does for images: above
        /// 1 lightens, below 1 darkens, clamped at 255; alpha is kept.
        /// </summary>
        public static Color Lighten(this Color theColor, float Factor)
        {
            return Color.FromArgb(theColor.A, Math.Min(255, (int)(theColor.R * Factor)), Math.Min(255, (int)(theColor.G * Factor)), Math.Min(255, (int)(theColor.B * Factor)));
        }
    }
}
