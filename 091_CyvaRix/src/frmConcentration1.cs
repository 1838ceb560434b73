/*
 * Shows and edits the Concentration1 settings of one numbered Section in the report XML. LoadData
 * fills the controls from Section[ItemID + 1] and sets IsLoadingData while it does so, which stops
 * the shared OnUpdate handler from marking the form dirty. UpdateData writes the control values
 * back, but only into elements that already exist under that section's Concentration1 node. The
 * constructor fills the combo lists before it attaches any change handler. The flp field keeps the
 * facility, location and parameter names from the last load, and the formula picker uses the
 * facility name to scope its lookup.
 */
namespace CyvaRix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZendeLia;
    using System.Xml;

    /// <summary>
    /// Manage DMR for Concentration 1 section of report.
    /// </summary>
    public class frmConcentration1 : baseReportDialog
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Replaced only when a matching section is found, so after a failed lookup it keeps the
        /// names from the previous load.
        /// </summary>
        private FLP flp = new FLP();

        private Label lblConcentration;
        private TextBox txtLocationParameter;
        private GroupBox grpbxCalculation;
        private GroupBox grpbxPermit;
        private ComboBox cmbPermitText;
        private TextBox txtPermit;
        private GroupBox grpbxAlternateText;
        private Label lblLessThanText;
        private TextBox txtLessThanText;
        private TextBox txtLessThan;
        private Label lblLessThan;
        private TextBox txtNoData;
        private Label lblNoDataText;
        private Label lblNoData;
        private Label lblSampleNODICode;
        private ComboBox cmbSampleNODI;
        private Button btnFormula;
        private ComboBox cmbFormula;
        private Label label1;
        private Label lblNonNumericCode;
        private ComboBox cmbNonNumericCode;
        private NumericUpDown nupdnDecimal;

        /// <summary>
        /// Indicates whether this view is an anchor for sorting.
        /// </summary>
        public override bool IsListAnchor
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public frmConcentration1()
        {
            // The combo lists can only be filled once the designer has created the controls.
            this.InitializeComponent();

            this.LoadFormulaCombo();
            this.LoadPermitTextCombo();
            this.LoadNonNumericCodeCombo();
            this.LoadSampleNODICombo();

            // The formula combo is editable, so the form listens both for a pick from the list and
            // for typed text.
            this.cmbFormula.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
            this.cmbFormula.TextChanged += new System.EventHandler(this.OnUpdate);

            this.nupdnDecimal.ValueChanged += new System.EventHandler(this.OnUpdate);

            this.txtPermit.TextChanged += new System.EventHandler(this.OnUpdate);

            this.cmbPermitText.TextChanged += new System.EventHandler(this.OnUpdate);

            this.txtNoData.TextChanged += new System.EventHandler(this.OnUpdate);

            this.txtLessThan.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtLessThanText.TextChanged += new System.EventHandler(this.OnUpdate);
           
            this.cmbNonNumericCode.TextChanged += new System.EventHandler(this.OnUpdate);

            // This combo is a DropDownList, so TextChanged also fires when the selection is set in
            // code; the IsLoadingData guard in OnUpdate keeps loads from marking the form dirty.
            this.cmbSampleNODI.SelectionChangeCommitted += new System.EventHandler(this.OnUpdate);
            this.cmbSampleNODI.TextChanged += new System.EventHandler(this.OnUpdate);

            
        }

        /// <summary>
        /// Load data from Xml data templates into this view.
        /// </summary>
        /// <param name="ReportSource">XmlDocument that stores all data</param>
        /// <param name="ItemID">Zero-based section number to put data into</param>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // This runs before the null-document check. A negative ItemID therefore disables every
            // control even when nothing is loaded. The enabled state of cmbSampleNODI is decided
            // again further down.
            foreach (Control ctrl in this.Controls)
            {
                ctrl.Enabled = ItemID >= 0;
            }

            if (ReportSource != null &&
                ItemID >= 0)
            {
                this.IsLoadingData = true;

                // The row number is one-based for display, so an ItemID of 0 shows as "Row 1".
                this.lblConcentration.Text = string.Format("Concentration 1, Row {0}", ItemID + 1);

                bool readOnlyNODICode = false;

                String parameterNODICode = null;

                XmlNode node = null;

                // XPath positions start at 1, so an ItemID of 2 selects Section[3].
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
                if (node != null)
                {
                    // Location and Parameter
                    parameterNODICode = node.SelectNodeTextOrReportError("ParameterNODICode");
                    // Any non-empty ParameterNODICode on the section locks the sample code, so it
                    // cannot be changed here.
                    if (!String.IsNullOrEmpty(parameterNODICode))
                    {
                        readOnlyNODICode = true;
                    }

                    // The read-only box shows the combined facility, location and parameter names
                    // through FLP.ToString.
                    this.flp = new FLP(node.SelectNodeTextOrReportError("FacName"),
                                       node.SelectNodeTextOrReportError("LocName"),
                                       node.SelectNodeTextOrReportError("ParName"));
                    this.txtLocationParameter.Text = this.flp.ToString();

                    // Concentration 1
                    node = node.SelectSingleNode("Concentration1");
                    if (node != null)
                    {
                        this.cmbFormula.Text = node.SelectNodeTextOrReportError("Formula");

                        string temp = node.SelectNodeTextOrReportError("Decimal");
                        int decimals;
                        // Text that is missing or not a whole number shows as 0 decimals. A number
                        // outside the control's 0 to 10 range is held to that range.
                        if (int.TryParse(temp, out decimals))
                        {
                            // For example, "15" becomes 10 and "-3" becomes 0.
                            this.nupdnDecimal.Value = Math.Max(this.nupdnDecimal.Minimum, Math.Min(this.nupdnDecimal.Maximum, decimals));
                        }
                        else
                        {
                            this.nupdnDecimal.Value = 0;
                        }

                        this.txtPermit.Text = node.SelectNodeTextOrReportError("Permit");

                        temp = node.SelectNodeTextOrReportError("PermitText");
                        // Stored text that exactly matches a list entry is selected. Any other
                        // text is kept as typed, so values outside the list are not lost.
                        if (this.cmbPermitText.Items.Contains(temp))
                        {
                            this.cmbPermitText.SelectedItem = temp;
                        }
                        else
                        {
                            this.cmbPermitText.Text = temp;
                        }

                        this.txtNoData.Text = node.SelectNodeTextOrReportError("NoDataText");

                        this.txtLessThan.Text = node.SelectNodeTextOrReportError("LessThan");
                        this.txtLessThanText.Text = node.SelectNodeTextOrReportError("LessThanText");


                        temp = node.SelectNodeTextOrReportError("NonNumericCode");
                        if (this.cmbNonNumericCode.Items.Contains(temp))
                        {
                            this.cmbNonNumericCode.SelectedItem = temp;
                        }
                        else
                        {
                            this.cmbNonNumericCode.Text = temp;
                        }

                        // The combo is cleared first so that a code with no match leaves nothing
                        // selected.
                        temp = node.SelectNodeTextOrReportError("SampleNODICode");
                        this.cmbSampleNODI.SelectedItem = null;
                        foreach (string str in this.cmbSampleNODI.Items)
                        {
                            // Only the start of each entry is compared, because UpdateData stores
                            // just the first character of the chosen entry. The first entry that
                            // begins with that character wins.
                            if ((str as string).StartsWith(temp))
                            {
                                this.cmbSampleNODI.SelectedItem = str;
                                break;
                            }
                        }
                    }
                }


                // Reporting
                node = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
                // A FormNODICode at report level locks the sample code too. Either source is
                // enough to lock it.
                if (node != null)
                {
                    String formNODICode = node.SelectNodeTextOrReportError("FormNODICode");
                    if (!String.IsNullOrEmpty(formNODICode))
                    {
                        readOnlyNODICode = true;
                    }
                }

                // Both branches are needed, because the loop at the top has already enabled this
                // combo, and a section that was locked before must be unlocked when no code
                // applies now.
                if (readOnlyNODICode)
                {
                    this.cmbSampleNODI.Enabled = false;
                }
                else
                {
                    this.cmbSampleNODI.Enabled = true;
                }

                // Cleared only inside this branch, which is the only place it was set.
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Retrieve updated data from this view, put back into XML data templates
        /// </summary>
        /// <param name="ReportSource">XmlDocument containing data</param>
        /// <param name="ItemID">Zero-based section number</param>
        /// <returns></returns>
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null &&
                ItemID >= 0)
            {
                // If the section or its Concentration1 child is missing, nothing is written and
                // the document comes back unchanged.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Concentration1");
                if (node != null)
                {
                    // Formula
                    var tempNode = node.SelectSingleNode("Formula");
                    // Each field is written only when its element already exists. Missing elements
                    // are skipped, not created.
                    if (tempNode != null)
                    {
                        tempNode.InnerText = this.cmbFormula.Text;
                    }

                    // Decimal
                    tempNode = node.SelectSingleNode("Decimal");
                    if (tempNode != null)
                    {
                        // The control holds whole numbers only, so this writes plain digits such
                        // as "3".
                        tempNode.InnerText = this.nupdnDecimal.Value.ToString();
                    }

                    // Permit
                    tempNode = node.SelectSingleNode("Permit");
                    if (tempNode != null)
                    {
                        tempNode.InnerText = this.txtPermit.Text;
                    }

                    // Permit Text
                    tempNode = node.SelectSingleNode("PermitText");
                    if (tempNode != null)
                    {
                        // Text is used here rather than the selected item, so free-typed permit
                        // text is saved as well.
                        tempNode.InnerText = this.cmbPermitText.Text;
                    }

                    // No Data
                    tempNode = node.SelectSingleNode("NoDataText");
                    if (tempNode != null)
                    {
                        tempNode.InnerText = this.txtNoData.Text;
                    }

                    // "Less Than"
                    tempNode = node.SelectSingleNode("LessThan");
                    if (tempNode != null)
                    {
                        tempNode.InnerText = this.txtLessThan.Text;
                    }

                    // "Less Than" Text
                    tempNode = node.SelectSingleNode("LessThanText");
                    if (tempNode != null)
                    {
                        tempNode.InnerText = this.txtLessThanText.Text;
                    }


                    // Non-numeric Code
                    tempNode = node.SelectSingleNode("NonNumericCode");
                    if (tempNode != null)
                    {
                        tempNode.InnerText = this.cmbNonNumericCode.Text;
                    }


                    // Sample NODI Code
                    tempNode = node.SelectSingleNode("SampleNODICode");
                    if (tempNode != null)
                    {
                        // Index 0 is saved as null. Any other choice is reduced to its first
                        // character, which LoadData then matches by prefix.
                        tempNode.InnerText = this.cmbSampleNODI.SelectedIndex > 0 ? this.cmbSampleNODI.Text.Substring(0, 1) : null;
                    }
                }
            }

            // The same document instance that was passed in, edited in place.
            return ReportSource;
        }


        /// <summary>
        /// Clear all data on this view
        /// </summary>
        public override void Clear()
        {
            // The location and parameter box and the row label are left as they are. These
            // assignments raise the change handlers, so unless IsLoadingData is set they can mark
            // the form dirty.
            this.cmbFormula.Text = null;
            this.nupdnDecimal.Value = decimal.Zero;
            this.txtPermit.Text = null;
            this.cmbPermitText.Text = null;
            this.txtNoData.Text = null;

            this.txtLessThan.Text = null;
            this.txtLessThanText.Text = null;
           
            this.cmbNonNumericCode.Text = null;
            // This needs at least one entry in the list, which LoadSampleNODICombo provides in the
            // constructor.
            this.cmbSampleNODI.SelectedIndex = 0;
        }

 
        private void btnFormula_Click(object sender, EventArgs e)
        {
            // The formula lookup is limited to the facility from the last loaded section.
            var formulaData = new dataFormula(this.flp.FacName);
            var item = formulaData.GetSelectedItem(this);
            // A null item means no formula was chosen, and the current text is kept.
            if (item != null)
            {
                // Setting the text raises TextChanged, which marks the form dirty. A FormulaName
                // that is not a string gives null and clears the box.
                this.cmbFormula.Text = item["FormulaName"] as string;
            }
        }


        /// <summary>
        /// Each Load*Combo method clears its list before adding items, so calling it again does not
        /// duplicate entries.
        /// </summary>
        private void LoadFormulaCombo()
        {
            this.cmbFormula.Items.Clear();
            this.cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
        }

        private void LoadPermitTextCombo()
        {
            this.cmbPermitText.Items.Clear();
            this.cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
        }

        private void LoadNonNumericCodeCombo()
        {
            this.cmbNonNumericCode.Items.Clear();
            // The non-numeric codes come from the rptGeorgiaDMR report class. The other lists come
            // from ReportingFormula.
            this.cmbNonNumericCode.Items.AddRange(rptGeorgiaDMR.NonNumericCodes);
        }

        private void LoadSampleNODICombo()
        {
            this.cmbSampleNODI.Items.Clear();
            this.cmbSampleNODI.Items.AddRange(ReportingFormula.ReportNetDMRNODICodes);
        }


        /// <summary>
        /// Every editable control shares this handler, so any user change sets IsDirty.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            // Set Form dirty (to save data) after updates by user.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not when
            // running from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblConcentration = new System.Windows.Forms.Label();
            this.txtLocationParameter = new System.Windows.Forms.TextBox();
            this.grpbxCalculation = new System.Windows.Forms.GroupBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.grpbxPermit = new System.Windows.Forms.GroupBox();
            this.cmbPermitText = new System.Windows.Forms.ComboBox();
            this.txtPermit = new System.Windows.Forms.TextBox();
            this.grpbxAlternateText = new System.Windows.Forms.GroupBox();
            this.lblNonNumericCode = new System.Windows.Forms.Label();
            this.cmbNonNumericCode = new System.Windows.Forms.ComboBox();
            this.lblLessThanText = new System.Windows.Forms.Label();
            this.txtLessThanText = new System.Windows.Forms.TextBox();
            this.txtLessThan = new System.Windows.Forms.TextBox();
            this.lblLessThan = new System.Windows.Forms.Label();
            this.txtNoData = new System.Windows.Forms.TextBox();
            this.lblNoDataText = new System.Windows.Forms.Label();
            this.lblNoData = new System.Windows.Forms.Label();
            this.lblSampleNODICode = new System.Windows.Forms.Label();
            this.cmbSampleNODI = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.grpbxCalculation.SuspendLayout();
            this.grpbxPermit.SuspendLayout();
            this.grpbxAlternateText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConcentration
            // 
            this.lblConcentration.AutoSize = true;
            this.lblConcentration.Location = new System.Drawing.Point(12, 9);
            this.lblConcentration.Name = "lblConcentration";
            this.lblConcentration.Size = new System.Drawing.Size(73, 13);
            this.lblConcentration.TabIndex = 0;
            this.lblConcentration.Text = "Concentration";
            // 
            // txtLocationParameter
            // 
            this.txtLocationParameter.Location = new System.Drawing.Point(15, 45);
            this.txtLocationParameter.Name = "txtLocationParameter";
            this.txtLocationParameter.ReadOnly = true;
            this.txtLocationParameter.Size = new System.Drawing.Size(345, 20);
            this.txtLocationParameter.TabIndex = 0;
            this.txtLocationParameter.TabStop = false;
            // 
            // grpbxCalculation
            // 
            this.grpbxCalculation.Controls.Add(this.btnFormula);
            this.grpbxCalculation.Controls.Add(this.cmbFormula);
            this.grpbxCalculation.Location = new System.Drawing.Point(15, 75);
            this.grpbxCalculation.Name = "grpbxCalculation";
            this.grpbxCalculation.Size = new System.Drawing.Size(345, 50);
            this.grpbxCalculation.TabIndex = 1;
            this.grpbxCalculation.TabStop = false;
            this.grpbxCalculation.Text = "Calculation";
            // 
            // btnFormula
            // 
            this.btnFormula.Location = new System.Drawing.Point(314, 17);
            this.btnFormula.Name = "btnFormula";
            this.btnFormula.Size = new System.Drawing.Size(25, 23);
            this.btnFormula.TabIndex = 2;
            this.btnFormula.Text = "...";
            this.btnFormula.UseVisualStyleBackColor = true;
            this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
            // 
            // cmbFormula
            // 
            this.cmbFormula.FormattingEnabled = true;
            this.cmbFormula.Location = new System.Drawing.Point(6, 19);
            this.cmbFormula.Name = "cmbFormula";
            this.cmbFormula.Size = new System.Drawing.Size(302, 21);
            this.cmbFormula.TabIndex = 1;
            // 
            // grpbxPermit
            // 
            this.grpbxPermit.Controls.Add(this.cmbPermitText);
            this.grpbxPermit.Controls.Add(this.txtPermit);
            this.grpbxPermit.Location = new System.Drawing.Point(15, 190);
            this.grpbxPermit.Name = "grpbxPermit";
            this.grpbxPermit.Size = new System.Drawing.Size(180, 80);
            this.grpbxPermit.TabIndex = 4;
            this.grpbxPermit.TabStop = false;
            this.grpbxPermit.Text = "Permit";
            // 
            // cmbPermitText
            // 
            this.cmbPermitText.FormattingEnabled = true;
            this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
            this.cmbPermitText.Name = "cmbPermitText";
            this.cmbPermitText.Size = new System.Drawing.Size(163, 21);
            this.cmbPermitText.TabIndex = 4;
            // 
            // txtPermit
            // 
            this.txtPermit.Location = new System.Drawing.Point(11, 19);
            this.txtPermit.Name = "txtPermit";
            this.txtPermit.Size = new System.Drawing.Size(120, 20);
            this.txtPermit.TabIndex = 3;
            // 
            // grpbxAlternateText
            // 
            this.grpbxAlternateText.Controls.Add(this.lblNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.cmbNonNumericCode);
            this.grpbxAlternateText.Controls.Add(this.lblLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThanText);
            this.grpbxAlternateText.Controls.Add(this.txtLessThan);
            this.grpbxAlternateText.Controls.Add(this.lblLessThan);
            this.grpbxAlternateText.Controls.Add(this.txtNoData);
            this.grpbxAlternateText.Controls.Add(this.lblNoDataText);
            this.grpbxAlternateText.Controls.Add(this.lblNoData);
            this.grpbxAlternateText.Location = new System.Drawing.Point(15, 286);
            this.grpbxAlternateText.Name = "grpbxAlternateText";
            this.grpbxAlternateText.Size = new System.Drawing.Size(180, 162);
            this.grpbxAlternateText.TabIndex = 5;
            this.grpbxAlternateText.TabStop = false;
            this.grpbxAlternateText.Text = "Alternate Text";
            // 
            // lblNonNumericCode
            // 
            this.lblNonNumericCode.AutoSize = true;
            this.lblNonNumericCode.Location = new System.Drawing.Point(11, 115);
            this.lblNonNumericCode.Name = "lblNonNumericCode";
            this.lblNonNumericCode.Size = new System.Drawing.Size(98, 13);
            this.lblNonNumericCode.TabIndex = 16;
            this.lblNonNumericCode.Text = "Non-numeric Code:";
            // 
            // cmbNonNumericCode
            // 
            this.cmbNonNumericCode.FormattingEnabled = true;
            this.cmbNonNumericCode.Location = new System.Drawing.Point(19, 131);
            this.cmbNonNumericCode.Name = "cmbNonNumericCode";
            this.cmbNonNumericCode.Size = new System.Drawing.Size(134, 21);
            this.cmbNonNumericCode.TabIndex = 15;
            // 
            // lblLessThanText
            // 
            this.lblLessThanText.AutoSize = true;
            this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
            this.lblLessThanText.Name = "lblLessThanText";
            this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
            this.lblLessThanText.TabIndex = 7;
            this.lblLessThanText.Text = "Text:";
            // 
            // txtLessThanText
            // 
            this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
            this.txtLessThanText.Name = "txtLessThanText";
            this.txtLessThanText.Size = new System.Drawing.Size(121, 20);
            this.txtLessThanText.TabIndex = 7;
            // 
            // txtLessThan
            // 
            this.txtLessThan.Location = new System.Drawing.Point(78, 61);
            this.txtLessThan.Name = "txtLessThan";
            this.txtLessThan.Size = new System.Drawing.Size(96, 20);
            this.txtLessThan.TabIndex = 6;
            // 
            // lblLessThan
            // 
            this.lblLessThan.AutoSize = true;
            this.lblLessThan.Location = new System.Drawing.Point(11, 64);
            this.lblLessThan.Name = "lblLessThan";
            this.lblLessThan.Size = new System.Drawing.Size(61, 13);
            this.lblLessThan.TabIndex = 6;
            this.lblLessThan.Text = "If less than:";
            // 
            // txtNoData
            // 
            this.txtNoData.Location = new System.Drawing.Point(53, 35);
            this.txtNoData.Name = "txtNoData";
            this.txtNoData.Size = new System.Drawing.Size(121, 20);
            this.txtNoData.TabIndex = 5;
            // 
            // lblNoDataText
            // 
            this.lblNoDataText.AutoSize = true;
            this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
            this.lblNoDataText.Name = "lblNoDataText";
            this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
            this.lblNoDataText.TabIndex = 5;
            this.lblNoDataText.Text = "Text:";
            // 
            // lblNoData
            // 
            this.lblNoData.AutoSize = true;
            this.lblNoData.Location = new System.Drawing.Point(11, 19);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(111, 13);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "If unused or no data...";
            // 
            // lblSampleNODICode
            // 
            this.lblSampleNODICode.AutoSize = true;
            this.lblSampleNODICode.Location = new System.Drawing.Point(12, 461);
            this.lblSampleNODICode.Name = "lblSampleNODICode";
            this.lblSampleNODICode.Size = new System.Drawing.Size(177, 13);
            this.lblSampleNODICode.TabIndex = 8;
            this.lblSampleNODICode.Text = "Sample No Discharge Code (NODI):";
            // 
            // cmbSampleNODI
            // 
            this.cmbSampleNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSampleNODI.FormattingEnabled = true;
            this.cmbSampleNODI.Location = new System.Drawing.Point(20, 477);
            this.cmbSampleNODI.Name = "cmbSampleNODI";
            this.cmbSampleNODI.Size = new System.Drawing.Size(280, 21);
            this.cmbSampleNODI.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Decimal:";
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(21, 154);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 3;
            // 
            // frmConcentration1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.cmbSampleNODI);
            this.Controls.Add(this.lblSampleNODICode);
            this.Controls.Add(this.grpbxAlternateText);
            this.Controls.Add(this.grpbxPermit);
            this.Controls.Add(this.grpbxCalculation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLocationParameter);
            this.Controls.Add(this.lblConcentration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmConcentration1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmConcentration1";
            this.grpbxCalculation.ResumeLayout(false);
            this.grpbxPermit.ResumeLayout(false);
            this.grpbxPermit.PerformLayout();
            this.grpbxAlternateText.ResumeLayout(false);
            this.grpbxAlternateText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
