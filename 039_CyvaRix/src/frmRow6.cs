/*
 * Edits the Section6 node of a report XML document in a borderless dialog form. LoadData fills the
 * controls from Section6 and shows three read-only values from GeneralProperties; UpdateData
 * writes the editable values back into Section6. The facility, location and parameter names travel
 * through _flp rather than the text box, which only shows _flp's text. Change events on the
 * editable controls go to OnUpdate, which sets IsDirty unless IsLoadingData is set, so values
 * filled in by LoadData do not count as edits.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    public partial class frmRow6 : ZendeLia.baseReportDialog
    {
        /// <summary>
        /// Holds the names that UpdateData saves; LoadData, Clear and the picker button replace it.
        /// </summary>
        private ZendeLia.FLP _flp = new ZendeLia.FLP();

        public frmRow6()
        {
            InitializeComponent();

            // The read-only calculation text boxes are not wired, since only LoadData and Clear
            // set them.
            atbFacLocPar .TextChanged += new EventHandler(OnUpdate);
            txtName      .TextChanged += new EventHandler(OnUpdate);
            rbAdds       .CheckedChanged += new EventHandler(OnUpdate);
            rbSubtracts      .CheckedChanged += new EventHandler(OnUpdate);
            chkbxCalcLoading     .CheckedChanged += new EventHandler(OnUpdate);
            chkbxCalcIncrease    .CheckedChanged += new EventHandler(OnUpdate);
            chkbxCalcMultiplier  .CheckedChanged += new EventHandler(OnUpdate);
            
            
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {

            if (ReportSource != null)
            {
                // Set before any control is filled so the change events raised by the assignments
                // below do not mark the form dirty.
                base.IsLoadingData = true;
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section6");

                if (node != null)
                {
                    _flp = new ZendeLia.FLP(node.SelectNodeTextOrReportError("FacName"), node.SelectNodeTextOrReportError("LocName"), node.SelectNodeTextOrReportError("ParName"));
                    atbFacLocPar.Text = _flp.ToString();

                    txtName.Text = node.SelectNodeTextOrReportError("Header");

                    // TryParse writes 0 on failure, so the initial 1 is always overwritten;
                    // unparsable text or "2" both give 0 and check Subtracts.
                    int value = 1;
                    int.TryParse(node.SelectNodeTextOrReportError("Adds"),out value);

                    rbAdds.Checked = (value == 1);
                    rbSubtracts.Checked = (value == 1) ? false : true ;

                    // The same variable is reused for each flag; a box is checked only when its
                    // element parses to exactly 1.
                    int.TryParse(node.SelectNodeTextOrReportError("CalcLoading"), out value);
                    chkbxCalcLoading .Checked = (value == 1);

                    int.TryParse(node.SelectNodeTextOrReportError("CalcIncrease"), out value);
                    chkbxCalcIncrease.Checked = (value == 1);

                    int.TryParse(node.SelectNodeTextOrReportError("CalcMultiplier"), out value);
                    chkbxCalcMultiplier.Checked = (value == 1);

                    // GeneralProperties is read only when Section6 exists.
                    node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                    if (node != null)
                    {

                        // Any code other than "0" or "1", including a missing element, shows
                        // lbs/day.
                        switch (node.SelectNodeTextOrReportError("LoadingUnits"))
                         {
                             // Load Units -> Kg/day
                            case "0"   :    txtCalcLoading.Text    = "kg/day"; break;

                            // Load Units -> grams/day
                            case "1"   :   txtCalcLoading.Text    = "g/day";  break;

                            // Load Units -> lbs/day
                            default    :    txtCalcLoading.Text   = "lbs/day"; break;
                        }

                        // Any value other than "1" or "2" shows "First and last value".
                        switch (node.SelectNodeTextOrReportError("CalcIncreasesUsing"))
                        {
                            // First and last week
                            case "1"    :   txtCalcIncrease.Text    = "First and last week";  break;

                            // Month averages
                            case "2"    :   txtCalcIncrease.Text    = "Month averages";  break;

                            // First and last value;
                            default     :   txtCalcIncrease.Text  = "First and last value";  break;
                        }
                        

                        txtCalcMultiplier.Text = node.SelectNodeTextOrReportError("Multiplier");

                    }
                

                }

                

                // Cleared after loading so later user edits do set IsDirty.
                base.IsLoadingData = false;

            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {

                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section6");
                if (node != null)
                {

                    // Only child elements that already exist are updated; missing ones are not
                    // created, and the three GeneralProperties values are not written back.
                    XmlNode tag = null;
                    
                    tag = node.SelectSingleNode("Header");
                    if (tag != null)
                        tag.InnerText = txtName.Text;

                    tag = node.SelectSingleNode("FacName");
                    if (tag != null)
                        tag.InnerText = _flp.FacName;

                    tag = node.SelectSingleNode("LocName");
                    if (tag != null)
                        tag.InnerText = _flp.LocName;

                    tag = node.SelectSingleNode("ParName");
                    if (tag != null)
                        tag.InnerText = _flp.ParName;

                    // Subtracts is not stored on its own: Adds becomes "1" only when rbAdds is
                    // checked, else "0", which LoadData reads back as Subtracts.
                    tag = node.SelectSingleNode("Adds");
                    if (tag != null)
                        tag.InnerText = rbAdds.Checked ? "1" : "0";

                    tag = node.SelectSingleNode("CalcLoading");
                    if (tag != null)
                        tag.InnerText = chkbxCalcLoading.Checked ? "1" : "0";

                    tag = node.SelectSingleNode("CalcIncrease");
                    if (tag != null)
                        tag.InnerText = chkbxCalcIncrease.Checked ? "1" : "0";

                    tag = node.SelectSingleNode("CalcMultiplier");
                    if (tag != null)
                        tag.InnerText = chkbxCalcMultiplier.Checked ? "1" : "0";

                }

            }


            // The same document passed in is returned, changed in place; a null input returns
            // null.
            return ReportSource;
        }

        public override void Clear()
        {
            
            // Both radio buttons end up unchecked, so an UpdateData call right after Clear would
            // write Adds as "0".
            _flp = new ZendeLia.FLP();

            atbFacLocPar.Text = null;
            txtName.Text = null;
            rbAdds.Checked =  false;
            rbSubtracts.Checked = false;
            chkbxCalcLoading .Checked = false;
            chkbxCalcIncrease.Checked = false;
            chkbxCalcMultiplier.Checked = false;
            txtCalcLoading.Text = null;
            txtCalcIncrease.Text = null;
            txtCalcMultiplier.Text = null;

        }

        private void atbFacLocPar_OnButtonClick(object sender, EventArgs e)
        {
            // A null result leaves _flp and the shown text unchanged; a new selection replaces
            // both, and the text change then reaches OnUpdate.
            ZendeLia.FLP flp = GetFLP(_flp);
            if (flp != null)
            {
                _flp = flp;
                atbFacLocPar.Text = _flp.ToString();
            }
        }

        #region method OnUpdate

        /// <summary>
        /// Marks the form dirty for any change made while IsLoadingData is false.
        /// </summary>
        void OnUpdate(object sender, EventArgs e)
        {
            if (!base.IsLoadingData)
                base.IsDirty = true;
        }
        #endregion
    }
}
