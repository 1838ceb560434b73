using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Operator10.Tests
{
    public class ResourcesTests
    {
        // Every generated accessor must find its entry at run time (a null caption leaves a blank
        // window, a null format string throws).
        [Theory]
        [InlineData(typeof(ZendeLia.SharedResources.Properties.Resources))]
        [InlineData(typeof(ZendeLia.QuareRen.Properties.Resources))]
        [InlineData(typeof(ZendeLia.OP10_Net.Properties.Resources))]
        public void EveryAccessorReturnsAValue(Type resources)
        {
            var missing = resources.GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.Name != "ResourceManager" && p.Name != "Culture")
                .Where(p => p.GetValue(null) == null)
                .Select(p => p.Name).ToList();
            Assert.Empty(missing);
        }

        [Fact]
        public void FormatStringsTakeTheirPlaceholders()
        {
            Assert.Contains("{0}", ZendeLia.SharedResources.Properties.Resources.err_Open);
            Assert.Equal(25.03, ZendeLia.SharedResources.Properties.Resources.RequiredDbVersion);
        }
    }
}
