/*
 * Static imaging helpers for thumbnails, file discovery, printing, overlays, format conversion and
 * toolbar images. Thumbnails come from image bytes read from the ImageData table or from an Image
 * in memory. They are scaled so the longer side fits a box while the aspect ratio is kept. The
 * slider and size-name helpers map positions to square boxes from 48x48 to 256x256. File helpers
 * treat a file as an image only if GDI+ can load it, and GetNextImageFileName picks the next free
 * six-digit name in the images folder. The DevExpress getters return a separate Bitmap copy of a
 * cached image, found by id or by a group path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

using DevExpress.Images;
using DevExpress.Utils.Design;

using PrintDocument = System.Drawing.Printing.PrintDocument;
using PrintPageEventArgs = System.Drawing.Printing.PrintPageEventArgs;

namespace ZendeLia
{
    public class ZendeLiaImaging
    {
        #region Declarations

        /// <summary>
        /// Holds one image's metadata. Each string setter cuts its value to a fixed maximum length,
        /// and each reads value.Length, so assigning null throws a NullReferenceException.
        /// </summary>
        public struct ImageDetail
        {
            public int ItemID;
            public string Comments;
            public DateTime DateAdded;
            public int FileSize;
            public Size Dimensions;
            public SizeF Resolution;

            private string _FileLabel;
            public string FileLabel
            {
                get
                {
                    return _FileLabel;
                }
                set
                {
                    // Labels are cut to 100 characters with no marker, as are AddedBy,
                    // FileExtension and FileType at their own limits.
                    if (value.Length > 100)
                    {
                        _FileLabel = value.Substring(0, 100);
                    }
                    else
                    {
                        _FileLabel = value;
                    }
                }
            }

            private string _AddedBy;
            public string AddedBy
            {
                get
                {
                    return _AddedBy;
                }
                set
                {
                    if (value.Length > 50)
                    {
                        _AddedBy = value.Substring(0, 50);
                    }
                    else
                    {
                        _AddedBy = value;
                    }
                }
            }

            private string _FileName;
            public string FileName
            {
                get
                {
                    return _FileName;
                }
                set
                {
                    if (value.Length > 100)
                    {
                        // Over-long names keep 99 characters plus a trailing "~", so the stored
                        // name is exactly 100 characters and shows it was cut. For example, a
                        // 120-character name becomes its first 99 characters plus "~".
                        _FileName = string.Format("{0}~", value.Substring(0, 99));
                    }
                    else
                    {
                        _FileName = value;
                    }
                }
            }

            private string _FilePath;
            public string FilePath
            {
                get
                {
                    return _FilePath;
                }
                set
                {
                    if (value.Length > 260)
                    {
                        // Same rule as FileName with a 260-character limit: 259 characters plus
                        // "~".
                        _FilePath = string.Format("{0}~", value.Substring(0, 259));
                    }
                    else
                    {
                        _FilePath = value;
                    }
                }
            }

            private string _FileExtension;
            public string FileExtension
            {
                get
                {
                    return _FileExtension;
                }
                set
                {
                    if (value.Length > 10)
                    {
                        _FileExtension = value.Substring(0, 10);
                    }
                    else
                    {
                        _FileExtension = value;
                    }
                }
            }

            private string _FileType;
            public string FileType
            {
                get
                {
                    return _FileType;
                }
                set
                {
                    if (value.Length > 50)
                    {
                        _FileType = value.Substring(0, 50);
                    }
                    else
                    {
                        _FileType = value;
                    }
                }
            }
        }

        /// <summary>
        /// The member names are folder names. GetOffice2013Image16FromGroup and
        /// GetOffice2013Image32FromGroup put them, lowercased, into the resource path.
        /// </summary>
        public enum Office2013Group
        {
            Actions,
            Alignment,
            Arrange,
            Arrows,
            Chart,
            Content,
            Data,
            Edit,
            Export,
            Filter,
            Find,
            Format,
            Gauges,
            Grid,
            History,
            Mail,
            Miscellaneous,
            Navigation,
            Pages,
            People,
            Print,
            Programming,
            Reports,
            Save,
            Scheduling,
            Setup,
            Support,
            Tasks,
            Zoom,
        }

        /// <summary>
        /// The member names are folder names under devav/ for GetDevAVImage16FromGroup and
        /// GetDevAVImage32FromGroup.
        /// </summary>
        public enum DevAVGroup
        {
            Actions,
            Arrows,
            Contacts,
            Layout,
            Opportunities,
            Other,
            People,
            Print,
            Priorities,
            Sales,
            View,
        }

        /// <summary>
        /// Underscores in a member name become spaces in the resource path, so Business_Objects
        /// maps to the folder "business objects".
        /// </summary>
        public enum ColorGroup
        {
            Actions,
            Alignment,
            Analysis,
            Appearance,
            Arrange,
            Arrows,
            Business_Objects,
            Chart,
            Comments,
            Communication,
            Conditional_Formatting,
            Content,
            Dashboards,
            Data_Bars,
            Data,
            Direction,
            Edit,
            Export,
            Filter_Elements,
            Filter,
            Find,
            Format,
            Function_Library,
            Gauges,
            Grid,
            History,
            Layout,
            Mail,
            Maps,
            Math,
            Media,
            Miscellaneous,
            Mode,
            Navigation,
            Number_Formats,
            Pages,
            Pdf_Viewer,
            People,
            Print,
            Programming,
            Reports,
            Save,
            Scales,
            Scheduling,
            Setup,
            Sort,
            Spreadsheet,
            Status,
            Support,
            Tasks,
            Toolbox_Items,
            Trendlines,
            UI,
            Zoom,
        }

        public enum ImagingSections
        {
            Equipment,
            PartsMaterial,
            OpenWO,
            CompWO,
            PreIndustry
        }

        /// <summary>
        /// A member's numeric value matches the slider position that
        /// GetThumbnailSizeFromSliderValue takes, and its Description attribute carries readable
        /// text.
        /// </summary>
        public enum ThumbnailSizes
        {
            [Description("Very Small")]
            VerySmall = 0,
            [Description("Small")]
            Small,
            [Description("Medium")]
            Medium,
            [Description("Large")]
            Large,
            [Description("Extra Large")]
            ExtraLarge,
            [Description("Super Large")]
            SuperLarge
        }

        /// <summary>
        /// Selects the corner where CreateOverlayImage places the foreground. The values 0 to 3 are
        /// fixed explicitly.
        /// </summary>
        public enum ImageQuadrant
        {
            [Description("Top Left")]
            TopLeft = 0,
            [Description("Top Right")]
            TopRight = 1,
            [Description("Bottom Left")]
            BottomLeft = 2,
            [Description("Bottom Right")]
            BottomRight = 3
        }

        /// <summary>
        /// These limits equal the VerySmall and SuperLarge sizes. GetImageThumbnailAsBytes uses the
        /// maximums directly as its box.
        /// </summary>
        static int _MinThumbWidth = 48;
        static int _MinThumbHeight = 48;
        static int _MaxThumbWidth = 256;
        static int _MaxThumbHeight = 256;

        #endregion

        #region Properties

        public static int MinimumThumbnailWidth
        {
            get
            {
                return _MinThumbWidth;
            }
        }

        public static int MinimumThumbnailHeight
        {
            get
            {
                return _MinThumbHeight;
            }
        }

        public static int MaximumThumbnailWidth
        {
            get
            {
                return _MaxThumbWidth;
            }
        }

        public static int MaximumThumbnailHeight
        {
            get
            {
                return _MaxThumbHeight;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the stored bytes for one image and returns them as a thumbnail no larger than
        /// 256x256, encoded in the source's own format. An empty array, not null, is returned when
        /// the connection is not open or no bytes come back.
        /// </summary>
        public static byte[] GetImageThumbnailAsBytes(int ImageID)
        {
            using (Sql sql = new Sql())
            {
                // No query runs unless the connection reports itself open.
                if (sql != null && sql.ConnectionOpen)
                {
                    string strSql = "SELECT ImageBytes FROM ImageData WHERE ImageID = @id";
                    byte[] thisImage = sql.ReadByteArray(strSql, new SqlParams("@id", ImageID, SqlDbType.Int));

                    if (thisImage != null)
                    {
                        using (MemoryStream ms = new MemoryStream(thisImage, false))
                        {
                            // The box here is always the fixed 256x256 maximum, unlike
                            // GetThumbnailFromImage, which takes any size.
                            int iMaxWidth = _MaxThumbWidth;
                            int iMaxHeight = _MaxThumbHeight;

                            // Embedded colour management is used and full validation of the image
                            // data is skipped while loading.
                            Image img = System.Drawing.Image.FromStream(ms, true, false);
                            int iOrigWidth = img.Width;
                            int iOrigHeight = img.Height;

                            int height = iMaxWidth;
                            int width = iMaxWidth;

                            // Portrait images cap the height and scale the width; others cap the
                            // width and scale the height. Example: 600x1200 gives height 256 and
                            // width (int)(0.5*256) = 128, while 1000x500 gives width 256 and
                            // height 128. A source already within 256 on the capped side keeps its
                            // original size.
                            if (iOrigHeight > iOrigWidth)
                            {
                                double dWidthRatio = (double)iOrigWidth / (double)iOrigHeight;

                                height = iMaxHeight < iOrigHeight ? iMaxHeight : iOrigHeight;
                                width = iMaxHeight < iOrigHeight ? (int)(dWidthRatio * iMaxHeight) : iOrigWidth;
                            }
                            else
                            {
                                double dHeightRatio = (double)iOrigHeight / (double)iOrigWidth;

                                height = iMaxWidth < iOrigWidth ? (int)(dHeightRatio * iMaxWidth) : iOrigHeight;
                                width = iMaxWidth < iOrigWidth ? iMaxWidth : iOrigWidth;
                            }

                            Bitmap bmp = new Bitmap(width, height);
                            Graphics g = Graphics.FromImage(bmp);
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            g.CompositingQuality = CompositingQuality.HighQuality;
                            g.InterpolationMode = InterpolationMode.High;

                            var destRect = new Rectangle(0, 0, width, height);
                            g.DrawImage(img, destRect, 0, 0, iOrigWidth, iOrigHeight, GraphicsUnit.Pixel);

                            using (MemoryStream m = new MemoryStream())
                            {
                                // Saving with img.RawFormat keeps the stored encoding, so JPEG
                                // bytes come back as JPEG. img must still be alive for this, which
                                // is why it is disposed only after the save.
                                bmp.Save(m, img.RawFormat);

                                bmp.Dispose();
                                img.Dispose();

                                return m.ToArray();
                            }
                        }
                    }
                }
            }

            return new byte[0];
        }

        /// <summary>
        /// Counts the ThumbnailSizes members less one: six members give 5, the highest position
        /// GetThumbnailSizeFromSliderValue maps. Adding a member raises this value, and the slider
        /// switch then needs a matching case.
        /// </summary>
        public static int GetMaximumSliderValue()
        {
            return Enum.GetValues(typeof(ThumbnailSizes)).Length - 1;
        }

        /// <summary>
        /// Any value outside the enum falls through to 48x48, the VerySmall size.
        /// </summary>
        public static Size GetThumbnailSizeFromName(ThumbnailSizes SizeName)
        {
            switch (SizeName)
            {
                case ThumbnailSizes.VerySmall:
                    return new Size(48, 48);

                case ThumbnailSizes.Small:
                    return new Size(64, 64);

                case ThumbnailSizes.Medium:
                    return new Size(96, 96);

                case ThumbnailSizes.Large:
                    return new Size(128, 128);

                case ThumbnailSizes.ExtraLarge:
                    return new Size(192, 192);

                case ThumbnailSizes.SuperLarge:
                    return new Size(256, 256);
            }

            return new Size(48, 48);
        }

        /// <summary>
        /// Slider positions 0 to 5 map to sizes, and any other value returns 48x48.
        /// </summary>
        public static Size GetThumbnailSizeFromSliderValue(int Value)
        {
            switch (Value)
            {
                case 0:
                    return new Size(48, 48);

                case 1:
                    return new Size(64, 64);

                case 2:
                    return new Size(96, 96);

                case 3:
                    return new Size(128, 128);

                case 4:
                    return new Size(192, 192);

                case 5:
                    return new Size(256, 256);
            }

            return new Size(48, 48);
        }

        /// <summary>
        /// Keeps the source aspect ratio by default.
        /// </summary>
        public static Image GetThumbnailFromImage(Image OriginalImage, Size ThumbSize)
        {
            return GetThumbnailFromImage(OriginalImage, ThumbSize, true);
        }

        /// <summary>
        /// Returns a newly drawn Bitmap sized by the branches below. If anything throws, for
        /// example because OriginalImage is null, the exception is logged and null is returned.
        /// OriginalImage itself is not disposed.
        /// </summary>
        public static Image GetThumbnailFromImage(Image OriginalImage, Size ThumbSize, bool applyRatio)
        {
            try
            {
                int maxWidth = ThumbSize.Width;
                int maxHeight = ThumbSize.Height;

                var imgToResize = OriginalImage;
                int origWidth = imgToResize.Width;
                int origHeight = imgToResize.Height;
                int height = maxWidth;
                int width = maxWidth;

                // Portrait branch: the height is capped to the maximum. With applyRatio the width
                // follows the new height at the source's aspect ratio.
                if (origHeight > origWidth)
                {
                    height = maxHeight < origHeight ? maxHeight : origHeight;

                    // Example: 400x800 into 256x256 gives height 256 and width (int)(0.5*256) =
                    // 128. Without applyRatio, each side is capped on its own, so 400x800 becomes
                    // 256x256 and is stretched.
                    if (applyRatio)
                    {
                        double widthRatio = (double)origWidth / (double)origHeight;
                        width = maxHeight < origHeight ? (int)(widthRatio * height) : origWidth;
                    }
                    else
                    {
                        width = maxWidth < origWidth ? maxWidth : origWidth;
                    }
                }
                else
                {
                    // Landscape branch: with applyRatio, width stays at maxWidth from its initial
                    // value, and the height follows it at the source's aspect ratio.
                    height = maxHeight < origHeight ? maxHeight : origHeight;

                    // Square sources also take this branch. Example: 800x400 into 256x256 gives
                    // width 256 and height (int)(0.5*256) = 128, while without applyRatio it
                    // becomes 256x256.
                    if (applyRatio)
                    {
                        double heightRatio = (double)origHeight / (double)origWidth;
                        height = maxWidth < origWidth ? (int)(heightRatio * width) : origHeight;
                    }
                    else
                    {
                        width = maxWidth < origWidth ? maxWidth : origWidth;
                    }
                }

                // DrawImage maps the whole source rectangle onto destRect, so any ratio change
                // made above appears as stretching.
                Bitmap newBitmap = new Bitmap(width, height);
                Graphics thumbGraph = Graphics.FromImage(newBitmap);
                thumbGraph.SmoothingMode = SmoothingMode.HighQuality;
                thumbGraph.CompositingQuality = CompositingQuality.HighQuality;
                thumbGraph.InterpolationMode = InterpolationMode.High;

                var destRect = new Rectangle(0, 0, width, height);
                thumbGraph.DrawImage(imgToResize, destRect, 0, 0, origWidth, origHeight, GraphicsUnit.Pixel);

                return newBitmap;
            }
            catch (Exception exc)
            {
                ErrorHandler.WriteError("Error in ZendeLiaImaging::GetThumbnailFromImage():\n" + exc);
            }

            return null;
        }

        /// <summary>
        /// Removes every dot, trims and lowercases the extension, so ".JPG", "jpg" and " Jpeg " all
        /// give Jpeg. Unknown, null or empty extensions return null.
        /// </summary>
        public static ImageFormat GetImageFormatFromExtension(string Extension)
        {
            if (!string.IsNullOrEmpty(Extension))
            {
                switch (Extension.Replace(".", string.Empty).Trim().ToLower())
                {
                    case "bmp":
                        return ImageFormat.Bmp;

                    case "emf":
                        return ImageFormat.Emf;

                    case "gif":
                        return ImageFormat.Gif;

                    case "ico":
                        return ImageFormat.Icon;

                    case "jpg":
                    case "jpeg":
                        return ImageFormat.Jpeg;

                    case "png":
                        return ImageFormat.Png;

                    case "tif":
                    case "tiff":
                        return ImageFormat.Tiff;

                    case "wmf":
                        return ImageFormat.Wmf;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the next name of the form Image_NNNNNN, without an extension, for the images
        /// folder. Returns null when the folder path is empty, when any step throws, or when the
        /// number would pass 999999.
        /// </summary>
        public static string GetNextImageFileName()
        {
            string strPath = userVars.Storage.GetImagesPath();

            if (!string.IsNullOrEmpty(strPath))
            {
                try
                {
                    DirectoryInfo dir = new DirectoryInfo(strPath);
                    // Distinct counts a name once even when it exists with several extensions, so
                    // Image_000003.png and Image_000003.jpg add one entry.
                    var items = from i in dir.GetFiles("Image_*.*", SearchOption.TopDirectoryOnly) select Path.GetFileNameWithoutExtension(i.FullName);

                    List<int> imgNumList = new List<int>();

                    foreach (var item in items.Distinct())
                    {
                        int number;
                        // Parses the six characters after the six-character "Image_" prefix, and
                        // skips names where these are not a number. A name shorter than twelve
                        // characters makes Substring throw, and the empty catch below turns that
                        // into a null result.
                        if (int.TryParse(item.Substring(6, 6), out number))
                        {
                            imgNumList.Add(number);
                        }
                    }

                    // Finds the first list position whose value differs from its index, which is
                    // the first gap in a run starting at 0. Example: 0,1,3 stops at index 2, so
                    // the result is 1+1 = 2. The list is sorted first so the values are in
                    // ascending order.
                    imgNumList.Sort();
                    int? missingNumberIndex = imgNumList.Select((x, i) => new { Index = i, Value = x }).Where(x => x.Index != x.Value).Select(x => (int?)x.Index).FirstOrDefault();
                    int i2 = 0;

                    // With no gap, the next number follows the last one: 0,1,2 gives i2 = 2 and
                    // the name Image_000003.
                    if (!missingNumberIndex.HasValue)
                    {
                        i2 = imgNumList.Count - 1;
                    }
                    else
                    {
                        i2 = missingNumberIndex.Value - 1;
                    }

                    int imgNum = 0;

                    // A list starting above 0, such as 1,2, has its gap at index 0, so i2 is -1
                    // and number 0 is used. An empty list also gives 0.
                    if (imgNumList.Count == 0 || i2 < 0)
                    {
                        imgNum = 0;
                    }
                    else
                    {
                        imgNum = imgNumList[i2] + 1;
                    }

                    // Six digits cap the range: a full run ending at 999999 would give 1000000,
                    // which fails this test and returns null.
                    if (imgNum >= 0 && imgNum <= 999999)
                    {
                        // D6 zero-pads the number, so 7 becomes Image_000007.
                        return string.Format("Image_{0:D6}", imgNum);
                    }
                }
                catch
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the files under Directory that GDI+ can load, searching subfolders unless
        /// TopDirectoryOnly is true. A null or empty Directory gives an empty array.
        /// </summary>
        public static FileInfo[] FindImageFiles(string Directory, bool TopDirectoryOnly)
        {
            List<FileInfo> imageList = new List<FileInfo>();

            if (!string.IsNullOrEmpty(Directory))
            {
                DirectoryInfo Dir = new DirectoryInfo(Directory);

                foreach (FileInfo fi in Dir.GetFiles("*.*", TopDirectoryOnly ? SearchOption.TopDirectoryOnly :
                                                                               SearchOption.AllDirectories))
                {
                    try
                    {
                        // Loading the whole file is the test. GDI+ reports an unsupported format
                        // as OutOfMemoryException, which skips the file, while other exceptions
                        // such as access errors reach the caller. Disposing at once releases the
                        // lock that FromFile holds on the file.
                        Image img = System.Drawing.Image.FromFile(fi.FullName);
                        img.Dispose();

                        imageList.Add(fi);
                    }
                    catch (OutOfMemoryException)
                    {
                    }
                }
            }

            return imageList.ToArray();
        }

        /// <summary>
        /// Returns true if FileName is a valid image file
        /// </summary>
        public static bool IsImage(string FileName)
        {
            // Same load test as FindImageFiles: only OutOfMemoryException gives false. A missing
            // file throws to the caller instead.
            try
            {
                using (Image.FromFile(FileName))
                {
                    return true;
                }
            }
            catch (OutOfMemoryException)
            {
            }

            return false;
        }

        /// <summary>
        /// Prints one image on the default printer, scaled to fit a fixed box whose orientation
        /// follows the image. Every exception is swallowed, so a failure gives no signal to the
        /// caller.
        /// </summary>
        public static void PrintImage(string FileName)
        {
            try
            {
                using (Image img = Image.FromFile(FileName))
                {
                    // A square image counts as landscape.
                    bool isPortrait = img.Width < img.Height;

                    Size maxSize = isPortrait ? new Size(850, 1100) : new Size(1100, 850);

                    // The scaled copy must outlive Print, because the PrintPage handler draws it
                    // while Print runs. Both images are disposed only after Print returns.
                    using (Image img2 = GetThumbnailFromImage(img, maxSize, true))
                    {
                        PrintDocument pd = new PrintDocument();
                        pd.DefaultPageSettings.Landscape = !isPortrait;

                        pd.PrintPage += delegate (object s, PrintPageEventArgs ea)
                        {
                            // Draws from the page's top-left corner at the scaled size, with no
                            // centring or margin offset.
                            Rectangle dest = new Rectangle(0, 0, img2.Width, img2.Height);
                            ea.Graphics.DrawImage(img2, dest);
                        };

                        pd.Print();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws Background at full size onto a new bitmap of the same size, then Foreground at the
        /// chosen corner, 1 pixel in from the edges. Example: a 100x100 background and a 16x16
        /// foreground at BottomRight put the foreground at (83, 83). A foreground larger than the
        /// background gets negative coordinates and is clipped. Neither input is disposed.
        /// </summary>
        public static Image CreateOverlayImage(Image Background, Image Foreground, ImageQuadrant Quadrant)
        {
            Bitmap overlayBitmap = new Bitmap(Background.Width, Background.Height);
            Graphics diagram = Graphics.FromImage(overlayBitmap);

            int Padding = 1;
            Point Location;
            switch (Quadrant)
            {
                case ImageQuadrant.TopRight:
                    int x = Background.Width - Foreground.Width - Padding;
                    int y = Padding;
                    Location = new Point(x, y);
                    break;
                case ImageQuadrant.BottomLeft:
                    x = Padding;
                    y = Background.Height - Foreground.Height - Padding;
                    Location = new Point(x, y);
                    break;
                case ImageQuadrant.BottomRight:
                    x = Background.Width - Foreground.Width - Padding;
                    y = Background.Height - Foreground.Height - Padding;
                    Location = new Point(x, y);
                    break;
                // TopLeft and any value outside the enum use the top-left position.
                default:
                    Location = new Point(Padding, Padding);
                    break;
            }

            diagram.DrawImage(Background, new Point(0, 0));
            diagram.DrawImage(Foreground, Location);
            diagram.Dispose();

            return overlayBitmap;
        }

        #endregion

        #region DX Office 2013 Images

        /// <summary>
        /// Looks up a 16x16 Office 2013 image by id in the DevExpress cache and returns a new
        /// Bitmap copy, so the caller can change or dispose it without affecting the cached object.
        /// A null or whitespace id, or a null lookup result, gives null.
        /// </summary>
        public static Bitmap GetOffice2013Image16(string imageID)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                Image img = ImageResourceCache.Default.GetImageById(imageID, DevExpress.Utils.Design.ImageSize.Size16x16, ImageType.Office2013);

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        /// <summary>
        /// The 32x32 counterpart of GetOffice2013Image16, with the same null rules.
        /// </summary>
        public static Bitmap GetOffice2013Image32(string imageID)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                Image img = ImageResourceCache.Default.GetImageById(imageID, DevExpress.Utils.Design.ImageSize.Size32x32, ImageType.Office2013);

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        #endregion

        #region DX AV Images

        /// <summary>
        /// Same id lookup and copy as the Office 2013 getters, for the DevAV image type at 16x16.
        /// </summary>
        public static Bitmap GetDevAVImage16(string imageID)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                Image img = ImageResourceCache.Default.GetImageById(imageID, DevExpress.Utils.Design.ImageSize.Size16x16, ImageType.DevAV);

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        /// <summary>
        /// The 32x32 counterpart of GetDevAVImage16.
        /// </summary>
        public static Bitmap GetDevAVImage32(string imageID)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                Image img = ImageResourceCache.Default.GetImageById(imageID, DevExpress.Utils.Design.ImageSize.Size32x32, ImageType.DevAV);

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        #endregion

        #region DX SVG Images

        /// <summary>
        /// The Svg image type is requested at a fixed 16x16 size, and the result is copied into a
        /// Bitmap like the others.
        /// </summary>
        public static Bitmap GetSvgImage16(string imageID)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                Image img = ImageResourceCache.Default.GetImageById(imageID, DevExpress.Utils.Design.ImageSize.Size16x16, ImageType.Svg);

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        /// <summary>
        /// The 32x32 counterpart of GetSvgImage16.
        /// </summary>
        public static Bitmap GetSvgImage32(string imageID)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                Image img = ImageResourceCache.Default.GetImageById(imageID, DevExpress.Utils.Design.ImageSize.Size32x32, ImageType.Svg);

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        #endregion

        #region DX Colored Images

        /// <summary>
        /// Same id lookup and copy for the Colored image type at 16x16.
        /// </summary>
        public static Bitmap GetColoredImage16(string imageID)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                Image img = ImageResourceCache.Default.GetImageById(imageID, DevExpress.Utils.Design.ImageSize.Size16x16, ImageType.Colored);

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        /// <summary>
        /// The 32x32 counterpart of GetColoredImage16.
        /// </summary>
        public static Bitmap GetColoredImage32(string imageID)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                Image img = ImageResourceCache.Default.GetImageById(imageID, DevExpress.Utils.Design.ImageSize.Size32x32, ImageType.Colored);

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up by resource path rather than by id. The path uses the group name with
        /// underscores turned into spaces, and the whole path is lowercased. Example:
        /// Business_Objects and "Contact" give "images/business objects/contact_16x16.png".
        /// </summary>
        public static Bitmap GetColorImage16FromGroup(string imageID, ColorGroup group)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                string strImgName = string.Format("images/{0}/{1}_16x16.png", group.ToString().Replace("_", " "), imageID);
                Image img = ImageResourceCache.Default.GetImage(strImgName.ToLower());

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        /// <summary>
        /// Same path scheme as GetColorImage16FromGroup, with _32x32 in the file name.
        /// </summary>
        public static Bitmap GetColorImage32FromGroup(string imageID, ColorGroup group)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                string strImgName = string.Format("images/{0}/{1}_32x32.png", group.ToString().Replace("_", " "), imageID);
                Image img = ImageResourceCache.Default.GetImage(strImgName.ToLower());

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        #endregion

        #region DX DevAV Images

        /// <summary>
        /// Same path scheme under devav/. For example, People and "Customer" give
        /// "devav/people/customer_16x16.png".
        /// </summary>
        public static Bitmap GetDevAVImage16FromGroup(string imageID, DevAVGroup group)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                string strImgName = string.Format("devav/{0}/{1}_16x16.png", group.ToString().Replace("_", " "), imageID);
                Image img = ImageResourceCache.Default.GetImage(strImgName.ToLower());

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        /// <summary>
        /// The 32x32 counterpart of GetDevAVImage16FromGroup.
        /// </summary>
        public static Bitmap GetDevAVImage32FromGroup(string imageID, DevAVGroup group)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                string strImgName = string.Format("devav/{0}/{1}_32x32.png", group.ToString().Replace("_", " "), imageID);
                Image img = ImageResourceCache.Default.GetImage(strImgName.ToLower());

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        #endregion

        #region DX Office 2013 Colored Images

        /// <summary>
        /// Same path scheme under office2013/. For example, Save and "SaveAll" give
        /// "office2013/save/saveall_16x16.png".
        /// </summary>
        public static Bitmap GetOffice2013Image16FromGroup(string imageID, Office2013Group group)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                string strImgName = string.Format("office2013/{0}/{1}_16x16.png", group.ToString().Replace("_", " "), imageID);
                Image img = ImageResourceCache.Default.GetImage(strImgName.ToLower());

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        /// <summary>
        /// The 32x32 counterpart of GetOffice2013Image16FromGroup.
        /// </summary>
        public static Bitmap GetOffice2013Image32FromGroup(string imageID, Office2013Group group)
        {
            if (!string.IsNullOrWhiteSpace(imageID))
            {
                string strImgName = string.Format("office2013/{0}/{1}_32x32.png", group.ToString().Replace("_", " "), imageID);
                Image img = ImageResourceCache.Default.GetImage(strImgName.ToLower());

                if (img != null)
                {
                    return new Bitmap(img);
                }
            }

            return null;
        }

        #endregion

        #region Icon/Bitmap Conversion

        /// <summary>
        /// Wraps a PNG-encoded copy of the image in a one-image ICO container built in memory, then
        /// loads it as a 16x16 Icon. Returns null for a null image or on any exception.
        /// </summary>
        public static Icon IconFromImage(Image img)
        {
            if (img != null)
            {
                try
                {
                    using (Bitmap bmp = new Bitmap(img))
                    {
                        byte[] iconData;

                        using (MemoryStream msImg = new MemoryStream())
                        {
                            // The image is stored in the icon as PNG data rather than as a bitmap
                            // block.
                            bmp.Save(msImg, ImageFormat.Png);
                            msImg.Seek(0, SeekOrigin.Begin);
                            iconData = msImg.ToArray();
                        }

                        using (MemoryStream msIco = new MemoryStream())
                        {
                            using (BinaryWriter bw = new BinaryWriter(msIco))
                            {
                                if (bw != null)
                                {
                                    bw.Write((byte)0);              //0-1: reserved
                                    bw.Write((byte)0);              //0-1: reserved
                                    bw.Write((short)1);             //2-3: image type, 1 = icon, 2 = cursor
                                    bw.Write((short)1);             //4-5: number of images
                                    // Width and height each take one byte, so values up to 255 are
                                    // written as they are and 256 wraps to 0, the ICO value for
                                    // 256. Larger sizes wrap modulo 256; for example, 300 is
                                    // written as 44.
                                    bw.Write((byte)bmp.Width);      //6: image width
                                    bw.Write((byte)bmp.Height);     //7: image height
                                    bw.Write((byte)0);              //8: number of colors
                                    bw.Write((byte)0);              //9: reserved
                                    bw.Write((short)0);             //10-11: color planes
                                    bw.Write((short)32);            //12-13: bits per pixel
                                    bw.Write(iconData.Length);      //14-17: size of image data
                                    // 22 is the 6-byte header plus the single 16-byte directory
                                    // entry, so the PNG data starts right after them.
                                    bw.Write(22);                   //18-21: offset of image data
                                    bw.Write(iconData);             // write image data
                                    bw.Flush();
                                    // Seeking through the writer moves msIco back to its start, so
                                    // Icon reads the container from the beginning.
                                    bw.Seek(0, SeekOrigin.Begin);

                                    return new Icon(msIco, 16, 16);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Converts an icon to a Bitmap through WPF. The icon is saved to a stream, its first frame
        /// is decoded and re-encoded as PNG, and the PNG is loaded with GDI+. Other frames of a
        /// multi-size icon are ignored, and a null icon gives null.
        /// </summary>
        public static Bitmap ImageFromIcon(Icon icon)
        {
            Bitmap retVal = null;

            if (icon != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Saving leaves the stream positioned at its end, so it is rewound before
                    // the decoder reads it.
                    icon.Save(ms);
                    ms.Seek(0, SeekOrigin.Begin);

                    // ms stays open until the PNG encoding inside its using block has finished
                    // with the decoded frame.
                    IconBitmapDecoder ibd = new IconBitmapDecoder(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.None);

                    using (MemoryStream msPNG = new MemoryStream())
                    {
                        PngBitmapEncoder encoder = new PngBitmapEncoder();
                        encoder.Frames.Add(ibd.Frames[0]);
                        encoder.Save(msPNG);

                        // GDI+ needs the stream kept alive for the image's lifetime, so the
                        // decoded image is copied into a bitmap that does not depend on msPNG.
                        msPNG.Seek(0, SeekOrigin.Begin);
                        using (Image pngImage = Image.FromStream(msPNG))
                        {
                            retVal = new Bitmap(pngImage);
                        }
                    }
                }
            }

            return retVal;
        }

        #endregion

        #region Image/Byte Conversion

        /// <summary>
        /// Decodes bytes in any format GDI+ reads. Null, empty or undecodable input gives null. The
        /// MemoryStream is left open because GDI+ needs the source stream for as long as the image
        /// lives.
        /// </summary>
        public static Image ImageFromBytes(byte[] bytes)
        {
            if (bytes != null && bytes.Length > 0)
            {
                try
                {
                    return Image.FromStream(new MemoryStream(bytes));
                }
                catch
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Encodes an image to a byte array. Returns null for a null image or when saving throws.
        /// </summary>
        public static byte[] ImageToBytes(Image image)
        {
            if (image != null)
            {
                try
                {
                    MemoryStream ms = new MemoryStream();
                    // RawFormat keeps the original encoding. An image created in memory has a
                    // RawFormat with no encoder, so it is saved as PNG.
                    image.Save(ms, ImageCodecInfo.GetImageEncoders().Any(c => c.FormatID == image.RawFormat.Guid) ? image.RawFormat : ImageFormat.Png);

                    return ms.ToArray();
                }
                catch
                {
                }
            }

            return null;
        }

        #endregion
    }
}
