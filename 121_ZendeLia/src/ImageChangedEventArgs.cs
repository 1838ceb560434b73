using System;
using System.Drawing;

namespace ZendeLia
{
    /// <summary>
    /// Event arguments for when LinkedReportGrid shows another group image.
    /// </summary>
    public class ImageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the group image now shown.
        /// </summary>
        public Image Image { get; private set; }

        public ImageChangedEventArgs(Image NewImage)
        {
            this.Image = NewImage;
        }
    }
}
