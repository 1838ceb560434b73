using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using ZendeLia;

namespace Operator10.Tests
{
    public partial class ReportPluginTests
    {
        // Septic hauling, biosolids and pretreatment reports print their own lists, not L:P values: each enters, through
        // the program's data classes and forms, what its report reads for the month, points the report at it as its
        // setup pages do, and gives the check of the printed text (null: not one of these reports).
        static Action<string> EnterDomainData(string dll, baseReport report, Database db)
        {
            switch (dll)
            {
                case "rptSepticHaulingBilling.dll":
                    // Two loads of the hauler the report names (set up above) in the month, saved through the load window;
                    // its bill is the month's gallons at the report's cost per gallon.
                    string account = "Mill Creek Dairy", type = "Grease trap";
                    if (!new dataDischargerAccount(db.Facility).CheckIfDuplicate(account, db.FacDir)) Assert.True(new dataDischargerAccount(db.Facility).AddDischargerAccount(account, db.FacDir, "2 Creek Rd"));
                    if (!new dataDischargeType(db.Facility).CheckIfDuplicate(type, db.FacDir)) Assert.True(new dataDischargeType(db.Facility).AddDischargeType(type, db.FacDir));
                    foreach (var (day, gallons) in new[] { (3, 1500m), (17, 2345m) })
                        Assert.Empty(Ui.Run(() =>
                        {
                            using (var add = new frmSepticHaulingAdd(db.Facility, new dataDischargeLoadInfo(db.Facility), MultiEdit.Mode.addMode, new List<dataDischargeLoadInfo.DischargeParameter>(),
                                Database.Month.AddDays(day - 1).AddHours(9), "Valley Septic", account, type, "J. Doe", "Operator", gallons, null, null, -1))
                            {
                                add.Show();
                                ((Button)add.AcceptButton).PerformClick();
                                Assert.Equal(DialogResult.OK, add.DialogResult);
                            }
                        }));
                    return text =>
                    {
                        Assert.Contains("TotalNumLoads = 2", text);
                        Assert.Contains("TotalGallons = 3845", text);
                        Assert.Contains("TotalAmountToBill = $192.25", text);   // 3845 gallons at 0.05
                    };
            }
            return null;
        }
    }
}
