/*
 * Lets the user edit the general report settings held under CyvaRix/Data/GeneralProperties: page
 * size and X/Y offsets, the comment and graph flags, page numbering, title, facility and how
 * flagged data is treated. LoadData copies each child node into its control while IsLoadingData is
 * set, so that loading does not mark the page dirty. UpdateData writes the controls back into
 * existing child nodes only. Along the way it strips percent signs, stores the check boxes as "1"
 * or "0" and replaces page numbers that do not parse with "1". OnUpdate sets IsDirty for any edit
 * a user makes after loading.
 */
using ZendeLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    /// <summary>
    /// Settings page for CyvaRix/Data/GeneralProperties: page size and offsets, page numbering,
    /// title, facility, graph and comment flags, and how below-limit values are treated.
    /// </summary>
    public class frmGeneralProperties : baseReportDialog
    {
        private IContainer components;
        private GroupBox grpbxAdjustPage;
        private Label lblAdjustPage_Y;
        private Label lblAdjustPage_X;
        private TextBox txtAdjustPage_Y;
        private TextBox txtAdjustPage_X;
        private TextBox txtAdjustPage_Size;
        private Label lblAdjustPage_Size;
        private Label lblGeneralProperties;
        private CheckBox chkbxAllowComments;
        private Label lblPageNumber;
        private TextBox txtPageNumber;
        private TextBox txtPageOf;
        private Label lblPageOf;
        private Label lblReportTitle;
        private TextBox txtReportTitle;
        private TextBox txtFacility;
        private Label lblFacility;
        private Label lblTreatLessThanAs;
        private ComboBox cmbLessThanType;
        private CheckBox chkbxIncludeGraph;

        public frmGeneralProperties()
        {
            this.InitializeComponent();

            // The combo is filled before handlers are attached, and its handler uses
            // SelectionChangeCommitted, which fires on a user's choice but not when code sets
            // SelectedItem.
            this.LoadTreatLessThanAsCombo();

            this.txtAdjustPage_Size.TextChanged += this.OnUpdate;
            this.txtAdjustPage_X.TextChanged += this.OnUpdate;
            this.txtAdjustPage_Y.TextChanged += this.OnUpdate;
            this.chkbxAllowComments.CheckedChanged += this.OnUpdate;
            this.chkbxIncludeGraph.CheckedChanged += this.OnUpdate;
            this.txtPageNumber.TextChanged += this.OnUpdate;
            this.txtPageOf.TextChanged += this.OnUpdate;
            this.txtReportTitle.TextChanged += this.OnUpdate;
            this.txtFacility.TextChanged += this.OnUpdate;
            this.cmbLessThanType.SelectionChangeCommitted += this.OnUpdate;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                this.IsLoadingData = true;
                XmlNode nodeGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (nodeGeneralProperties != null)
                {
                    int temp;
                    string treatLessThanAs = null;

                    this.txtAdjustPage_Size.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageYOffset");

                    // The variable treatLessThanAs is reused here as scratch text for each flag;
                    // only "1" checks a box, so "0", "2", "true" or an empty value all leave it
                    // unchecked.
                    treatLessThanAs = nodeGeneralProperties.SelectNodeTextOrReportError("AllowComments");
                    if (int.TryParse(treatLessThanAs, out temp))
                    {
                        this.chkbxAllowComments.Checked = temp == 1;
                    }
                    else
                    {
                        this.chkbxAllowComments.Checked = false;
                    }

                    treatLessThanAs = nodeGeneralProperties.SelectNodeTextOrReportError("IncludeGraph");
                    if (int.TryParse(treatLessThanAs, out temp))
                    {
                        this.chkbxIncludeGraph.Checked = temp == 1;
                    }
                    else
                    {
                        this.chkbxIncludeGraph.Checked = false;
                    }

                    // Page numbers are loaded as raw text; they are checked as integers only when
                    // saved.
                    this.txtPageNumber.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageNumber");
                    this.txtPageOf.Text = nodeGeneralProperties.SelectNodeTextOrReportError("PageOf");

                    this.txtReportTitle.Text = nodeGeneralProperties.SelectNodeTextOrReportError("ReportTitle");
                    this.txtFacility.Text = nodeGeneralProperties.SelectNodeTextOrReportError("Facility");

                    treatLessThanAs = nodeGeneralProperties.SelectNodeTextOrReportError("TreatLessThanAs");
                    // An unknown or empty stored value selects the first entry of
                    // ReportLessThanType, which is also the first item in the combo.
                    this.cmbLessThanType.SelectedItem = this.cmbLessThanType.Items.Contains(treatLessThanAs) ? treatLessThanAs : ReportingFormula.ReportLessThanType[0];
                }
                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeGeneralProperties = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                // Each child is written only if it already exists; a missing one is skipped.
                if (nodeGeneralProperties != null)
                {
                    XmlNode nodeTemp = nodeGeneralProperties.SelectSingleNode("PageSizePercent");
                    if (nodeTemp != null)
                    {
                        // The percent sign is removed so that "85%" is saved as "85".
                        nodeTemp.InnerText = this.txtAdjustPage_Size.Text.Replace("%", string.Empty);
                    }
                    nodeTemp = nodeGeneralProperties.SelectSingleNode("PageXOffset");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtAdjustPage_X.Text;
                    }
                    nodeTemp = nodeGeneralProperties.SelectSingleNode("PageYOffset");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtAdjustPage_Y.Text;
                    }
                    nodeTemp = nodeGeneralProperties.SelectSingleNode("AllowComments");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.chkbxAllowComments.Checked ? "1" : "0";
                    }
                    nodeTemp = nodeGeneralProperties.SelectSingleNode("IncludeGraph");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.chkbxIncludeGraph.Checked ? "1" : "0";
                    }

                    nodeTemp = nodeGeneralProperties.SelectSingleNode("PageNumber");
                    int value;
                    if (nodeTemp != null)
                    {
                        // int.TryParse accepts surrounding spaces, so " 3" is saved as "3", while
                        // "" or "abc" is saved as "1".
                        if (int.TryParse(this.txtPageNumber.Text, out value))
                        {
                            nodeTemp.InnerText = value.ToString();
                        }
                        else
                        {
                            nodeTemp.InnerText = "1";
                        }
                    }

                    nodeTemp = nodeGeneralProperties.SelectSingleNode("PageOf");
                    if (nodeTemp != null)
                    {
                        if (int.TryParse(this.txtPageOf.Text, out value))
                        {
                            nodeTemp.InnerText = value.ToString();
                        }
                        else
                        {
                            nodeTemp.InnerText = "1";
                        }
                    }
                    
                    nodeTemp = nodeGeneralProperties.SelectSingleNode("ReportTitle");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtReportTitle.Text;
                    }

                    nodeTemp = nodeGeneralProperties.SelectSingleNode("Facility");
                    if (nodeTemp != null)
                    {
                        nodeTemp.InnerText = this.txtFacility.Text;
                    }

                    nodeTemp = nodeGeneralProperties.SelectSingleNode("TreatLessThanAs");
                    if (nodeTemp != null)
                    {
                        // With a drop-down list, Text is the selected item, or empty if nothing is
                        // selected.
                        nodeTemp.InnerText = this.cmbLessThanType.Text;
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Clear the page adjustment fields and check boxes on dialog
        /// </summary>
        public override void Clear()
        {
            // The title, facility, page number fields and combo keep their current values here.
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
            this.chkbxAllowComments.Checked = false;
            this.chkbxIncludeGraph.Checked = false;
        }

        private void LoadTreatLessThanAsCombo()
        {
            // Clearing first keeps the list from doubling if it is loaded again.
            this.cmbLessThanType.Items.Clear();
            this.cmbLessThanType.Items.AddRange(ReportingFormula.ReportLessThanType);
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (this.IsLoadingData == false)
            {
                // IsDirty is raised only outside LoadData.
                this.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The page size and offset boxes sit inside the Adjust Page group, and the combo is a
        /// drop-down list, so only entries from ReportLessThanType can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            this.lblAdjustPage_Y = new System.Windows.Forms.Label();
            this.lblAdjustPage_X = new System.Windows.Forms.Label();
            this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.lblGeneralProperties = new System.Windows.Forms.Label();
            this.chkbxAllowComments = new System.Windows.Forms.CheckBox();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.txtPageNumber = new System.Windows.Forms.TextBox();
            this.txtPageOf = new System.Windows.Forms.TextBox();
            this.lblPageOf = new System.Windows.Forms.Label();
            this.lblReportTitle = new System.Windows.Forms.Label();
            this.txtReportTitle = new System.Windows.Forms.TextBox();
            this.txtFacility = new System.Windows.Forms.TextBox();
            this.lblFacility = new System.Windows.Forms.Label();
            this.lblTreatLessThanAs = new System.Windows.Forms.Label();
            this.cmbLessThanType = new System.Windows.Forms.ComboBox();
            this.chkbxIncludeGraph = new System.Windows.Forms.CheckBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpbxAdjustPage
            // 
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Y);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_X);
            this.grpbxAdjustPage.Controls.Add(this.txtAdjustPage_Size);
            this.grpbxAdjustPage.Controls.Add(this.lblAdjustPage_Size);
            this.grpbxAdjustPage.Location = new System.Drawing.Point(15, 40);
            this.grpbxAdjustPage.Name = "grpbxAdjustPage";
            this.grpbxAdjustPage.Size = new System.Drawing.Size(180, 105);
            this.grpbxAdjustPage.TabIndex = 3;
            this.grpbxAdjustPage.TabStop = false;
            this.grpbxAdjustPage.Text = "Adjust Page";
            // 
            // lblAdjustPage_Y
            // 
            this.lblAdjustPage_Y.AutoSize = true;
            this.lblAdjustPage_Y.Location = new System.Drawing.Point(6, 77);
            this.lblAdjustPage_Y.Name = "lblAdjustPage_Y";
            this.lblAdjustPage_Y.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_Y.TabIndex = 5;
            this.lblAdjustPage_Y.Text = "Y:";
            // 
            // lblAdjustPage_X
            // 
            this.lblAdjustPage_X.AutoSize = true;
            this.lblAdjustPage_X.Location = new System.Drawing.Point(6, 51);
            this.lblAdjustPage_X.Name = "lblAdjustPage_X";
            this.lblAdjustPage_X.Size = new System.Drawing.Size(17, 13);
            this.lblAdjustPage_X.TabIndex = 4;
            this.lblAdjustPage_X.Text = "X:";
            // 
            // txtAdjustPage_Y
            // 
            this.txtAdjustPage_Y.Location = new System.Drawing.Point(70, 74);
            this.txtAdjustPage_Y.Name = "txtAdjustPage_Y";
            this.txtAdjustPage_Y.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Y.TabIndex = 3;
            // 
            // txtAdjustPage_X
            // 
            this.txtAdjustPage_X.Location = new System.Drawing.Point(70, 48);
            this.txtAdjustPage_X.Name = "txtAdjustPage_X";
            this.txtAdjustPage_X.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_X.TabIndex = 2;
            // 
            // txtAdjustPage_Size
            // 
            this.txtAdjustPage_Size.Location = new System.Drawing.Point(70, 22);
            this.txtAdjustPage_Size.Name = "txtAdjustPage_Size";
            this.txtAdjustPage_Size.Size = new System.Drawing.Size(100, 20);
            this.txtAdjustPage_Size.TabIndex = 1;
            // 
            // lblAdjustPage_Size
            // 
            this.lblAdjustPage_Size.AutoSize = true;
            this.lblAdjustPage_Size.Location = new System.Drawing.Point(6, 25);
            this.lblAdjustPage_Size.Name = "lblAdjustPage_Size";
            this.lblAdjustPage_Size.Size = new System.Drawing.Size(30, 13);
            this.lblAdjustPage_Size.TabIndex = 0;
            this.lblAdjustPage_Size.Text = "Size:";
            // 
            // lblGeneralProperties
            // 
            this.lblGeneralProperties.AutoSize = true;
            this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralProperties.Name = "lblGeneralProperties";
            this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
            this.lblGeneralProperties.TabIndex = 2;
            this.lblGeneralProperties.Text = "General Properties";
            // 
            // chkbxAllowComments
            // 
            this.chkbxAllowComments.AutoSize = true;
            this.chkbxAllowComments.Location = new System.Drawing.Point(220, 40);
            this.chkbxAllowComments.Name = "chkbxAllowComments";
            this.chkbxAllowComments.Size = new System.Drawing.Size(103, 17);
            this.chkbxAllowComments.TabIndex = 4;
            this.chkbxAllowComments.Text = "Allow Comments";
            this.chkbxAllowComments.UseVisualStyleBackColor = true;
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.AutoSize = true;
            this.lblPageNumber.Location = new System.Drawing.Point(12, 160);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(45, 13);
            this.lblPageNumber.TabIndex = 5;
            this.lblPageNumber.Text = "Page #:";
            // 
            // txtPageNumber
            // 
            this.txtPageNumber.Location = new System.Drawing.Point(63, 157);
            this.txtPageNumber.Name = "txtPageNumber";
            this.txtPageNumber.Size = new System.Drawing.Size(25, 20);
            this.txtPageNumber.TabIndex = 6;
            // 
            // txtPageOf
            // 
            this.txtPageOf.Location = new System.Drawing.Point(116, 157);
            this.txtPageOf.Name = "txtPageOf";
            this.txtPageOf.Size = new System.Drawing.Size(25, 20);
            this.txtPageOf.TabIndex = 7;
            // 
            // lblPageOf
            // 
            this.lblPageOf.AutoSize = true;
            this.lblPageOf.Location = new System.Drawing.Point(94, 160);
            this.lblPageOf.Name = "lblPageOf";
            this.lblPageOf.Size = new System.Drawing.Size(16, 13);
            this.lblPageOf.TabIndex = 8;
            this.lblPageOf.Text = "of";
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = true;
            this.lblReportTitle.Location = new System.Drawing.Point(12, 190);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Size = new System.Drawing.Size(65, 13);
            this.lblReportTitle.TabIndex = 9;
            this.lblReportTitle.Text = "Report Title:";
            // 
            // txtReportTitle
            // 
            this.txtReportTitle.Location = new System.Drawing.Point(23, 206);
            this.txtReportTitle.Name = "txtReportTitle";
            this.txtReportTitle.Size = new System.Drawing.Size(337, 20);
            this.txtReportTitle.TabIndex = 10;
            // 
            // txtFacility
            // 
            this.txtFacility.Location = new System.Drawing.Point(23, 250);
            this.txtFacility.Name = "txtFacility";
            this.txtFacility.Size = new System.Drawing.Size(337, 20);
            this.txtFacility.TabIndex = 12;
            // 
            // lblFacility
            // 
            this.lblFacility.AutoSize = true;
            this.lblFacility.Location = new System.Drawing.Point(12, 234);
            this.lblFacility.Name = "lblFacility";
            this.lblFacility.Size = new System.Drawing.Size(42, 13);
            this.lblFacility.TabIndex = 11;
            this.lblFacility.Text = "Facility:";
            // 
            // lblTreatLessThanAs
            // 
            this.lblTreatLessThanAs.AutoSize = true;
            this.lblTreatLessThanAs.Location = new System.Drawing.Point(12, 283);
            this.lblTreatLessThanAs.Name = "lblTreatLessThanAs";
            this.lblTreatLessThanAs.Size = new System.Drawing.Size(104, 13);
            this.lblTreatLessThanAs.TabIndex = 13;
            this.lblTreatLessThanAs.Text = "Treat < > ~ Data As:";
            // 
            // cmbLessThanType
            // 
            this.cmbLessThanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLessThanType.FormattingEnabled = true;
            this.cmbLessThanType.Location = new System.Drawing.Point(23, 299);
            this.cmbLessThanType.Name = "cmbLessThanType";
            this.cmbLessThanType.Size = new System.Drawing.Size(130, 21);
            this.cmbLessThanType.TabIndex = 14;
            // 
            // chkbxIncludeGraph
            // 
            this.chkbxIncludeGraph.AutoSize = true;
            this.chkbxIncludeGraph.Location = new System.Drawing.Point(220, 63);
            this.chkbxIncludeGraph.Name = "chkbxIncludeGraph";
            this.chkbxIncludeGraph.Size = new System.Drawing.Size(93, 17);
            this.chkbxIncludeGraph.TabIndex = 15;
            this.chkbxIncludeGraph.Text = "Include Graph";
            this.chkbxIncludeGraph.UseVisualStyleBackColor = true;
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.chkbxIncludeGraph);
            this.Controls.Add(this.cmbLessThanType);
            this.Controls.Add(this.lblTreatLessThanAs);
            this.Controls.Add(this.txtFacility);
            this.Controls.Add(this.lblFacility);
            this.Controls.Add(this.txtReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.Controls.Add(this.lblPageOf);
            this.Controls.Add(this.txtPageOf);
            this.Controls.Add(this.txtPageNumber);
            this.Controls.Add(this.lblPageNumber);
            this.Controls.Add(this.chkbxAllowComments);
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblGeneralProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralProperties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
