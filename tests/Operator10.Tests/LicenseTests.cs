using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public class LicenseTests
    {
        // op10.dat beside the program ([OP10] App=WAS) names the application the registry keys,
        // licence database names and titles are built for.
        [Fact]
        public void TheAppTypeFromOp10DatSuffixesNames()
        {
            Assert.Equal("Operator10_WAS", ZendeLiaLicense.AppSplit("Operator10"));
            Assert.Equal("123456_WAS", ZendeLiaLicense.AppSplit("123456"));
        }

        // The keycode check stays in force: nothing accepts a keycode here, so a start ends at
        // the program's own licence message.
        [Theory]
        [InlineData("")]
        [InlineData("ABCD-EFGH-IJKL-MNOP-QRST")]
        public void NoKeycodeIsAcceptable(string keyCode)
        {
            Assert.False(ZendeLiaLicense.KeyCodeValidate(keyCode, ZendeLiaLicense.PackageType.Wastewater).IsAcceptable);
        }
    }
}
