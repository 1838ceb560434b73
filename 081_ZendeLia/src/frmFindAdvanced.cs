/*
 * Dialog that collects a search value plus scope and direction choices, and closes with OK only
 * once a value has been typed. The constructor sets the defaults: current column, next, current
 * period only. The public properties read and write those controls, so a caller can preset them
 * before showing the dialog and read them afterwards. On load, an image button is added to the
 * status strip, and its click runs the acceptance check in btnOK_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    public partial class frmFindAdvanced : ZendeLiaForm
    {
        #region Constructor / Destructor Methods

        public frmFindAdvanced() : base() 
        {
            InitializeComponent();

            this.DialogResult = DialogResult.None;
            this.StartPosition = (this.ParentForm == null) ? FormStartPosition.WindowsDefaultLocation : FormStartPosition.CenterParent;

            this.txtDataValue.Text = null;
            this.rbCurrentColumn.Checked = true;
            this.rbEntireDV.Checked = false;
            this.rbNext.Checked = true;
            this.rbPrevious.Checked = false;
            this.chkbxCurrentPeriodOnly.Checked = true;
        }

        #endregion

        #region Properties

        public string SearchValue
        {
            get { return this.txtDataValue.Text; }
            set { this.txtDataValue.Text = value; }
        }
        public bool SearchForward
        {
            get { return this.rbNext.Checked; }
            // Both buttons are set so that assigning false selects Previous instead of leaving
            // Next as the only state changed.
            set { this.rbNext.Checked = value; this.rbPrevious.Checked = !value; }
        }
        public bool SearchCurrentColumn
        {
            get { return this.rbCurrentColumn.Checked; }
            // As with SearchForward, false selects Entire DataView.
            set { this.rbCurrentColumn.Checked = value; this.rbEntireDV.Checked = !value; }
        }
        public bool SearchCurrentPeriod
        {
            get { return this.chkbxCurrentPeriodOnly.Checked; }
            set { this.chkbxCurrentPeriodOnly.Checked = value; }
        }

        #endregion

        #region Event Handlers

        private void frmFind_Load(object sender, EventArgs e)
        {
            this.help.SetHelpKeyword(this, "DataView_Find.htm");

            var btnSearchHotKey = new ToolStripButton();
            btnSearchHotKey.Image = (Image)ZendeLiaImaging.GetOffice2013Image16("CheckBox");
            btnSearchHotKey.ImageAlign = ContentAlignment.MiddleCenter;
            btnSearchHotKey.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btnSearchHotKey.Click += btnOK_Click;
            this.statusBar_Main.Items.Add(btnSearchHotKey);
            // The strip starts in Table layout from the designer; switching to a stack layout lets
            // the right-aligned button sit at the right edge.
            this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Null or empty text leaves the dialog open with DialogResult still None.
            if (!string.IsNullOrEmpty(this.txtDataValue.Text))
            {
                // Both groups must have one option checked before the dialog accepts.
                if ((this.rbCurrentColumn.Checked || this.rbEntireDV.Checked) && (this.rbPrevious.Checked || this.rbNext.Checked))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        #endregion
    }
}
