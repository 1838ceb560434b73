/*
 * Shows a dialog listing the reports linked to one report set, with an info bar above the grid.
 * The group ID is given to the grid in the constructor, and the facility name, group type and
 * ImageChanged handler at Load, just before Init(true). Whenever the grid raises ImageChanged, its
 * name and description are copied to the info bar. Escape closes the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    //================================================= FORM FRMLINKEDREPORTS ==============================================

    public class frmLinkedReports : Form
    {
        private System.ComponentModel.IContainer components;
        private LinkedReportGrid linkedReportGrid;
        private ZendeLiaTileInfoBar zendeLiaTileInfoBar;

        /// <summary>
        /// Kept from the constructor until Load, where it is passed to the grid.
        /// </summary>
        private string _facName = "";

    //      CONSTRUCTORS
    //------------------------------------------------------------------------------------------------------

        public frmLinkedReports(string FacName, int TileID)
        {
            InitializeComponent();

            _facName = FacName;

            // A newly built top-level form has no ParentForm, so CenterParent is chosen here.
            this.StartPosition = (this.ParentForm == null) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;

            this.linkedReportGrid.GroupID = TileID;
        }

        private void frmLinkedReports_Load(object sender, System.EventArgs e)
        {
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("withtextwrapping_topleft"));

            Cursor.Current = Cursors.WaitCursor;

            this.linkedReportGrid.FacName = _facName;
            this.linkedReportGrid.GroupType = ReportGroupType.ReportSet;
            this.linkedReportGrid.ImageChanged += this.linkedReportGrid_ImageChanged;
            // Called last, after the facility name, group type and ImageChanged handler are set.
            this.linkedReportGrid.Init(true);

            Cursor.Current = Cursors.Default;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                // Returning true marks Escape as handled so it goes no further.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void linkedReportGrid_ImageChanged(object sender, ImageChangedEventArgs e)
        {
            // The event args are not used; the bar shows the grid's current GroupName and
            // Description.
            this.zendeLiaTileInfoBar.UpdateInformation(this.linkedReportGrid.GroupName, this.linkedReportGrid.Description);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.linkedReportGrid = new LinkedReportGrid();
            this.zendeLiaTileInfoBar = new ZendeLiaTileInfoBar();
            this.SuspendLayout();
            // 
            // linkedReportGrid
            // 
            this.linkedReportGrid.AddNew = false;
            this.linkedReportGrid.Description = null;
            this.linkedReportGrid.Dock = DockStyle.Fill;
            this.linkedReportGrid.FacDir = null;
            this.linkedReportGrid.FacName = null;
            this.linkedReportGrid.GroupID = 0;
            this.linkedReportGrid.GroupName = null;
            this.linkedReportGrid.GroupType = ReportGroupType.Folder;
            this.linkedReportGrid.Location = new Point(0, 48);
            this.linkedReportGrid.Name = "linkedReportGrid";
            this.linkedReportGrid.OriginalName = null;
            this.linkedReportGrid.ParentID = 0;
            this.linkedReportGrid.ParentName = null;
            this.linkedReportGrid.Size = new Size(484, 314);
            this.linkedReportGrid.TabIndex = 0;
            // 
            // zendeLiaTileInfoBar
            // 
            this.zendeLiaTileInfoBar.Dock = DockStyle.Top;
            this.zendeLiaTileInfoBar.Location = new Point(0, 0);
            this.zendeLiaTileInfoBar.Name = "zendeLiaTileInfoBar";
            this.zendeLiaTileInfoBar.Size = new Size(484, 48);
            this.zendeLiaTileInfoBar.TabIndex = 1;
            // 
            // frmLinkedReports
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 362);
            this.Controls.Add(this.linkedReportGrid);
            this.Controls.Add(this.zendeLiaTileInfoBar);
            this.Name = "frmLinkedReports";
            this.Text = "Linked Reports";
            this.Load += new System.EventHandler(this.frmLinkedReports_Load);
            this.ResumeLayout(false);
        }
    }
}
