using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The septic hauling loads: the loads of dataDischargeLoadInfo (added and edited through
    /// frmSepticHaulingAdd) above the parameter values of the selected load
    /// (dataDischargeLoadParameters).
    /// </summary>
    public class frmSepticHauling : frmPickList
    {
        private readonly ZendeLiaGrid gridParameters = new ZendeLiaGrid { Dock = DockStyle.Bottom, Height = 180, Name = "gridParameters" };

        public frmSepticHauling()
        {
            Name = "frmSepticHauling";
            Text = "Septic Hauling";
            Controls.Add(new Splitter { Dock = DockStyle.Bottom });
            Controls.Add(gridParameters);
            string facName = dataUserInfo.GetItemData(dataUserInfo.Category.System, "FacName") as string;
            new dataDischargeLoadInfo(facName, c1TrueDBGrid1, gridParameters, null);
            dataDischargeLoadParameters parameters = new dataDischargeLoadParameters(gridParameters, c1TrueDBGrid1, null);
            c1TrueDBGrid1.SelectionChanged += (s, e) => gridParameters.RefreshBegin(parameters.Argument, false);
        }
    }
}
