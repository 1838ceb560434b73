/*
 * Edits the page-adjustment and reported-text settings under CyvaRix/Data/GeneralProperties in a
 * report XML document, plus a footnotes-page checkbox. LoadData fills the controls from the child
 * nodes and UpdateData writes them back into existing nodes. The checkbox is stored as "1" or "0",
 * and a percent sign is stripped from the size text before saving. Text and check changes all
 * reach OnUpdate, which sets IsDirty unless IsLoadingData, inherited from baseReportDialog, is
 * raised as it is during LoadData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using combit.ListLabel20;
using ZendeLia;


namespace CyvaRix
{
    /// <summary>
    /// Dialog page built on baseReportDialog, which supplies IsLoadingData, IsDirty and the
    /// overridden load, update and clear methods.
    /// </summary>
    public class frmGeneralProperties : baseReportDialog
    {
        #region Member Variables

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblGeneralProperties;
        private System.Windows.Forms.GroupBox grpbxAdjustPage;
		private System.Windows.Forms.Label lblAdjustPage_Y;
		private System.Windows.Forms.Label lblAdjustPage_X;
		private System.Windows.Forms.TextBox txtAdjustPage_Y;
		private System.Windows.Forms.TextBox txtAdjustPage_X;
        /// <summary>
        /// Holds the PageSizePercent value; a typed percent sign is removed when saving.
        /// </summary>
        private System.Windows.Forms.TextBox txtAdjustPage_Size;
        private System.Windows.Forms.Label lblAdjustPage_Size;
        private System.Windows.Forms.GroupBox grpbxTextReportedFor;
        private System.Windows.Forms.Label lblTextReportedFor_Limits;
        private System.Windows.Forms.TextBox txtTextReportedFor_SampNotReq;
        private System.Windows.Forms.TextBox txtTextReportedFor_PermitNotReq;
        private System.Windows.Forms.Label lblTextReportedFor_Values;
        private System.Windows.Forms.Label lblTextReportedFor_NoPermitLimit;
        private System.Windows.Forms.TextBox txtTextReportedFor_NoPermitLimit;
        /// <summary>
        /// Mirrors PrintFootnotesPage, with "1" meaning checked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkbxPrintFootnotes;
        private System.Windows.Forms.Label lblTextReportedFor_SummaryNotRequired;
        #endregion

        /// <summary>
        /// The Constructor for the frmGeneralProperties Class
        /// </summary>
        public frmGeneralProperties()
        {
            // Controls must exist before their events can be subscribed.
            InitializeComponent();
            // Each subscription sends edits to OnUpdate, so any change made in code outside
            // LoadData also sets IsDirty.
            this.txtAdjustPage_Size.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_X.TextChanged += new EventHandler(OnUpdate);
            this.txtAdjustPage_Y.TextChanged += new EventHandler(OnUpdate);
            this.txtTextReportedFor_NoPermitLimit.TextChanged += new EventHandler(OnUpdate);
            this.txtTextReportedFor_PermitNotReq.TextChanged += new EventHandler(OnUpdate);
            this.txtTextReportedFor_SampNotReq.TextChanged += new EventHandler(OnUpdate);
            // The checkbox has no TextChanged of interest, so CheckedChanged is wired to the same
            // handler.
            this.chkbxPrintFootnotes.CheckedChanged += new EventHandler(OnUpdate);
        }

        #region Public Methods

        /// <summary>
        /// A null document changes nothing. IsLoadingData stays raised while the controls are
        /// assigned, so their change events leave IsDirty untouched.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                //--------------------------------------
                // Added flag to prevent form dirty flag from being set when we are loading data into the form
                //--------------------------------------
                this.IsLoadingData = true;

                // The path is relative to the document node, so the root must be CyvaRix. If the
                // node is missing, the controls keep their current values.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    this.txtAdjustPage_Size.Text = node.SelectNodeTextOrReportError("PageSizePercent");
                    this.txtAdjustPage_X.Text = node.SelectNodeTextOrReportError("PageXOffset");
                    this.txtAdjustPage_Y.Text = node.SelectNodeTextOrReportError("PageYOffset");
                    this.txtTextReportedFor_NoPermitLimit.Text = node.SelectNodeTextOrReportError("NoPermitLimit");
                    this.txtTextReportedFor_PermitNotReq.Text = node.SelectNodeTextOrReportError("PermitNotReq");
                    this.txtTextReportedFor_SampNotReq.Text = node.SelectNodeTextOrReportError("SampleNotReq");
                    // Only the exact text "1" checks the box. "0", "true", an empty string or
                    // anything else leaves it unchecked.
                    this.chkbxPrintFootnotes.Checked = node.SelectNodeTextOrReportError("PrintFootnotesPage") == "1" ? true : false;
                }
                
                //--------------------------------------
                // Added flag to prevent form dirty flag from being set when we are loading data into the form
                //--------------------------------------
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Updates the new XmlDocument passed with the form's current values
        /// </summary>
        /// <param name="ReportSource">The XmlDocument to Update</param>
        /// <returns>The Updated XmlDocument</returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Updates the passed document in place and writes only into child elements that
            // already exist; a missing one is skipped.
            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralProperties");
                if (node != null)
                {
                    XmlNode nodeVal = node.SelectSingleNode("PageSizePercent");
                    if (nodeVal != null)
                    {
                        // Every percent sign is removed, not just a trailing one: "95%" is saved
                        // as "95", and "9%5" also becomes "95".
                        nodeVal.InnerText = this.txtAdjustPage_Size.Text.Replace("%", String.Empty);
                    }

                    nodeVal = node.SelectSingleNode("PageXOffset");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtAdjustPage_X.Text;
                    }

                    nodeVal = node.SelectSingleNode("PageYOffset");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtAdjustPage_Y.Text;
                    }

                    nodeVal = node.SelectSingleNode("NoPermitLimit");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtTextReportedFor_NoPermitLimit.Text;
                    }

                    nodeVal = node.SelectSingleNode("PermitNotReq");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtTextReportedFor_PermitNotReq.Text;
                    }

                    nodeVal = node.SelectSingleNode("SampleNotReq");
                    if (nodeVal != null)
                    {
                        nodeVal.InnerText = this.txtTextReportedFor_SampNotReq.Text;
                    }

                    nodeVal = node.SelectSingleNode("PrintFootnotesPage");
                    if (nodeVal != null)
                    {
                        // Writes "1" or "0", the same encoding LoadData reads, so a save followed
                        // by a load restores the check state.
                        nodeVal.InnerText = this.chkbxPrintFootnotes.Checked ? "1" : "0";
                    }
                }
            }

            // Returns the same instance it was given, or null when given null.
            return ReportSource;
        }

        #endregion

        /// <summary>
        /// Clears the form and resets it to its default state.
        /// </summary>
        public override void Clear()
        {
            // IsLoadingData is not raised here, so clearing a non-empty box or a checked box fires
            // OnUpdate and sets IsDirty.
            this.txtAdjustPage_Size.Text = null;
            this.txtAdjustPage_X.Text = null;
            this.txtAdjustPage_Y.Text = null;
            this.txtTextReportedFor_NoPermitLimit.Text = null;
            this.txtTextReportedFor_PermitNotReq.Text = null;
            this.txtTextReportedFor_SampNotReq.Text = null;
            // Unchecked matches the state that LoadData gives for any value other than "1".
            this.chkbxPrintFootnotes.Checked = false;
        }

        //--------------------------------------
        // Added flag to prevent form dirty flag from being set when we are loading data into the form
        //--------------------------------------
        private void OnUpdate(object sender, EventArgs e)
        {
            // Shared handler for all seven controls. It only ever sets IsDirty to true and never
            // clears it.
            if (!IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Disposes the components of this form.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose that has one; base.Dispose
            // always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Methods Added By Windows Form Designer

        /// <summary>
        /// Builds the two group boxes and the checkbox. Layout is suspended on both groups and on
        /// the form while the controls are added, then resumed and performed in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralProperties = new System.Windows.Forms.Label();
            this.grpbxAdjustPage = new System.Windows.Forms.GroupBox();
            this.lblAdjustPage_Y = new System.Windows.Forms.Label();
            this.lblAdjustPage_X = new System.Windows.Forms.Label();
            this.txtAdjustPage_Y = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_X = new System.Windows.Forms.TextBox();
            this.txtAdjustPage_Size = new System.Windows.Forms.TextBox();
            this.lblAdjustPage_Size = new System.Windows.Forms.Label();
            this.grpbxTextReportedFor = new System.Windows.Forms.GroupBox();
            this.lblTextReportedFor_SummaryNotRequired = new System.Windows.Forms.Label();
            this.lblTextReportedFor_Limits = new System.Windows.Forms.Label();
            this.txtTextReportedFor_SampNotReq = new System.Windows.Forms.TextBox();
            this.txtTextReportedFor_PermitNotReq = new System.Windows.Forms.TextBox();
            this.lblTextReportedFor_Values = new System.Windows.Forms.Label();
            this.lblTextReportedFor_NoPermitLimit = new System.Windows.Forms.Label();
            this.txtTextReportedFor_NoPermitLimit = new System.Windows.Forms.TextBox();
            this.chkbxPrintFootnotes = new System.Windows.Forms.CheckBox();
            this.grpbxAdjustPage.SuspendLayout();
            this.grpbxTextReportedFor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneralProperties
            // 
            this.lblGeneralProperties.AutoSize = true;
            this.lblGeneralProperties.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralProperties.Name = "lblGeneralProperties";
            this.lblGeneralProperties.Size = new System.Drawing.Size(94, 13);
            this.lblGeneralProperties.TabIndex = 0;
            this.lblGeneralProperties.Text = "General Properties";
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
            this.grpbxAdjustPage.TabIndex = 1;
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
            // grpbxTextReportedFor
            // 
            this.grpbxTextReportedFor.Controls.Add(this.lblTextReportedFor_SummaryNotRequired);
            this.grpbxTextReportedFor.Controls.Add(this.lblTextReportedFor_Limits);
            this.grpbxTextReportedFor.Controls.Add(this.txtTextReportedFor_SampNotReq);
            this.grpbxTextReportedFor.Controls.Add(this.txtTextReportedFor_PermitNotReq);
            this.grpbxTextReportedFor.Controls.Add(this.lblTextReportedFor_Values);
            this.grpbxTextReportedFor.Controls.Add(this.lblTextReportedFor_NoPermitLimit);
            this.grpbxTextReportedFor.Controls.Add(this.txtTextReportedFor_NoPermitLimit);
            this.grpbxTextReportedFor.Location = new System.Drawing.Point(15, 151);
            this.grpbxTextReportedFor.Name = "grpbxTextReportedFor";
            this.grpbxTextReportedFor.Size = new System.Drawing.Size(180, 140);
            this.grpbxTextReportedFor.TabIndex = 2;
            this.grpbxTextReportedFor.TabStop = false;
            this.grpbxTextReportedFor.Text = "Text Reported For:";
            // 
            // lblTextReportedFor_SummaryNotRequired
            // 
            this.lblTextReportedFor_SummaryNotRequired.AutoSize = true;
            this.lblTextReportedFor_SummaryNotRequired.Location = new System.Drawing.Point(6, 69);
            this.lblTextReportedFor_SummaryNotRequired.Name = "lblTextReportedFor_SummaryNotRequired";
            this.lblTextReportedFor_SummaryNotRequired.Size = new System.Drawing.Size(119, 13);
            this.lblTextReportedFor_SummaryNotRequired.TabIndex = 6;
            this.lblTextReportedFor_SummaryNotRequired.Text = "Summary Not Required:";
            // 
            // lblTextReportedFor_Limits
            // 
            this.lblTextReportedFor_Limits.AutoSize = true;
            this.lblTextReportedFor_Limits.Location = new System.Drawing.Point(11, 113);
            this.lblTextReportedFor_Limits.Name = "lblTextReportedFor_Limits";
            this.lblTextReportedFor_Limits.Size = new System.Drawing.Size(36, 13);
            this.lblTextReportedFor_Limits.TabIndex = 5;
            this.lblTextReportedFor_Limits.Text = "Limits:";
            // 
            // txtTextReportedFor_SampNotReq
            // 
            this.txtTextReportedFor_SampNotReq.Location = new System.Drawing.Point(59, 110);
            this.txtTextReportedFor_SampNotReq.Name = "txtTextReportedFor_SampNotReq";
            this.txtTextReportedFor_SampNotReq.Size = new System.Drawing.Size(115, 20);
            this.txtTextReportedFor_SampNotReq.TabIndex = 4;
            // 
            // txtTextReportedFor_PermitNotReq
            // 
            this.txtTextReportedFor_PermitNotReq.Location = new System.Drawing.Point(59, 84);
            this.txtTextReportedFor_PermitNotReq.Name = "txtTextReportedFor_PermitNotReq";
            this.txtTextReportedFor_PermitNotReq.Size = new System.Drawing.Size(115, 20);
            this.txtTextReportedFor_PermitNotReq.TabIndex = 3;
            // 
            // lblTextReportedFor_Values
            // 
            this.lblTextReportedFor_Values.AutoSize = true;
            this.lblTextReportedFor_Values.Location = new System.Drawing.Point(11, 87);
            this.lblTextReportedFor_Values.Name = "lblTextReportedFor_Values";
            this.lblTextReportedFor_Values.Size = new System.Drawing.Size(42, 13);
            this.lblTextReportedFor_Values.TabIndex = 2;
            this.lblTextReportedFor_Values.Text = "Values:";
            // 
            // lblTextReportedFor_NoPermitLimit
            // 
            this.lblTextReportedFor_NoPermitLimit.AutoSize = true;
            this.lblTextReportedFor_NoPermitLimit.Location = new System.Drawing.Point(6, 25);
            this.lblTextReportedFor_NoPermitLimit.Name = "lblTextReportedFor_NoPermitLimit";
            this.lblTextReportedFor_NoPermitLimit.Size = new System.Drawing.Size(80, 13);
            this.lblTextReportedFor_NoPermitLimit.TabIndex = 1;
            this.lblTextReportedFor_NoPermitLimit.Text = "No Permit Limit:";
            // 
            // txtTextReportedFor_NoPermitLimit
            // 
            this.txtTextReportedFor_NoPermitLimit.Location = new System.Drawing.Point(59, 41);
            this.txtTextReportedFor_NoPermitLimit.Name = "txtTextReportedFor_NoPermitLimit";
            this.txtTextReportedFor_NoPermitLimit.Size = new System.Drawing.Size(115, 20);
            this.txtTextReportedFor_NoPermitLimit.TabIndex = 0;
            // 
            // chkbxPrintFootnotes
            // 
            this.chkbxPrintFootnotes.AutoSize = true;
            this.chkbxPrintFootnotes.Location = new System.Drawing.Point(220, 40);
            this.chkbxPrintFootnotes.Name = "chkbxPrintFootnotes";
            this.chkbxPrintFootnotes.Size = new System.Drawing.Size(125, 17);
            this.chkbxPrintFootnotes.TabIndex = 3;
            this.chkbxPrintFootnotes.Text = "Print Footnotes Page";
            this.chkbxPrintFootnotes.UseVisualStyleBackColor = true;
            // 
            // frmGeneralProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.chkbxPrintFootnotes);
            this.Controls.Add(this.grpbxTextReportedFor);
            this.Controls.Add(this.grpbxAdjustPage);
            this.Controls.Add(this.lblGeneralProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralProperties";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "General Properties";
            this.grpbxAdjustPage.ResumeLayout(false);
            this.grpbxAdjustPage.PerformLayout();
            this.grpbxTextReportedFor.ResumeLayout(false);
            this.grpbxTextReportedFor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
