using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Images;
using DevExpress.Utils;
using DevExpress.Utils.Design;

namespace ZendeLia
{
  public class ZendeLiaImaging
  {
    //The below values are the min and max allowed dimensions for the generation of a thumbnail
    private static int _MinThumbWidth = 48;
    private static int _MinThumbHeight = 48;
    private static int _MaxThumbWidth = 256;
    private static int _MaxThumbHeight = 256;

    public ZendeLiaImaging()
    {
    }

    /// <summary>
    /// The X and Y dimensions of the thumbnail image expected to be generated.
    /// </summary>
    public static int MinimumThumbnailWidth
    {
      get { return _MinThumbWidth; }
    }

    public static int MinimumThumbnailHeight
    {
      get { return _MinThumbHeight; }
    }

    public static int MaximumThumbnailWidth
    {
      get { return _MaxThumbWidth; }
    }

    public static int MaximumThumbnailHeight
    {
      get { return _MaxThumbHeight; }
    }

    /// <summary>
    /// Retrieve the thumbnail as a byte array.
    /// </summary>
    /// <param name="ImageID">ItemID from the table.</param>
    /// <returns>An empty array.</returns>
    public static byte[] GetImageThumbnailAsBytes(int ImageID)
    {
      byte[] bytes = new byte[] { };

      return bytes;

    }

    /// <summary>
    /// Return the largest selection in the thumbnail size slider.  This should be used as the maximum
    /// value for any slider control used to select thumbnail image size.
    /// </summary>
    public static int GetMaximumSliderValue()
    {
      // ThumbnailSizes has six members (0 to 5), so this returns 5. Slider positions 0..5 then map
      // through GetThumbnailSizeFromSliderValue.
      return Enum.GetValues(typeof(ThumbnailSizes)).Length - 1;
    }

    /// <summary>
    /// Return the thumbnail size for the given thumbnail name.  This is used so an enumerated value for the thumb size
    /// can be used instead of magic numbers.
    /// </summary>
    /// <param name="SizeName">
    /// Name of the thumbnail size you want to use.  This current supports the following
    /// VerySmall (Default) = 48px x 48px
    /// Small = 64px x 64px
    /// Medium = 96px x 96px
    /// Large = 128px x 128px
    /// ExtraLarge = 192px x 192px
    /// SuperLarge = 256px x 256px</param>
    /// <returns>Size object expressing the dimensions of the requested thumbnail.</returns>
    public static Size GetThumbnailSizeFromName(ThumbnailSizes SizeName)
    {
      // Integer values cast into the enum that are not defined members land in the default and get
      // 48x48.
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
        default:
          return new Size(48, 48);
      }
    }

