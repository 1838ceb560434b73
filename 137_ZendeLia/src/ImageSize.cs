/*
 * Image size choices, where each Description gives a label with the pixel dimensions.
 */
using System.ComponentModel;

namespace ZendeLia
{
    public enum ImageSize
    {
        /// <summary>
        /// VerySmall is 4, so ordering by value puts it last.
        /// </summary>
        [Description("Very Small (16x16)")]
        VerySmall = 4,
        [Description("Small (32x32)")]
        Small = 0,
        [Description("Medium (64x64)")]
        Medium = 1,
        [Description("Large (128x128)")]
        Large = 2,
        [Description("Extra Large (256x256)")]
        ExtraLarge = 3
    }
}
