using System.Drawing;
using Xunit;
using ZendeLia.QuareRen;

namespace Operator10.Tests
{
    public class QuareRenTests
    {
        [Fact]
        public void ImageContainerNamesImagesAndRejectsEmptyEntries()
        {
            var images = new ZendeLiaImageContainer();
            using (var bmp = new Bitmap(16, 16))
            {
                images.Add(bmp);
                images.Add(bmp);
                Assert.Equal("image001", images[1].ImageName);
                Assert.Null(images.Add("", new Size(16, 16), bmp));
                Assert.Null(images.Add("named", new Size(16, 16), null));
                Assert.Equal(2, images.Count);
            }
        }
    }
}