    /// <summary>
    /// Return the thumbnail size for the given slider value.
    /// </summary>
    /// <param name="Value">Value of the slider from 0 to maximum.</param>
    /// <returns>Size object expressing the dimensions of the requested thumbnail.</returns>
    public static Size GetThumbnailSizeFromSliderValue(int Value)
    {
      // These cases must stay in the same order as ThumbnailSizes. Any value outside 0..5,
      // including negative ones, falls back to the 48x48 size.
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
        default:
          return new Size(48, 48);
      }
    }

    /// <summary>
    /// Create a thumbnail image based on the given image.  This is calculated by taking the smaller of either dimension and using it
    /// to produce a square image.
    /// </summary>
    /// <param name="OriginalImage">Original image</param>
    /// <param name="ThumbSize">Desired size of the finished thumbnail (always square).</param>
    /// <returns>Scaled thumbnail image or nothing if a save error occurred.</returns>
    /// <remarks>This method assumes that the original image is actually an image.  You should ensure that is correct..</remarks>
    public static Image GetThumbnailFromImage(Image OriginalImage, Size ThumbSize)
    {
      return GetThumbnailFromImage(OriginalImage, ThumbSize, true);
    }

    /// <summary>
    /// Create a thumbnail from the given image for the given size.
    /// </summary>
    /// <param name="OriginalImage">Image to scale.</param>
    /// <param name="ThumbSize">Expected thumbnail dimensions.</param>
    /// <param name="applyRatio">True to apply the ratio, otherwise false to make the thumbnail based on the smallest thumbnail size.</param>
    /// <returns>The scaled thumbnail or null if something went wrong.</returns>
    public static Image GetThumbnailFromImage(Image OriginalImage, Size ThumbSize, bool applyRatio)
    {
      try
      {
        int ThumbWdth = ThumbSize.Width;
        int ThumbHgt = ThumbSize.Height;

        Image ret;

        Image g = OriginalImage;
        int imgWdth = g.Width;
        int imgHgt = g.Height;


        // Both dimensions start at the requested width. The branches below then overwrite them
        // from the source size.
        int newHgt = ThumbWdth;
        int newWdth = ThumbWdth;

        if (imgHgt > imgWdth)
        {
          //Take the smaller height.
          newHgt = ThumbHgt < imgHgt ? ThumbHgt : imgHgt;

          //Set the width to the smaller width or based on the ratio.
          if (applyRatio)
          {
            double ratio = (double)imgWdth / (double)imgHgt;
            newWdth = ThumbHgt < imgHgt ? (int)(ratio * newHgt) : imgWdth;
          }
          else
          {
            // Without the ratio, each side is capped at the smaller of the requested and source
            // size. For example, a 400x300 source with a 128x128 request gives 128x128.
            newWdth = ThumbWdth < imgWdth ? ThumbWdth : imgWdth;
          }
        }
        else
        {
          //Take the smaller height.
          newHgt = ThumbHgt < imgHgt ? ThumbHgt : imgHgt;

          //Set the height based on the ratio, or the width to the smaller width.
          if (applyRatio)
          {
            double ratio = (double)imgHgt / (double)imgWdth;
            newHgt = ThumbWdth < imgWdth ? (int)(ratio * newWdth) : imgHgt;
          }
          else
          {
            newWdth = ThumbWdth < imgWdth ? ThumbWdth : imgWdth;
          }
        }

        // The caller owns and must dispose this bitmap. A zero or negative size throws here, and
        // the catch then returns null.
        Bitmap thumbg = new Bitmap(newWdth, newHgt);

        using (Graphics ret2 = Graphics.FromImage(thumbg))
        {
          ret2.SmoothingMode = SmoothingMode.HighQuality;
          ret2.CompositingQuality = CompositingQuality.HighQuality;
          ret2.InterpolationMode = InterpolationMode.High;

          var destRect = new Rectangle(0, 0, newWdth, newHgt);
          // The whole source rectangle is scaled into the destination rectangle. Any aspect
          // difference between the two stretches the image.
          ret2.DrawImage(g, destRect, 0, 0, imgWdth, imgHgt, GraphicsUnit.Pixel);
        }

        ret = thumbg;
        return ret;
      }
      catch (Exception)
      {
        //for now, just ignore.
      }
      // Reached only when an exception was swallowed above.
      return null;
    }

    /// <summary>
    /// Return the ImageFormat value from a extension string.  For example pass in
    /// "jpg" and returns ImageFormat.Jpeg. The provided string is case insensitive.
    /// </summary>
    /// <param name="Extension">Extension you want the value for.</param>
    /// <returns>ImageFormat matching the extension, or null if the extension is unknown.</returns>
    /// <example>
    /// ImageFormat returnvalue = GetImageFormatFromExtension(".jpeg");
    /// ImageFormat returnvalue = GetImageFormatFromExtension("jpeg");
    /// </example>
    public static ImageFormat GetImageFormatFromExtension(string Extension)
    {
      if (!string.IsNullOrEmpty(Extension))
      {
        // Every dot is removed and the case is lowered, so ".JPG " and "jpg" both match "jpg".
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
    /// Get the next filename for saving the image data.
    /// </summary>
    /// <returns>Always null; no file name is generated.</returns>
    public static string GetNextImageFileName()
    {
      return null;
    }

    /// <summary>
    /// Find all image files in the given directory.
    /// </summary>
    /// <param name="Directory">Directory in which to search.</param>
    /// <param name="TopDirectoryOnly">If True, only search this directory, otherwise search subfolders also.</param>
    /// <returns>A list of FileInfo objects that represent the files that are images.</returns>
    public static FileInfo[] FindImageFiles(string Directory, bool TopDirectoryOnly)
    {
      List<FileInfo> returnValue = new List<FileInfo>();

      if (!string.IsNullOrEmpty(Directory))
      {
        DirectoryInfo d = new DirectoryInfo(Directory);

        // Each file is fully opened to test it, so a large folder tree can be slow. Errors listing
        // the directory are not caught.
        foreach (FileInfo f in d.GetFiles("*.*", TopDirectoryOnly ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories))
        {
          try
          {
            // GDI+ reports an unsupported file format as OutOfMemoryException. Only that exception
            // is swallowed, so other errors such as access denied propagate. The using block
            // releases the file lock right away.
            using (Image.FromFile(f.FullName))
            {
              returnValue.Add(f);
            }
          }
          catch (OutOfMemoryException)
          {
          }
        }
      }
      return returnValue.ToArray();
    }

    /// <summary>
    /// Test if the file is an image or not.
    /// </summary>
    /// <param name="FileName">Full path to file.</param>
    /// <returns>true if the given file is an image.  false otherwise.</returns>
    public static bool IsImage(string FileName)
    {
      try
      {
        // Same test as FindImageFiles: an OutOfMemoryException from GDI+ means the file is not an
        // image.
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
    /// Print the given image.  Note that this prints the image based on it's actual pixel width/height.
    /// </summary>
    /// <param name="FileName">Path to image file.</param>
    public static void PrintImage(string FileName)
    {
      try
      {
        using (Image printImage = Image.FromFile(FileName))
        {
          // A square image counts as landscape.
          bool isPortrait = printImage.Width < printImage.Height;

          // In printer units of hundredths of an inch, 850x1100 is an 8.5 by 11 inch page, flipped
          // for landscape.
          Size newSize = isPortrait ? new Size(850, 1100) : new Size(1100, 850);

          using (Image img2 = GetThumbnailFromImage(printImage, newSize))
          {
            PrintDocument pd = new PrintDocument();

            pd.DefaultPageSettings.Landscape = !isPortrait;

            // The handler draws a single page; HasMorePages is never set, so printing stops after
            // one page.
            pd.PrintPage += delegate(object s, PrintPageEventArgs ea)
            {
              Rectangle size = new Rectangle(0, 0, img2.Width, img2.Height);
              ea.Graphics.DrawImage(img2, size);
            };

            // Any printing or loading error is swallowed by the catch below, and nothing is
            // printed.
            pd.Print();
          }

        }
      }
      catch (Exception)
      {
      }
    }

    #region Image Overlay/Colorization

    /// <summary>
    /// Create a new Image based on the given Background image using the foreground as an overlay.  The provided quadrant determines where
    /// in the image the foreground image is placed.  The resulting image is the same dimensions as the background image.
    /// </summary>
    /// <param name="Background">Background image.</param>
    /// <param name="Foreground">Foreground image.</param>
    /// <param name="Quadrant">The quadrant to which to overlay the image.</param>
    /// <returns>A new image that is the overlay of foreground on top of the background, with the two rendered in the given quadrant.</returns>
    public static Image CreateOverlayImage(Image Background, Image Foreground, ImageQuadrant Quadrant)
    {
      // The result has the background's size and belongs to the caller. Neither input image is
      // disposed.
      Bitmap retImg = new Bitmap(Background.Width, Background.Height);

      // Determine where on the image we need to place the new image.
      Point position;
      // The foreground is inset one pixel from the chosen corner. For a 32x32 background and a
      // 16x16 foreground, TopRight is placed at (15, 1).
      int border = 1;
      switch (Quadrant)
      {
        case ImageQuadrant.TopRight:
          // If the foreground is larger than the background, the position goes negative and GDI+
          // clips the part that falls outside.
          position = new Point(Background.Width - Foreground.Width - border, border);
          break;
        case ImageQuadrant.BottomLeft:
          position = new Point(border, Background.Height - Foreground.Height - border);
          break;
        case ImageQuadrant.BottomRight:
          position = new Point(Background.Width - Foreground.Width - border, Background.Height - Foreground.Height - border);
          break;
        default:
          position = new Point(border, border);
          break;
      }

      // Put the 2 images together
      using (Graphics graphics = Graphics.FromImage(retImg))
      {
        // The background is drawn first so the foreground lands on top of it.
        graphics.DrawImage(Background, new Point(0, 0));
        graphics.DrawImage(Foreground, position);
      }

      return retImg;

    }
    #endregion

    #region Image Management

    public enum Office2013Group
    {
      Actions = 0,
      Alignment = 1,
      Arrange = 2,
      Arrows = 3,
      Chart = 4,
      Content = 5,
      Data = 6,
      Edit = 7,
      Export = 8,
      Filter = 9,
      Find = 10,
      Format = 11,
      Gauges = 12,
      Grid = 13,
      History = 14,
      Mail = 15,
      Miscellaneous = 16,
      Navigation = 17,
      Pages = 18,
      People = 19,
      Print = 20,
      Programming = 21,
      Reports = 22,
      Save = 23,
      Scheduling = 24,
      Setup = 25,
      Support = 26,
      Tasks = 27,
      Zoom = 28
    }

    public enum ColorGroup
    {
      Actions = 0,
      Alignment = 1,
      Analysis = 2,
      Appearance = 3,
      Arrange = 4,
      Arrows = 5,
      Business_Objects = 6,
      Chart = 7,
      Comments = 8,
      Communication = 9,
      Conditional_Formatting = 10,
      Content = 11,
      Dashboards = 12,
      Data_Bars = 13,
      Data = 14,
      Direction = 15,
      Edit = 16,
      Export = 17,
      Filter_Elements = 18,
      Filter = 19,
      Find = 20,
      Format = 21,
      Function_Library = 22,
      Gauges = 23,
      Grid = 24,
      History = 25,
      Layout = 26,
      Mail = 27,
      Maps = 28,
      Math = 29,
      Media = 30,
      Miscellaneous = 31,
      Mode = 32,
      Navigation = 33,
      Number_Formats = 34,
      Pages = 35,
      Pdf_Viewer = 36,
      People = 37,
      Print = 38,
      Programming = 39,
      Reports = 40,
      Save = 41,
      Scales = 42,
      Scheduling = 43,
      Setup = 44,
      Sort = 45,
      Spreadsheet = 46,
      Status = 47,
      Support = 48,
      Tasks = 49,
      Toolbox_Items = 50,
      Trendlines = 51,
      UI = 52,
      Zoom = 53
    }

    public enum DevAVGroup
    {
      Actions = 0,
      Arrows = 1,
      Contacts = 2,
      Layout = 3,
      Opportunities = 4,
      Other = 5,
      People = 6,
      Print = 7,
      Priorities = 8,
      Sales = 9,
      View = 10
    }

    /// <summary>
    /// Load the given Office2013 image from it's ImageID.  If not found, returns null.
    /// </summary>
    /// <param name="imageID">ImageID value that we will use to load the image for this group.  Must be unabiguous from 
    /// ones in other groups.</param>
    /// <returns>The Office2013 image or null if not found.</returns>
    public static Bitmap GetOffice2013Image16(string imageID)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        // An empty or whitespace id never reaches the cache; null is returned instead.
        Image img = ImageResourceCache.Default.GetImageById(imageID, ImageSize.Size16x16, ImageType.Office2013);

        if (img != null)
        {
          // The cached image is copied into a new Bitmap, so the caller can dispose the result
          // without touching the shared cache entry.
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    public static Bitmap GetOffice2013Image32(string imageID)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        Image img = ImageResourceCache.Default.GetImageById(imageID, ImageSize.Size32x32, ImageType.Office2013);

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    public static Bitmap GetDevAVImage16(string imageID)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        Image img = ImageResourceCache.Default.GetImageById(imageID, ImageSize.Size16x16, ImageType.DevAv);

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    public static Bitmap GetDevAVImage32(string imageID)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        Image img = ImageResourceCache.Default.GetImageById(imageID, ImageSize.Size32x32, ImageType.DevAv);

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    public static Bitmap GetSvgImage16(string imageID)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        Image img = ImageResourceCache.Default.GetImageById(imageID, ImageSize.Size16x16, ImageType.Svg);

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    public static Bitmap GetSvgImage32(string imageID)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        Image img = ImageResourceCache.Default.GetImageById(imageID, ImageSize.Size32x32, ImageType.Svg);

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    public static Bitmap GetColoredImage16(string imageID)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        Image img = ImageResourceCache.Default.GetImageById(imageID, ImageSize.Size16x16, ImageType.Colored);

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    public static Bitmap GetColoredImage32(string imageID)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        Image img = ImageResourceCache.Default.GetImageById(imageID, ImageSize.Size32x32, ImageType.Colored);

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    /// <summary>
    /// Load the given color image from it's ImageID.  If not found, returns null.
    /// </summary>
    /// <param name="imageID">ImageID value that we will use to load the image for this group.  Must be unabiguous from 
    /// ones in other groups.</param>
    /// <returns>The color image 16px or null if not found.</returns>
    public static Bitmap GetColorImage16FromGroup(string imageID, ColorGroup group)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        // Underscores in the group name become spaces and the whole path is lowercased. For
        // example, Data_Bars with id "Add" becomes "images/data bars/add_16x16.png".
        string imgName = string.Format(@"images/{0}/{1}_16x16.png", group.ToString().Replace("_", " "), imageID);

        Image img = ImageResourceCache.Default.GetImage(imgName.ToLower());

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    /// <summary>
    /// Load the given color image from it's ImageID.  If not found, returns null.
    /// </summary>
    /// <param name="imageID">ImageID value that we will use to load the image for this group.  Must be unabiguous from 
    /// ones in other groups.</param>
    /// <returns>The color image 32px or null if not found.</returns>
    public static Bitmap GetColorImage32FromGroup(string imageID, ColorGroup group)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        // Same path rule as the 16px version, with the 32x32 suffix.
        string imgName = string.Format(@"images/{0}/{1}_32x32.png", group.ToString().Replace("_", " "), imageID);

        Image img = ImageResourceCache.Default.GetImage(imgName.ToLower());

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    /// <summary>
    /// Load the given devav image from it's ImageID.  If not found, returns null.
    /// </summary>
    /// <param name="imageID">ImageID value that we will use to load the image for this group.  Must be unabiguous from 
    /// ones in other groups.</param>
    /// <returns>The devav image 16px or null if not found.</returns>
    public static Bitmap GetDevAVImage16FromGroup(string imageID, DevAVGroup group)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        // DevAV images live under the "devav/" root and use the same group and lowercase path
        // rule.
        string imgName = string.Format(@"devav/{0}/{1}_16x16.png", group.ToString().Replace("_", " "), imageID);

        Image img = ImageResourceCache.Default.GetImage(imgName.ToLower());

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    /// <summary>
    /// Load the given devav image from it's ImageID.  If not found, returns null.
    /// </summary>
    /// <param name="imageID">ImageID value that we will use to load the image for this group.  Must be unabiguous from 
    /// ones in other groups.</param>
    /// <returns>The devav image 32px or null if not found.</returns>
    public static Bitmap GetDevAVImage32FromGroup(string imageID, DevAVGroup group)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        string imgName = string.Format(@"devav/{0}/{1}_32x32.png", group.ToString().Replace("_", " "), imageID);

        Image img = ImageResourceCache.Default.GetImage(imgName.ToLower());

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    /// <summary>
    /// Load the given office2013 image from it's ImageID.  If not found, returns null.
    /// </summary>
    /// <param name="imageID">ImageID value that we will use to load the image for this group.  Must be unabiguous from 
    /// ones in other groups.</param>
    /// <returns>The office2013 image 16px or null if not found.</returns>
    public static Bitmap GetOffice2013Image16FromGroup(string imageID, Office2013Group group)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        // Office2013 images live under the "office2013/" root and use the same group and lowercase
        // path rule.
        string imgName = string.Format(@"office2013/{0}/{1}_16x16.png", group.ToString().Replace("_", " "), imageID);

        Image img = ImageResourceCache.Default.GetImage(imgName.ToLower());

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }

    /// <summary>
    /// Load the given office2013 image from it's ImageID.  If not found, returns null.
    /// </summary>
    /// <param name="imageID">ImageID value that we will use to load the image for this group.  Must be unabiguous from 
    /// ones in other groups.</param>
    /// <returns>The office2013 image 32px or null if not found.</returns>
    public static Bitmap GetOffice2013Image32FromGroup(string imageID, Office2013Group group)
    {
      Bitmap ret = null;

      if (!string.IsNullOrWhiteSpace(imageID))
      {
        string imgName = string.Format(@"office2013/{0}/{1}_32x32.png", group.ToString().Replace("_", " "), imageID);

        Image img = ImageResourceCache.Default.GetImage(imgName.ToLower());

        if (img != null)
        {
          ret = new Bitmap(img);
        }
      }

      return ret;
    }


    /// <summary>
    /// Convert an image to an icon.
    /// </summary>
    /// <param name="img">Image to convert</param>
    /// <returns>Icon version of image or null if img is null or could not be converted.</returns>
    public static Icon IconFromImage(Image img)
    {
      if (img != null)
      {
        try
        {
            using (Bitmap bmp = new Bitmap(img))
            {
              byte[] data;

              using (MemoryStream mem = new MemoryStream())
              {
                // The bitmap is stored as PNG bytes and embedded whole as the single image of an
                // ICO stream.
                bmp.Save(mem, System.Drawing.Imaging.ImageFormat.Png);
                mem.Seek(0, SeekOrigin.Begin);
                data = mem.ToArray();
              }

              using (MemoryStream mem = new MemoryStream())
              {
                using (BinaryWriter writer = new BinaryWriter(mem))
                {
                  if (writer != null) // this check is purely to bypass code analysis warning: http://msdn.microsoft.com/en-us/library/ms182334.aspx
                  {
                    // The header below is a 6-byte directory followed by one 16-byte entry. That
                    // makes the image data start at offset 22.
                    writer.Write((byte)0);  // 0 = icon
                    writer.Write((byte)0);  // reserved
                    writer.Write((short)1); // type
                    writer.Write((short)1); // images
                    writer.Write((byte)bmp.Width);
                    writer.Write((byte)bmp.Height);
                    writer.Write((byte)0);  // colors
                    writer.Write((byte)0);  // reserved
                    writer.Write((short)0); // planes
                    writer.Write((short)32); // bits
                    writer.Write(data.Length); // size
                    writer.Write(22); // offset
                    writer.Write(data);
                    writer.Flush();
                    writer.Seek(0, SeekOrigin.Begin);
                    // The stream is rewound before the Icon reads it, and 16x16 is the size
                    // requested from the icon.
                    return new Icon(mem, 16, 16);
                  }
                }
              }
            }
        }
        catch (Exception)
        {
          //nop.
        }
      }
      return null;
    }
    #endregion

    /// <summary>
    /// Thumbnail sizes available for use.  This is a static list.
    /// </summary>
    public enum ThumbnailSizes
    {
      [System.ComponentModel.Description("Very Small")]
      VerySmall = 0,

      [System.ComponentModel.Description("Small")]
      Small = 1,

      [System.ComponentModel.Description("Medium")]
      Medium = 2,

      [System.ComponentModel.Description("Large")]
      Large = 3,

      [System.ComponentModel.Description("Extra Large")]
      ExtraLarge = 4,

      [System.ComponentModel.Description("Super Large")]
      SuperLarge = 5,

    }

    public enum ImageQuadrant
    {
      [System.ComponentModel.Description("Top Left")]
      TopLeft = 0,

      [System.ComponentModel.Description("Top Right")]
      TopRight = 1,

      [System.ComponentModel.Description("Bottom Left")]
      BottomLeft = 2,

      [System.ComponentModel.Description("Bottom Right")]
      BottomRight = 3
    }

    /// <summary>
    /// Structure that copies the layout of the table - this is a collection of the current
    /// values stored in a records of the images table.
    /// </summary>
    public struct ImageDetail
    {
      public int ItemID;

      private string _FileLabel;
      public string FileLabel
      {
        get { return _FileLabel; }
        set
        {
          // Strings are truncated to the column width. Assigning null throws, because Length is
          // read first.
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
        get { return _AddedBy; }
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
        get { return _FileName; }
        set
        {
          if (value.Length > 100)
          {
            // 99 characters plus "~" keeps the stored value at 100 and marks it as truncated.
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
        get { return _FilePath; }
        set
        {
          if (value.Length > 260)
          {
            // 259 characters plus "~" keeps the path at 260 and marks it as truncated.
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
        get { return _FileExtension; }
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
        get { return _FileType; }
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

      public string Comments;
      public DateTime DateAdded;
      public int FileSize;
      public Size Dimensions;
      public SizeF Resolution;
    }

    public enum ImagingSections
    {
      Equipment = 0,
      PartsMaterial = 1,
      OpenWO = 2,
      CompWO = 3,
      PreIndustry = 4,
    }
  }
}
