/*
 * Shows a read-only view of one formula of a facility: its name, text and remark, plus the
 * location:parameter pairs that use it. The constructor stores the facility and formula name, and
 * Load reads both database queries and fills the controls. Layout is restored when shown and saved
 * on close, and an OK button added at load time closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmCalcOrderDetails : ZendeLiaForm
    {
        #region Member Variables

        /// <summary>
        /// Both fields are set only by the constructor and used by Load to build the queries.
        /// </summary>
        private string _FacName = "";
        private string _FormulaName = "";

        #endregion

        #region Ctor, Load, Layout
        /// <summary>
        /// Constructor
        /// </summary>
        public frmCalcOrderDetails(string FacilityName, string FormulaName)
        {
            InitializeComponent();

            // CenterParent is used when Parent or Owner is already set, otherwise Windows chooses
            // the position.
            StartPosition = (Parent != null || Owner != null) ? FormStartPosition.CenterParent : FormStartPosition.WindowsDefaultLocation;

            _FacName = FacilityName;
            _FormulaName = FormulaName;
        }

        private void frmCalcOrderDetails_Load(object sender, EventArgs e)
        {
            // The OK button is built at runtime and placed at the right end of the status strip.
            ToolStripButton OKButton = new ToolStripButton();
            OKButton.Name = "btnOK";
            OKButton.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            OKButton.Alignment = ToolStripItemAlignment.Right;
            OKButton.Click += new EventHandler(btnOK_Click);
            toolStrip.Items.Add(OKButton);
            // The strip is switched from the designer's Table layout to a stacking layout, where
            // WinForms honours the button's Right alignment.
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;

            // With no formula name nothing is queried and every field stays blank.
            if (!string.IsNullOrEmpty(_FormulaName))
            {
                toolStrip.ZendeLia_StatusText = "Details for '" + _FormulaName + "'";
                txtFormulaName.Text = _FormulaName;

                using (Sql Sql = new Sql())
                {
                    if (Sql != null && Sql.ConnectionOpen)
                    {
                        string strSql = "SELECT FormulaText, Remark FROM {0}Formula WHERE FormulaName = @formulaName";
                        DataTable dt = Sql.ReadDataTable(dataFacility.FacilitySql(strSql, _FacName, Sql), new SqlParams("@formulaName", _FormulaName, SqlDbType.VarChar));

                        // If no row is found, text and remarks stay empty, but the attached list
                        // is still filled.
                        if (dt.Rows.Count > 0)
                        {
                            txtFormulaText.Text = dt.Rows[0]["FormulaText"] as string;
                            txtRemarks.Text = dt.Rows[0]["Remark"] as string;

                        }

                        // Get attached FLP's
                        strSql = "SELECT LocName, ParName FROM LP WHERE FacDir = '{0}' AND Formula = 1 AND FormulaName = @formulaName ORDER BY LocName, ParName";
                        // FacilitySql fills the FacDir '{0}' placeholder for this facility; only
                        // rows flagged Formula = 1 are listed.
                        dt = Sql.ReadDataTable(dataFacility.FacilitySql( strSql, _FacName, Sql), new SqlParams("@formulaName", _FormulaName, SqlDbType.VarChar));
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each entry is shown as "LocName:ParName", e.g. "Tank1:pH".
                            string item = string.Format("{0}:{1}", dr["LocName"], dr["ParName"]);
                            listAttachedFLP.Items.Add(item);
                        }
                    }
                }
            }
        }
        private void frmCalcOrderDetails_Shown(object sender, EventArgs e)
        {
            // Layout failures are logged only, so the dialog still opens with its designer layout.
            try { LoadLayout(Name); }
            catch { ErrorHandler.WriteError(string.Format("Failed to load position of {0} controls ({1})", Name, ZendeLiaLicense.UserName)); }
        }

        private void frmCalcOrderDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            try { SaveLayout(Name); }
            catch { ErrorHandler.WriteError(string.Format("Failed to save position of {0} controls ({1})", Name, ZendeLiaLicense.UserName)); }
        }
        #endregion

        #region Form Functions
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
