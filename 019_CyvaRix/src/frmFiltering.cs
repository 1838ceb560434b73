/*
 * Edits the Filtering section of an XML report definition through two typed text boxes and four
 * read-only FLP boxes. LoadData copies the CyvaRix/Data/Filtering children into the controls and
 * the four FLP fields. UpdateData writes them back into the same document. The FLP fields, not the
 * box text, hold what is saved; each box only shows its FLP's ToString. Each FLP changes through
 * its box's button, which calls GetFLP. Every input's TextChanged goes to OnUpdate, which marks
 * the form dirty except while LoadData has IsLoadingData set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZendeLia;
using System.Xml;

namespace CyvaRix
{
	/// <summary>
	/// Settings panel for the filtering section of the report. It keeps the two typed values
	/// (filter count and total filter area) and four FLP data sources in the report definition
	/// under CyvaRix/Data/Filtering.
	/// </summary>
	public class frmFiltering : ZendeLia.baseReportDialog
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblColumn1;
        private ZendeLia.ZendeLiaTextBox atbFLPOperateHrs;
        private System.Windows.Forms.Label lblFLPOperateHrs;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox groupBoxPlantFlow;
        private System.Windows.Forms.Label lblFLPFilterGals;
        private ZendeLia.ZendeLiaTextBox atbFLPFilterGals;
        /// <summary>
        /// Starts as a default FLP, so UpdateData has a value to write even if LoadData never found
        /// the Filtering node; replaced by LoadData, the button handler or Clear.
        /// </summary>
        private FLP _FLPOperateHrs = new FLP();
        private FLP _FLPFilterGals = new FLP();
        private System.Windows.Forms.TextBox txtNumFilters;
        private System.Windows.Forms.Label lblNumFilters;
        private System.Windows.Forms.TextBox txtFilterArea;
        private System.Windows.Forms.Label lblFilterArea;
        private System.Windows.Forms.GroupBox groupBoxFilterBackwash;
        private System.Windows.Forms.Label lblFLPWashGals;
        private ZendeLia.ZendeLiaTextBox atbFLPWashGals;
        private System.Windows.Forms.Label lblFLPNumFilters;
        private ZendeLia.ZendeLiaTextBox atbFLPNumFilters;
        private FLP _FLPNumFilters = new FLP();
        private FLP _FLPWashGals = new FLP();

        public frmFiltering()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // All six inputs share OnUpdate. The four FLP boxes are read-only, so their text
            // changes only through LoadData, Clear or a button handler, and each of those also
            // raises TextChanged.
            this.txtNumFilters.TextChanged += new EventHandler(OnUpdate);
            this.txtFilterArea.TextChanged += new EventHandler(OnUpdate);
            this.atbFLPOperateHrs.TextChanged += new EventHandler(OnUpdate);
            this.atbFLPFilterGals.TextChanged +=new EventHandler(OnUpdate);
            this.atbFLPNumFilters.TextChanged += new EventHandler(OnUpdate);
            this.atbFLPWashGals.TextChanged+=new EventHandler(OnUpdate);

		}

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // With a null document nothing is read and the controls keep their current values.
            if (ReportSource != null)
            {
                // Suppresses OnUpdate so that filling the boxes below does not set IsDirty; the
                // flag is cleared only at the end of this branch.
                base.IsLoadingData = true;

                XmlNode xNode = null;
                xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Filtering");
                // If the Filtering node is absent, the controls and FLP fields keep whatever they
                // held before.
                if (xNode != null)
                {
                    this.txtNumFilters.Text = xNode.SelectNodeTextOrReportError("NumFilters");
                    this.txtFilterArea.Text = xNode.SelectNodeTextOrReportError("FilterArea");

                    // Each FLP is built from three sibling elements: a prefix plus FacName,
                    // LocName and ParName. UpdateData uses the same element names, so renaming one
                    // side requires renaming the other.
                    this._FLPOperateHrs = new FLP(xNode.SelectNodeTextOrReportError("OperateHrsFacName"),
                        xNode.SelectNodeTextOrReportError("OperateHrsLocName"), xNode.SelectNodeTextOrReportError("OperateHrsParName"));
                    this.atbFLPOperateHrs.Text = this._FLPOperateHrs.ToString();

                    this._FLPFilterGals = new FLP(xNode.SelectNodeTextOrReportError("FilterGalsFacName"),
                        xNode.SelectNodeTextOrReportError("FilterGalsLocName"), xNode.SelectNodeTextOrReportError("FilterGalsParName"));
                    this.atbFLPFilterGals.Text = this._FLPFilterGals.ToString();

                    this._FLPNumFilters = new FLP(xNode.SelectNodeTextOrReportError("NumFiltersFacName"),
                        xNode.SelectNodeTextOrReportError("NumFiltersLocName"), xNode.SelectNodeTextOrReportError("NumFiltersParName"));
                    this.atbFLPNumFilters.Text = this._FLPNumFilters.ToString();

                    this._FLPWashGals = new FLP(xNode.SelectNodeTextOrReportError("WashGalsFacName"),
                        xNode.SelectNodeTextOrReportError("WashGalsLocName"), xNode.SelectNodeTextOrReportError("WashGalsParName"));
                    this.atbFLPWashGals.Text = this._FLPWashGals.ToString();
                }

                base.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // Only existing elements are overwritten; no element is ever created, and the same
            // document instance is returned, changed in place, or unchanged when null.
            if (ReportSource != null)
            {
                XmlNode xNode = null;
                xNode = ReportSource.SelectSingleNode("CyvaRix/Data/Filtering");
                if (xNode != null)
                {
                    XmlNode yNode = null;
                    yNode = xNode.SelectSingleNode("NumFilters");
                    // A missing NumFilters element means the typed value is silently not saved;
                    // the same holds for FilterArea.
                    if (yNode != null)
                    {
                        // The text is stored exactly as typed, limited only by the box's MaxLength
                        // of 5.
                        yNode.InnerText = this.txtNumFilters.Text;
                    }
                    yNode = xNode.SelectSingleNode("FilterArea");
                    if (yNode != null)
                    {
                        yNode.InnerText = this.txtFilterArea.Text;
                    }

                    XmlNode zNode = null;
                    zNode = xNode.SelectSingleNode("OperateHrsFacName");
                    XmlNode zNode1 = null;
                    zNode1 = xNode.SelectSingleNode("OperateHrsLocName");
                    XmlNode zNode2 = null;
                    zNode2 = xNode.SelectSingleNode("OperateHrsParName");
                    // All three elements must exist or none of them is written, so a stored triple
                    // is never partly updated from the current FLP.
                    if ((zNode != null) && (zNode1 != null) && (zNode2 != null))
                    {
                        // Values come from the FLP field rather than the box text, which is
                        // display only.
                        zNode.InnerText = this._FLPOperateHrs.FacName;
                        zNode1.InnerText = this._FLPOperateHrs.LocName;
                        zNode2.InnerText = this._FLPOperateHrs.ParName;
                    }
                    zNode = xNode.SelectSingleNode("FilterGalsFacName");
                    zNode1 = xNode.SelectSingleNode("FilterGalsLocName");
                    zNode2 = xNode.SelectSingleNode("FilterGalsParName");
                    if ((zNode != null) && (zNode1 != null) && (zNode2 != null))
                    {
                        zNode.InnerText = this._FLPFilterGals.FacName;
                        zNode1.InnerText = this._FLPFilterGals.LocName;
                        zNode2.InnerText = this._FLPFilterGals.ParName;
                    }
                    zNode = xNode.SelectSingleNode("NumFiltersFacName");
                    zNode1 = xNode.SelectSingleNode("NumFiltersLocName");
                    zNode2 = xNode.SelectSingleNode("NumFiltersParName");
                    if ((zNode != null) && (zNode1 != null) && (zNode2 != null))
                    {
                        zNode.InnerText = this._FLPNumFilters.FacName;
                        zNode1.InnerText = this._FLPNumFilters.LocName;
                        zNode2.InnerText = this._FLPNumFilters.ParName;
                    }
                    zNode = xNode.SelectSingleNode("WashGalsFacName");
                    zNode1 = xNode.SelectSingleNode("WashGalsLocName");
                    zNode2 = xNode.SelectSingleNode("WashGalsParName");
                    if ((zNode != null) && (zNode1 != null) && (zNode2 != null))
                    {
                        zNode.InnerText = this._FLPWashGals.FacName;
                        zNode1.InnerText = this._FLPWashGals.LocName;
                        zNode2.InnerText = this._FLPWashGals.ParName;
                    }

                }
            }
            return ReportSource;
        }

        /// <summary>
        /// Replaces the FLP fields first, so a later UpdateData writes default FLP values. Setting
        /// a non-empty box to null raises TextChanged, and with IsLoadingData false this marks the
        /// form dirty. Boxes that were already empty raise no event.
        /// </summary>
        public override void Clear()
        {
            _FLPOperateHrs = new FLP();
            _FLPFilterGals = new FLP();
            _FLPNumFilters = new FLP();
            _FLPWashGals = new FLP();
            this.txtNumFilters.Text = null;
            this.txtFilterArea.Text = null;
            this.atbFLPOperateHrs.Text = null;
            this.atbFLPFilterGals.Text = null;
            this.atbFLPNumFilters.Text = null;
            this.atbFLPWashGals.Text = null;
        }
        /// <summary>
        /// A null result from GetFLP means nothing was chosen; the current FLP and box text are
        /// left unchanged. A new choice sets the box text, which raises TextChanged and marks the
        /// form dirty.
        /// </summary>
        private void atbFLPOperateHrs_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP _flp = GetFLP();
            if (_flp != null)
            {
                _FLPOperateHrs = _flp;
                atbFLPOperateHrs.Text = _FLPOperateHrs.ToString();
            }
        }
        private void atbFLPFilterGals_OnButtonClick(object sender, System.EventArgs e)
        {
            FLP _flp = GetFLP();
            if (_flp != null)
            {
                _FLPFilterGals = _flp;
                atbFLPFilterGals.Text = _FLPFilterGals.ToString();
            }
        }
        private void atbFLPNumFilters_OnButtonClick(object sender, EventArgs e)
        {
            FLP _flp = GetFLP();
            if (_flp != null)
            {
                _FLPNumFilters = _flp;
                atbFLPNumFilters.Text = _FLPNumFilters.ToString();
            }
        }

        private void atbFLPWashGals_OnButtonClick(object sender, EventArgs e)
        {
            FLP _flp = GetFLP();
            if (_flp != null)
            {
                _FLPWashGals = _flp;
                atbFLPWashGals.Text = _FLPWashGals.ToString();
            }
        }
        /// <summary>
        /// Empties every field through Clear; the document itself is not touched until UpdateData
        /// runs.
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            Clear();
        }
        /// <summary>
        /// Only ever sets IsDirty to true; nothing in this form clears it.
        /// </summary>
        private void OnUpdate(Object sender, System.EventArgs e)
        {
            if (!(IsLoadingData))
            {
                this.IsDirty = true;
            }  
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when disposing is true, meaning the call came
            // from Dispose rather than a finalizer.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout. Filter count and surface area sit directly on the form. The
        /// operation-time and filtered-water FLPs sit in the Plant Flow group, and the
        /// washed-filter-count and wash-water FLPs sit in the Filter Backwash group. Each FLP box
        /// is read-only and wired to its own OnButtonClick handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.atbFLPOperateHrs = new ZendeLia.ZendeLiaTextBox();
            this.lblFLPOperateHrs = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBoxPlantFlow = new System.Windows.Forms.GroupBox();
            this.lblFLPFilterGals = new System.Windows.Forms.Label();
            this.atbFLPFilterGals = new ZendeLia.ZendeLiaTextBox();
            this.txtNumFilters = new System.Windows.Forms.TextBox();
            this.lblNumFilters = new System.Windows.Forms.Label();
            this.txtFilterArea = new System.Windows.Forms.TextBox();
            this.lblFilterArea = new System.Windows.Forms.Label();
            this.groupBoxFilterBackwash = new System.Windows.Forms.GroupBox();
            this.lblFLPWashGals = new System.Windows.Forms.Label();
            this.atbFLPWashGals = new ZendeLia.ZendeLiaTextBox();
            this.lblFLPNumFilters = new System.Windows.Forms.Label();
            this.atbFLPNumFilters = new ZendeLia.ZendeLiaTextBox();
            this.groupBoxPlantFlow.SuspendLayout();
            this.groupBoxFilterBackwash.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(12, 9);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(43, 13);
            this.lblColumn1.TabIndex = 0;
            this.lblColumn1.Text = "Filtering";
            // 
            // atbFLPOperateHrs
            // 
            this.atbFLPOperateHrs.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Normal;
            this.atbFLPOperateHrs.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPOperateHrs.Location = new System.Drawing.Point(14, 43);
            this.atbFLPOperateHrs.Name = "atbFLPOperateHrs";
            this.atbFLPOperateHrs.ReadOnly = true;
            this.atbFLPOperateHrs.Size = new System.Drawing.Size(320, 20);
            this.atbFLPOperateHrs.TabIndex = 1;
            this.atbFLPOperateHrs.OnButtonClick += new System.EventHandler(this.atbFLPOperateHrs_OnButtonClick);
            // 
            // lblFLPOperateHrs
            // 
            this.lblFLPOperateHrs.AutoSize = true;
            this.lblFLPOperateHrs.Location = new System.Drawing.Point(6, 27);
            this.lblFLPOperateHrs.Name = "lblFLPOperateHrs";
            this.lblFLPOperateHrs.Size = new System.Drawing.Size(169, 13);
            this.lblFLPOperateHrs.TabIndex = 1;
            this.lblFLPOperateHrs.Text = "F:L:P Plant Operation Time (HRS):";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 99;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBoxPlantFlow
            // 
            this.groupBoxPlantFlow.Controls.Add(this.lblFLPFilterGals);
            this.groupBoxPlantFlow.Controls.Add(this.atbFLPFilterGals);
            this.groupBoxPlantFlow.Controls.Add(this.lblFLPOperateHrs);
            this.groupBoxPlantFlow.Controls.Add(this.atbFLPOperateHrs);
            this.groupBoxPlantFlow.Location = new System.Drawing.Point(12, 180);
            this.groupBoxPlantFlow.Name = "groupBoxPlantFlow";
            this.groupBoxPlantFlow.Size = new System.Drawing.Size(348, 130);
            this.groupBoxPlantFlow.TabIndex = 3;
            this.groupBoxPlantFlow.TabStop = false;
            this.groupBoxPlantFlow.Text = "Plant Flow";
            // 
            // lblFLPFilterGals
            // 
            this.lblFLPFilterGals.AutoSize = true;
            this.lblFLPFilterGals.Location = new System.Drawing.Point(6, 76);
            this.lblFLPFilterGals.Name = "lblFLPFilterGals";
            this.lblFLPFilterGals.Size = new System.Drawing.Size(141, 13);
            this.lblFLPFilterGals.TabIndex = 2;
            this.lblFLPFilterGals.Text = "F:L:P Filtered Water (GALS):";
            // 
            // atbFLPFilterGals
            // 
            this.atbFLPFilterGals.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Normal;
            this.atbFLPFilterGals.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPFilterGals.Location = new System.Drawing.Point(14, 92);
            this.atbFLPFilterGals.Name = "atbFLPFilterGals";
            this.atbFLPFilterGals.ReadOnly = true;
            this.atbFLPFilterGals.Size = new System.Drawing.Size(320, 20);
            this.atbFLPFilterGals.TabIndex = 2;
            this.atbFLPFilterGals.OnButtonClick += new System.EventHandler(this.atbFLPFilterGals_OnButtonClick);
            // 
            // txtNumFilters
            // 
            this.txtNumFilters.Location = new System.Drawing.Point(26, 75);
            this.txtNumFilters.MaxLength = 5;
            this.txtNumFilters.Name = "txtNumFilters";
            this.txtNumFilters.Size = new System.Drawing.Size(65, 20);
            this.txtNumFilters.TabIndex = 1;
            // 
            // lblNumFilters
            // 
            this.lblNumFilters.AutoSize = true;
            this.lblNumFilters.Location = new System.Drawing.Point(18, 59);
            this.lblNumFilters.Name = "lblNumFilters";
            this.lblNumFilters.Size = new System.Drawing.Size(117, 13);
            this.lblNumFilters.TabIndex = 1;
            this.lblNumFilters.Text = "Number of Filters Used:";
            // 
            // txtFilterArea
            // 
            this.txtFilterArea.Location = new System.Drawing.Point(26, 124);
            this.txtFilterArea.MaxLength = 10;
            this.txtFilterArea.Name = "txtFilterArea";
            this.txtFilterArea.Size = new System.Drawing.Size(100, 20);
            this.txtFilterArea.TabIndex = 2;
            // 
            // lblFilterArea
            // 
            this.lblFilterArea.AutoSize = true;
            this.lblFilterArea.Location = new System.Drawing.Point(18, 108);
            this.lblFilterArea.Name = "lblFilterArea";
            this.lblFilterArea.Size = new System.Drawing.Size(124, 13);
            this.lblFilterArea.TabIndex = 2;
            this.lblFilterArea.Text = "Total Filter Surface Area:";
            // 
            // groupBoxFilterBackwash
            // 
            this.groupBoxFilterBackwash.Controls.Add(this.lblFLPWashGals);
            this.groupBoxFilterBackwash.Controls.Add(this.atbFLPWashGals);
            this.groupBoxFilterBackwash.Controls.Add(this.lblFLPNumFilters);
            this.groupBoxFilterBackwash.Controls.Add(this.atbFLPNumFilters);
            this.groupBoxFilterBackwash.Location = new System.Drawing.Point(12, 336);
            this.groupBoxFilterBackwash.Name = "groupBoxFilterBackwash";
            this.groupBoxFilterBackwash.Size = new System.Drawing.Size(348, 130);
            this.groupBoxFilterBackwash.TabIndex = 4;
            this.groupBoxFilterBackwash.TabStop = false;
            this.groupBoxFilterBackwash.Text = "Filter Backwash";
            // 
            // lblFLPWashGals
            // 
            this.lblFLPWashGals.AutoSize = true;
            this.lblFLPWashGals.Location = new System.Drawing.Point(6, 76);
            this.lblFLPWashGals.Name = "lblFLPWashGals";
            this.lblFLPWashGals.Size = new System.Drawing.Size(135, 13);
            this.lblFLPWashGals.TabIndex = 2;
            this.lblFLPWashGals.Text = "F:L:P Wash Water (GALS):";
            // 
            // atbFLPWashGals
            // 
            this.atbFLPWashGals.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Normal;
            this.atbFLPWashGals.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPWashGals.Location = new System.Drawing.Point(14, 92);
            this.atbFLPWashGals.Name = "atbFLPWashGals";
            this.atbFLPWashGals.ReadOnly = true;
            this.atbFLPWashGals.Size = new System.Drawing.Size(320, 20);
            this.atbFLPWashGals.TabIndex = 2;
            this.atbFLPWashGals.OnButtonClick += new System.EventHandler(this.atbFLPWashGals_OnButtonClick);
            // 
            // lblFLPNumFilters
            // 
            this.lblFLPNumFilters.AutoSize = true;
            this.lblFLPNumFilters.Location = new System.Drawing.Point(6, 27);
            this.lblFLPNumFilters.Name = "lblFLPNumFilters";
            this.lblFLPNumFilters.Size = new System.Drawing.Size(160, 13);
            this.lblFLPNumFilters.TabIndex = 1;
            this.lblFLPNumFilters.Text = "F:L:P Number of Filters Washed:";
            // 
            // atbFLPNumFilters
            // 
            this.atbFLPNumFilters.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Normal;
            this.atbFLPNumFilters.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFLPNumFilters.Location = new System.Drawing.Point(14, 43);
            this.atbFLPNumFilters.Name = "atbFLPNumFilters";
            this.atbFLPNumFilters.ReadOnly = true;
            this.atbFLPNumFilters.Size = new System.Drawing.Size(320, 20);
            this.atbFLPNumFilters.TabIndex = 1;
            this.atbFLPNumFilters.OnButtonClick += new System.EventHandler(this.atbFLPNumFilters_OnButtonClick);
            // 
            // frmFiltering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxFilterBackwash);
            this.Controls.Add(this.txtFilterArea);
            this.Controls.Add(this.lblFilterArea);
            this.Controls.Add(this.txtNumFilters);
            this.Controls.Add(this.lblNumFilters);
            this.Controls.Add(this.groupBoxPlantFlow);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblColumn1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFiltering";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral1";
            this.groupBoxPlantFlow.ResumeLayout(false);
            this.groupBoxPlantFlow.PerformLayout();
            this.groupBoxFilterBackwash.ResumeLayout(false);
            this.groupBoxFilterBackwash.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
