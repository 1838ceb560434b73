using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class RibbonFormsTests
    {
        // Setup > Alpha codes > New, twice through the add window (MultiEdit; New again once the first window is gone):
        // each code is stored with a number of its own after the seeded codes, and both are listed on reopen.
        [Fact]
        public void TwoAlphaCodesAreNumberedAndListedOnReopen()
        {
            string a = "Q" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpperInvariant(), b = "R" + a.Substring(1);
            Func<string, Action<Form>> enter = code => f => { Fill(f, ("AlphaName", code), ("Description", "Sampler frozen " + code)); Press(f, "zendeLiaToolStrip2", "btnOk"); };
            var seen = OnMain(main => Open(main, "rbtnAlphaCodes_ItemClick",
                (f => f is frmPickList, New), (f => f is MultiEdit, enter(a)),
                (f => f is frmPickList && Listed(f, "AlphaName", a) && !Application.OpenForms.OfType<MultiEdit>().Any(), New), (f => f is MultiEdit, enter(b)),
                (f => f is frmPickList && Listed(f, "AlphaName", b), f => f.Close()))
                .Concat(Open(main, "rbtnAlphaCodes_ItemClick", (f => f is frmPickList && Listed(f, "AlphaName", a) && Listed(f, "AlphaName", b), f => f.Close()))).ToList());
            Assert.DoesNotContain(seen, s => s.StartsWith("unexpected"));
            using (var sql = new Sql(Database.Server, Database.Shared.DataDb, false))
                Assert.Equal(2, sql.ReadInt($"SELECT COUNT(DISTINCT ID) FROM Alpha WHERE AlphaName IN ('{a}', '{b}') AND ID > (SELECT ID FROM Alpha WHERE AlphaName = 'HBC')"));
        }
    }
}
