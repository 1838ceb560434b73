/*
 * Holds the settings of one dashboard hot spot as public fields: its description, link type and
 * target, image, and on-screen bounds. It is marked [Serializable] for runtime serialization, and
 * it can be built from defaults, from explicit values, or as a copy of another hot spot.
 */
using System;
using System.Drawing;

namespace ZendeLia
{
    [Serializable]
    public class DashboardHotSpot
    {
        public int ID;
        public string Desc;
        public bool ShowDesc;
        public HotSpotType Type;
        public int LinkID;
        public string LinkText;
        public string ImageName;
        public ImageSize ImageSize;
        public bool ShowImage;
        public Rectangle Bounds;

        #region Constructors

        /// <summary>
        /// Defaults are ID -1, an External link with null text and LinkID 0, a small image with no
        /// name, description and image both shown, and empty bounds.
        /// </summary>
        public DashboardHotSpot()
        {
            this.ID = -1;
            this.Desc = null;
            this.ShowDesc = true;
            this.Type = HotSpotType.External;
            this.LinkID = 0;
            this.LinkText = null;
            this.ImageName = null;
            this.ImageSize = ZendeLia.ImageSize.Small;
            this.ShowImage = true;
            this.Bounds = Rectangle.Empty;
        }

        /// <summary>
        /// Copies field by field through the full constructor; Bounds is a struct and is copied by
        /// value, the string fields share the same instances, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public DashboardHotSpot(DashboardHotSpot HotSpot)
            : this(HotSpot.ID, HotSpot.Desc, HotSpot.ShowDesc, HotSpot.Type, HotSpot.LinkID, HotSpot.LinkText, HotSpot.ImageName, HotSpot.ImageSize, HotSpot.ShowImage, HotSpot.Bounds)
        {

        }

        public DashboardHotSpot(int HotSpotID, string HotSpotDesc, bool HotSpotShowDesc, HotSpotType HotSpotType, int HotSpotLinkID, string HotSpotLink, string HotSpotImageName, ImageSize HotSpotImageSize, bool HotSpotShowImage, Rectangle HotSpotBounds)
        {
            this.ID = HotSpotID;
            this.Desc = HotSpotDesc;
            this.ShowDesc = HotSpotShowDesc;
            this.Type = HotSpotType;
            this.LinkID = HotSpotLinkID;
            this.LinkText = HotSpotLink;
            this.ImageName = HotSpotImageName;
            this.ImageSize = HotSpotImageSize;
            this.ShowImage = HotSpotShowImage;
            this.Bounds = HotSpotBounds;
        }
        #endregion
    }
}
