/*
 * Asks the user how to create a facility and returns the choice as a CreateOption. Three radio
 * buttons sit in a table layout, and the sample-data choice starts hidden. An OK button is added
 * to the status strip on Load and stays disabled until a radio button is clicked. After an OK
 * close, the caller reads SelectedCreateOption. The Shown handler widens or heightens the form
 * when the layout needs more room than the form gives it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZendeLia
{
    public class frmFacilityCreateOptions : ZendeLiaForm
    {
        #region Inherited code
        public frmFacilityCreateOptions()
        {
            InitializeComponent();
            DialogResult = DialogResult.None;
        }

        private void frmFacilityCreateOptions_Load(object sender, EventArgs e)
        {
            help.SetHelpKeyword(this, "Add_New_Facility.htm");
            CenterToParent();

            // The key check stops a second OK button from being added if Load runs again on the
            // same form.
            if (!statusBar_Main.Items.ContainsKey("btnOK"))
            {
                ToolStripButton btnOK = new ToolStripButton();
                {
                    var withBlock = btnOK;
                    withBlock.Name = "btnOK";
                    withBlock.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    withBlock.Image = ZendeLiaImaging.GetOffice2013Image16("CheckBox");
                    withBlock.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    withBlock.Alignment = ToolStripItemAlignment.Right;
                    // Disabled at first, because no radio button is checked when the dialog opens.
                    withBlock.Enabled = false;
                    withBlock.Click += this.btnOK_Click;
                }

                statusBar_Main.Items.Add(btnOK);
            }
            statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            statusBar_Main.ZendeLia_StatusText = "Select the type of facility to create";
        }

        private void frmFacilityCreateOptions_Shown(object sender, EventArgs e)
        {
            // This adds 20 pixels of margin to the layout's preferred width. For example, a
            // preferred width of 450 against a Width of 400 sets the Width to 470.
            if (movableTableLayout1.PreferredSize.Width > Width)
                Width = movableTableLayout1.PreferredSize.Width + 20;
            // The height the status strip leaves free is compared with the layout's height, and
            // the form is sized to both heights plus 30.
            if (movableTableLayout1.Height > ClientRectangle.Height - statusBar_Main.Height)
                Height = movableTableLayout1.Height + statusBar_Main.Height + 30;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion


        /// <summary>
        /// These numbers match the "0" and "1" Tag values set on the new-facility and import radio
        /// buttons.
        /// </summary>
        public enum CreateOption
        {
            NewFacility = 0,
            ImportFacility = 1,
            SampleFacility = 2
        }

        public CreateOption SelectedCreateOption
        {
            get
            {
                // Import is checked before sample, and if neither is checked the result falls back
                // to NewFacility, even when no button is checked at all.
                if (rdoImportFacility.Checked)
                    return CreateOption.ImportFacility;

                if (rdoSampleData.Checked)
                    return CreateOption.SampleFacility;

                return CreateOption.NewFacility;
            }
        }

        /// <summary>
        /// All three radio buttons share this handler.
        /// </summary>
        private void rdo_Click(object sender, EventArgs e)
        {
            if (statusBar_Main.Items.ContainsKey("btnOK"))
            {
                // The non-short-circuit | still gives a plain logical OR here. Any checked radio
                // button enables OK.
                statusBar_Main.Items["btnOK"].Enabled = rdoNewFacility.Checked | rdoImportFacility.Checked | rdoSampleData.Checked;
            }
        }

        #region Designer

        private IContainer components;
        private ZendeLiaToolStrip statusBar_Main;
        private MovablePanel movablePanel1;
        private MovableTableLayout movableTableLayout1;
        private RadioButton rdoNewFacility;
        private RadioButton rdoImportFacility;
        private RadioButton rdoSampleData;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.statusBar_Main = new ZendeLiaToolStrip();
            this.movablePanel1 = new MovablePanel();
            this.movableTableLayout1 = new MovableTableLayout();
            this.rdoNewFacility = new RadioButton();
            this.rdoImportFacility = new RadioButton();
            this.rdoSampleData = new RadioButton();
            this.movablePanel1.SuspendLayout();
            this.movableTableLayout1.SuspendLayout();
            this.SuspendLayout();
            //
            // statusBar_Main
            //
            this.statusBar_Main.ZendeLia_IsStatus = true;
            this.statusBar_Main.ZendeLia_StatusText = "Ready.";
            this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
            this.statusBar_Main.GripStyle = ToolStripGripStyle.Hidden;
            this.statusBar_Main.LayoutStyle = ToolStripLayoutStyle.Table;
            this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
            this.statusBar_Main.Name = "statusBar_Main";
            this.statusBar_Main.Padding = new Padding(7);
            this.statusBar_Main.Size = new System.Drawing.Size(384, 30);
            this.statusBar_Main.Stretch = true;
            this.statusBar_Main.TabIndex = 0;
            //
            // movablePanel1
            //
            this.movablePanel1.Controls.Add(this.movableTableLayout1);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 30);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Size = new System.Drawing.Size(384, 132);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            //
            // movableTableLayout1
            //
            this.movableTableLayout1.ColumnCount = 3;
            this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.movableTableLayout1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.movableTableLayout1.Controls.Add(this.rdoNewFacility, 1, 1);
            this.movableTableLayout1.Controls.Add(this.rdoImportFacility, 1, 2);
            this.movableTableLayout1.Controls.Add(this.rdoSampleData, 1, 3);
            this.movableTableLayout1.Dock = DockStyle.Fill;
            this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
            this.movableTableLayout1.Name = "movableTableLayout1";
            this.movableTableLayout1.RowCount = 6;
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle());
            this.movableTableLayout1.RowStyles.Add(new RowStyle());
            this.movableTableLayout1.RowStyles.Add(new RowStyle());
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.movableTableLayout1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.movableTableLayout1.Size = new System.Drawing.Size(384, 132);
            this.movableTableLayout1.TabIndex = 0;
            //
            // rdoNewFacility
            //
            this.rdoNewFacility.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoNewFacility, 2);
            this.rdoNewFacility.Dock = DockStyle.Fill;
            this.rdoNewFacility.Location = new System.Drawing.Point(23, 13);
            this.rdoNewFacility.Name = "rdoNewFacility";
            this.rdoNewFacility.Size = new System.Drawing.Size(358, 17);
            this.rdoNewFacility.TabIndex = 0;
            this.rdoNewFacility.TabStop = true;
            this.rdoNewFacility.Tag = "0";
            this.rdoNewFacility.Text = "Create an empty Facility";
            this.rdoNewFacility.UseVisualStyleBackColor = true;
            this.rdoNewFacility.Click += this.rdo_Click;
            //
            // rdoImportFacility
            //
            this.rdoImportFacility.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoImportFacility, 2);
            this.rdoImportFacility.Dock = DockStyle.Fill;
            this.rdoImportFacility.Location = new System.Drawing.Point(23, 36);
            this.rdoImportFacility.Name = "rdoImportFacility";
            this.rdoImportFacility.Size = new System.Drawing.Size(358, 17);
            this.rdoImportFacility.TabIndex = 1;
            this.rdoImportFacility.TabStop = true;
            this.rdoImportFacility.Tag = "1";
            this.rdoImportFacility.Text = "Import a Facility from an export";
            this.rdoImportFacility.UseVisualStyleBackColor = true;
            this.rdoImportFacility.Click += this.rdo_Click;
            //
            // rdoSampleData
            //
            this.rdoSampleData.AutoSize = true;
            this.movableTableLayout1.SetColumnSpan(this.rdoSampleData, 2);
            this.rdoSampleData.Location = new System.Drawing.Point(23, 59);
            this.rdoSampleData.Name = "rdoSampleData";
            this.rdoSampleData.Size = new System.Drawing.Size(160, 17);
            this.rdoSampleData.TabIndex = 2;
            this.rdoSampleData.TabStop = true;
            this.rdoSampleData.Text = "Create a sample data Facility";
            this.rdoSampleData.UseVisualStyleBackColor = true;
            this.rdoSampleData.Visible = false;
            this.rdoSampleData.Click += this.rdo_Click;
            //
            // frmFacilityCreateOptions
            //
            this.ClientSize = new System.Drawing.Size(384, 162);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.statusBar_Main);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 200);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "frmFacilityCreateOptions";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "Create Facility";
            this.Load += this.frmFacilityCreateOptions_Load;
            this.Shown += this.frmFacilityCreateOptions_Shown;
            this.movablePanel1.ResumeLayout(false);
            this.movableTableLayout1.ResumeLayout(false);
            this.movableTableLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
