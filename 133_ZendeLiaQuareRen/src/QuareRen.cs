/*
 * Loads images from the assembly's embedded resource table and wraps them in a small list type.
 * GetImage builds a resource key from a base name plus a suffix chosen by width and returns a copy
 * of the matching image. GetAllImages and GetAllImageNames walk the whole resource set for the
 * current culture and can filter by exact pixel size. ZendeLiaImageContainer keeps entries in
 * insertion order and hands them out by index or enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;

namespace ZendeLia.QuareRen
{
    public class ZendeLiaImage
    {
        public string ImageName;

        public Size ImageSize;

        public Image ImageData;

        /// <summary>
        /// A fresh entry has no name and no data, and its size defaults to 32x32.
        /// </summary>
        public ZendeLiaImage()
        {
            ImageName = null;
            ImageSize = new Size(32, 32);
            ImageData = null;
        }
    }

    public class ZendeLiaImageContainer : IEnumerable<ZendeLiaImage>
    {
        /// <summary>
        /// Backing list; its order is the order of Add calls, and Insert shifts later entries up by
        /// one.
        /// </summary>
        List<ZendeLiaImage> Images = new List<ZendeLiaImage>();

        public int Count
        {
            get { return Images.Count; }
        }

        /// <summary>
        /// Uses List indexing, so any Index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public ZendeLiaImage this[int Index]
        {
            get { return Images[Index]; }
        }

        public IEnumerator<ZendeLiaImage> GetEnumerator()
        {
            foreach (ZendeLiaImage i in Images)
                yield return i;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Clear()
        {
            Images.Clear();
        }

        /// <summary>
        /// Shallow copy: each entry is a new object, but ImageData still points to the same Image
        /// instances, so disposing an image in one container affects the other.
        /// </summary>
        public ZendeLiaImageContainer Clone()
        {
            ZendeLiaImageContainer Container = new ZendeLiaImageContainer();

            foreach (ZendeLiaImage i in this)
            {
                ZendeLiaImage new_image = new ZendeLiaImage();
                new_image.ImageName = i.ImageName;
                new_image.ImageSize = i.ImageSize;
                new_image.ImageData = i.ImageData;
                Container.Add(new_image);
            }

            return Container;
        }

        public ZendeLiaImage Add(Image img)
        {
            if (img != null)
            {
                ZendeLiaImage new_image = new ZendeLiaImage();
                // The automatic name comes from the count before adding, so with 3 existing
                // entries the new one is "image003"; after Clear the numbering starts again at
                // "image000".
                new_image.ImageName = string.Format("image{0:D3}", Images.Count);
                new_image.ImageSize = img.Size;
                new_image.ImageData = img;
                Images.Add(new_image);
                return new_image;
            }

            // A null image adds nothing and returns null.
            return null;
        }

        /// <summary>
        /// Stores the entry as given, with no null check and no naming.
        /// </summary>
        public void Add(ZendeLiaImage img)
        {
            Images.Add(img);
        }

        public ZendeLiaImage Add(string ImageName, Size ImageSize, Image ImageData)
        {
            // Requires both a non-empty name and non-null data; ImageSize is stored as passed and
            // is not checked against ImageData.Size.
            if (!string.IsNullOrEmpty(ImageName) && ImageData != null)
            {
                ZendeLiaImage new_image = new ZendeLiaImage();
                new_image.ImageName = ImageName;
                new_image.ImageSize = ImageSize;
                new_image.ImageData = ImageData;
                Images.Add(new_image);
                return new_image;
            }

            return null;
        }

        public void Insert(int Index, Image img)
        {
            ZendeLiaImage new_image = new ZendeLiaImage();
            // The name uses Count, not Index, so inserting at 0 into a 2-entry list puts
            // "image002" at the front and names can repeat. A null img throws when img.Size is
            // read.
            new_image.ImageName = string.Format("image{0:D3}", Images.Count);
            new_image.ImageSize = img.Size;
            new_image.ImageData = img;
            Images.Insert(Index, new_image);
        }

        public void Insert(int Index, ZendeLiaImage img)
        {
            Images.Insert(Index, img);
        }
    }

    public class QuareRen
    {
        public static Image GetImage(string ImageName, Size ImageSize)
        {
            Image Img = null;
            string Trailer = null;

            // Only the width selects the suffix and the height is ignored; for example "Folder"
            // with 64x64 looks up "Folder_64x". Any width other than 16, 32, 64, 128 or 256 leaves
            // Trailer null and the method returns null.
            switch (ImageSize.Width)
            {
                case 16:
                    Trailer = "_16x";
                    break;

                case 32:
                    Trailer = "_32x";
                    break;

                case 64:
                    Trailer = "_64x";
                    break;

                case 128:
                    Trailer = "_128x";
                    break;

                case 256:
                    Trailer = "_256x";
                    break;
            }

            if (!string.IsNullOrEmpty(ImageName) && !string.IsNullOrEmpty(Trailer))
            {
                object Resource = ZendeLia.QuareRen.Properties.Resources.ResourceManager.GetObject(string.Format("{0}{1}", ImageName, Trailer));
                if (Resource != null && Resource is Image)
                {
                    // Returns a copy, so the caller gets its own instance to change or dispose.
                    Img = (Image)((Image)Resource).Clone();
                }
            }

            return Img;
        }

        /// <summary>
        /// Size.Empty means no size filter, so every image resource is returned.
        /// </summary>
        public static bool GetAllImages(out ZendeLiaImageContainer Images)
        {
            return GetAllImages(Size.Empty, out Images);
        }

        public static bool GetAllImages(Size RequestedSize, out ZendeLiaImageContainer Images)
        {
            Images = new ZendeLiaImageContainer();

            try
            {
                // Passing true for both flags loads the set if needed and falls back to parent
                // cultures when the current culture has none.
                ResourceSet ImageResources = ZendeLia.QuareRen.Properties.Resources.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);
                if (ImageResources != null)
                {
                    IDictionaryEnumerator ImageEnumerator = ImageResources.GetEnumerator();
                    while (ImageEnumerator.MoveNext())
                    {
                        if (!string.IsNullOrEmpty(ImageEnumerator.Key as string) && ImageEnumerator.Value is Image)
                        {
                            // When a size is requested, both width and height must match exactly.
                            if (!RequestedSize.Equals(Size.Empty))
                            {
                                if (!((Image)ImageEnumerator.Value).Size.Equals(RequestedSize))
                                {
                                    continue;
                                }
                            }

                            Image img = (Image)((Image)ImageEnumerator.Value).Clone();
                            // The resource key becomes the name, so names keep their size suffix,
                            // such as "_32x".
                            Images.Add((string)ImageEnumerator.Key, img.Size, img);
                        }
                    }
                }

                // Any exception is swallowed and false is returned; Images may already hold the
                // entries read before the failure.
                return true;
            }
            catch { }

            return false;
        }

        public static bool GetAllImageNames(Size RequestedSize, out List<string> Names)
        {
            Names = new List<string>();

            try
            {
                ResourceSet ImageResources = ZendeLia.QuareRen.Properties.Resources.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);
                if (ImageResources != null)
                {
                    IDictionaryEnumerator ImageEnumerator = ImageResources.GetEnumerator();
                    while (ImageEnumerator.MoveNext())
                    {
                        string ImageName = ImageEnumerator.Key as string;

                        if (!string.IsNullOrEmpty(ImageName) && ImageEnumerator.Value is Image)
                        {
                            // Here Size.Empty is not a wildcard; only images whose size equals
                            // RequestedSize exactly are listed.
                            if (((Image)ImageEnumerator.Value).Size.Equals(RequestedSize))
                            {
                                Names.Add(ImageName);
                            }
                        }
                    }
                }
                // As in GetAllImages, a failure returns false with Names holding whatever was
                // gathered so far.
                return true;
            }
            catch { }

            return false;
        }
    }
}
