/*
 * A borderless form with no control box edits the Loading1 settings for one section row of a
 * report XML document. LoadData reads that row's Section and Loading1 nodes into the controls.
 * UpdateData writes the controls back into child nodes that already exist. Every editable
 * control's change event ends in OnUpdate, which sets IsDirty unless IsLoadingData is set, so
 * filling the controls during a load doesn't count as an edit. The formula text decides whether
 * the three loading buttons are enabled; ValidateFormulaText falls back to "value" when the
 * formula is not in the known list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
   public class frmLoading1 : baseReportDialog
   {
      #region Data fields
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label lblLoading;
      private System.Windows.Forms.TextBox txtLocationParameter;
      /// <summary>
      /// Facility, location and parameter of the last loaded row. btnFormula_Click passes its
      /// FacName to the formula picker, so before any load it holds a default FLP.
      /// </summary>
      private FLP flp = new FLP();
      private System.Windows.Forms.GroupBox grpbxCalculation;
      private System.Windows.Forms.RadioButton rbLBSLoading;
      private System.Windows.Forms.RadioButton rbGLoading;
      private System.Windows.Forms.RadioButton rbKGLoading;
      private System.Windows.Forms.RadioButton rbValue;
      private System.Windows.Forms.GroupBox grpbxPermit;
      private System.Windows.Forms.ComboBox cmbPermitText;
      private System.Windows.Forms.TextBox txtPermit;
      private System.Windows.Forms.GroupBox grpbxAlternateText;
      private System.Windows.Forms.Label lblNoDataText;
      private System.Windows.Forms.Label lblNoData;
      private System.Windows.Forms.Label lblLessThanText;
      private System.Windows.Forms.TextBox txtLessThanText;
      private System.Windows.Forms.TextBox txtLessThan;
      private System.Windows.Forms.Label lblLessThan;
      private System.Windows.Forms.TextBox txtNoData;
      private System.Windows.Forms.Label lblSampleNODI;
      private System.Windows.Forms.ComboBox cmbSampleNODI;
      private System.Windows.Forms.Button btnFormula;
      private System.Windows.Forms.ComboBox cmbFormula;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ComboBox cmbNonNumericCode;
      private System.Windows.Forms.Label lblNonNumericCode;
      private System.Windows.Forms.NumericUpDown nupdnDecimal;
      #endregion

      #region Properties
      /// <summary>
      /// Always true for this dialog; the property is declared by baseReportDialog.
      /// </summary>
      public override bool IsListAnchor
      {
         get
         {
            return true;
         }
      }
      #endregion

      #region Constructors
      public frmLoading1()
      {
         InitializeComponent();

         // The lists are filled before any handler is attached below.
         LoadFormulaCombo();
         LoadPermitTextCombo();
         LoadNonNumericCodeCombo();
         LoadSampleNODICombo();

         // cmbFormula text edits go through cmbFormula_Changed rather than straight to OnUpdate,
         // so the loading buttons are enabled or disabled while the user types.
         cmbFormula.SelectionChangeCommitted += OnUpdate;
         cmbFormula.TextChanged += cmbFormula_Changed;
         cmbFormula.Validating += cmbFormula_Validating;
         nupdnDecimal.ValueChanged += OnUpdate;
         txtPermit.TextChanged += OnUpdate;
         cmbPermitText.SelectionChangeCommitted += OnUpdate;
         cmbPermitText.TextChanged += OnUpdate;
         txtNoData.TextChanged += OnUpdate;
         txtLessThan.TextChanged += OnUpdate;
         txtLessThanText.TextChanged += OnUpdate;
         cmbNonNumericCode.TextChanged += OnUpdate;
         cmbSampleNODI.SelectionChangeCommitted += OnUpdate;
         cmbSampleNODI.TextChanged += OnUpdate;
         rbValue.CheckedChanged += OnUpdate;
         rbKGLoading.CheckedChanged += OnUpdate;
         rbGLoading.CheckedChanged += OnUpdate;
         rbLBSLoading.CheckedChanged += OnUpdate;
      }
      #endregion

      #region IHasItemData implementation
      /// <summary>
      /// ItemID is zero-based and XPath positions are one-based. ItemID 2 reads Section[3] and
      /// shows the header "Loading 1, Row 3"; -1 means list mode.
      /// </summary>
      public override void LoadData(XmlDocument ReportSource, int ItemID)
      {
         // Enable inputs only for a real row
         {
            foreach (Control ctl in this.Controls)
            {
               // Only top-level controls are toggled. The group boxes carry their child controls
               // with them.
               ctl.Enabled = (ItemID >= 0);  // Not in list mode (-1)
            }
         }
         // An early return leaves the previous values in the controls and does not clear them.
         if (ReportSource == null || ItemID < 0)
         {
            return;
         }

         // Held true until the end of the method, so the control assignments below don't mark the
         // form dirty through OnUpdate.
         IsLoadingData = true;

         // Set the header
         lblLoading.Text = string.Format("Loading 1, Row {0}", (ItemID + 1));
         // Set when either the section's ParameterNODICode or the report-wide FormNODICode is
         // non-empty.
         bool isNetDMR = false;
         // Set the fields
         {
            int iValue;
            string value = null;
            XmlNode ndSection = null;
            XmlNode ndLoading = null;

            // Location and parameter information
            ndSection = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]");
            if (ndSection != null)
            {
               value = ndSection.SelectNodeTextOrReportError("ParameterNODICode");
               if (!string.IsNullOrEmpty(value))
               {
                  isNetDMR = true;
               }
               flp = new FLP(ndSection.SelectNodeTextOrReportError("FacName"), ndSection.SelectNodeTextOrReportError("LocName"), ndSection.SelectNodeTextOrReportError("ParName"));
               txtLocationParameter.Text = flp.ToString();

               // Loading 1 data
               ndLoading = ndSection.SelectSingleNode("Loading1");
               if (ndLoading != null)
               {
                  cmbFormula.Text = ndLoading.SelectNodeTextOrReportError("Formula");
                  value = ndLoading.SelectNodeTextOrReportError("CalcType");
                  // 0 selects value, 1 kg/day, 2 g/day and 3 lbs/day, matching what UpdateData
                  // writes. This runs before ValidateFormulaText, so a stored loading type paired
                  // with an unknown formula is replaced by value.
                  if (int.TryParse(value, out iValue))
                  {
                     rbValue.Checked = (iValue == 0);
                     rbKGLoading.Checked = (iValue == 1);
                     rbGLoading.Checked = (iValue == 2);
                     rbLBSLoading.Checked = (iValue == 3);
                  }
                  else
                  {
                     rbValue.Checked = true;
                     rbKGLoading.Checked = false;
                     rbGLoading.Checked = false;
                     rbLBSLoading.Checked = false;
                  }
                  // Do a little validation on the Formula to disable the Loadings if it's not found
                  ValidateFormulaText();

                  value = ndLoading.SelectNodeTextOrReportError("Decimal");
                  // For example, a stored "15" shows 10 and "-2" shows 0, because Minimum keeps
                  // its default of 0.
                  if (int.TryParse(value, out iValue))
                  {
                     // The control's Maximum is 10. A stored Decimal above that, or a negative
                     // one, is held to that range.
                     nupdnDecimal.Value = Math.Max(nupdnDecimal.Minimum, Math.Min(nupdnDecimal.Maximum, iValue));
                  }
                  else
                  {
                     // A missing or non-numeric Decimal shows 0.
                     nupdnDecimal.Value = 0;
                  }

                  txtPermit.Text = ndLoading.SelectNodeTextOrReportError("Permit");
                  value = ndLoading.SelectNodeTextOrReportError("PermitText");
                  // An exact list match is selected; any other stored text is kept as typed text,
                  // since this combo is editable.
                  if (cmbPermitText.Items.Contains(value))
                  {
                     cmbPermitText.SelectedItem = value;
                  }
                  else
                  {
                     cmbPermitText.Text = value;
                  }

                  txtNoData.Text = ndLoading.SelectNodeTextOrReportError("NoDataText");
                  txtLessThan.Text = ndLoading.SelectNodeTextOrReportError("LessThan");
                  txtLessThanText.Text = ndLoading.SelectNodeTextOrReportError("LessThanText");
                  // Same rule as PermitText: a list match is selected, and other text is kept as
                  // typed.
                  value = ndLoading.SelectNodeTextOrReportError("NonNumericCode");
                  if (cmbNonNumericCode.Items.Contains(value))
                  {
                     cmbNonNumericCode.SelectedItem = value;
                  }
                  else
                  {
                     cmbNonNumericCode.Text = value;
                  }
                  value = ndLoading.SelectNodeTextOrReportError("SampleNODICode");
                  // Cleared first, so a code with no matching item leaves nothing selected. The
                  // match is by prefix because UpdateData stores only the first character of the
                  // chosen item.
                  cmbSampleNODI.SelectedItem = null;
                  // Loop since the descriptions can change and may match your input even though they're wrong
                  foreach (object item in cmbSampleNODI.Items)
                  {
                     if ((item as string).StartsWith(value))
                     {
                        cmbSampleNODI.SelectedItem = item;
                        break;
                     }
                  }
               }
            }
            // Reporting is report-wide, so a FormNODICode there disables the sample NODI combo on
            // every row.
            ndSection = ReportSource.SelectSingleNode("CyvaRix/Data/Reporting");
            if (ndSection != null)
            {
               value = ndSection.SelectNodeTextOrReportError("FormNODICode");
               if (!string.IsNullOrEmpty(value))
               {
                  isNetDMR = true;
               }
            }
         }
         // If the form is being directly sent to Net DMR, don't allow the SampleNODI to be entered
         if (isNetDMR)
         {
            cmbSampleNODI.Enabled = false;
         }
         else
         {
            cmbSampleNODI.Enabled = true;
         }
         IsLoadingData = false;
      }

      /// <summary>
      /// Edits the given document in place and returns it. A null document or a negative ItemID
      /// returns the input untouched. A Loading1 child that doesn't exist is skipped, not created.
      /// </summary>
      public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
      {
         if (ReportSource != null && ItemID >= 0)
         {
            XmlNode ndLoading = ReportSource.SelectSingleNode("CyvaRix/Data/Sections/Section[" + (ItemID + 1).ToString() + "]/Loading1");
            if (ndLoading != null)
            {
               XmlNode ndValue = ndLoading.SelectSingleNode("Formula");
               if (ndValue != null)
               {
                  ndValue.InnerText = cmbFormula.Text;
               }
               // rbValue, or no button checked, writes "0".
               ndValue = ndLoading.SelectSingleNode("CalcType");
               if (ndValue != null)
               {
                  if (rbKGLoading.Checked)
                  {
                     ndValue.InnerText = "1";
                  }
                  else if (rbGLoading.Checked)
                  {
                     ndValue.InnerText = "2";
                  }
                  else if (rbLBSLoading.Checked)
                  {
                     ndValue.InnerText = "3";
                  }
                  else
                  {
                     ndValue.InnerText = "0";
                  }
               }
               ndValue = ndLoading.SelectSingleNode("Decimal");
               if (ndValue != null)
               {
                  ndValue.InnerText = nupdnDecimal.Value.ToString();
               }
               ndValue = ndLoading.SelectSingleNode("Permit");
               if (ndValue != null)
               {
                  ndValue.InnerText = txtPermit.Text;
               }
               ndValue = ndLoading.SelectSingleNode("PermitText");
               if (ndValue != null)
               {
                  ndValue.InnerText = cmbPermitText.Text;
               }

               ndValue = ndLoading.SelectSingleNode("NoDataText");
               if (ndValue != null)
               {
                  ndValue.InnerText = txtNoData.Text;
               }
               ndValue = ndLoading.SelectSingleNode("LessThan");
               if (ndValue != null)
               {
                  ndValue.InnerText = txtLessThan.Text;
               }
               ndValue = ndLoading.SelectSingleNode("LessThanText");
               if (ndValue != null)
               {
                  ndValue.InnerText = txtLessThanText.Text;
               }
               ndValue = ndLoading.SelectSingleNode("NonNumericCode");
               if (ndValue != null)
               {
                  ndValue.InnerText = cmbNonNumericCode.Text;
               }
               ndValue = ndLoading.SelectSingleNode("SampleNODICode");
               if (ndValue != null)
               {
                  // Index 0 counts as no selection and writes null. Otherwise only the first
                  // character of the item text is stored, and LoadData matches it back by prefix.
                  ndValue.InnerText = (cmbSampleNODI.SelectedIndex > 0 ? cmbSampleNODI.Text.Substring(0,1) : null);
               }
            }
         }
         return ReportSource;
      }


      /// <summary>
      /// Runs without IsLoadingData, so each reset can mark the form dirty. Clearing the formula
      /// text raises TextChanged, which re-runs the formula check through cmbFormula_Changed. The
      /// two list combos return to their first item rather than to blank.
      /// </summary>
      public override void Clear()
      {
         cmbFormula.Text = null;

         // Note: CalcType is not cleared as it should always have a value
         nupdnDecimal.Value = 0;
         txtPermit.Text = null;
         cmbPermitText.SelectedIndex = 0;
         txtNoData.Text = null;
         txtLessThan.Text = null;
         txtLessThanText.Text = null;
         cmbNonNumericCode.Text = null;
         cmbSampleNODI.SelectedIndex = 0;
      }
      #endregion

      private void btnFormula_Click(object sender, EventArgs e)
      {
         // A null row leaves the formula text unchanged. The check below still runs, because only
         // a changed text would raise TextChanged.
         DataRow row = new dataFormula(flp.FacName).GetSelectedItem(this);
         if (row != null)
         {
            cmbFormula.Text = row["FormulaName"] as string;
         }
         ValidateFormulaText();
      }

      /// <summary>
      /// Marks the form dirty first, then re-checks the formula against the known names.
      /// </summary>
      private void cmbFormula_Changed(object sender, EventArgs e)
      {
         OnUpdate(sender, e);
         ValidateFormulaText();
      }

      /// <summary>
      /// Re-checks when focus leaves the combo. It never sets e.Cancel, so focus is always allowed
      /// to move.
      /// </summary>
      private void cmbFormula_Validating(object sender, CancelEventArgs e)
      {
         ValidateFormulaText();
      }

      // Disable the Loading choices if there is not a valid formula
      private bool ValidateFormulaText()
      {
         // Checking rbValue when the formula is unknown makes UpdateData write CalcType "0".
         // Outside a load, that change also sets IsDirty through rbValue's CheckedChanged handler.
         if (ReportingFormula.ReportFormulaNames.Contains(cmbFormula.Text, false))
         {
            rbGLoading.Enabled = true;
            rbKGLoading.Enabled = true;
            rbLBSLoading.Enabled = true;
            return true;
         }
         else
         {
            rbGLoading.Enabled = false;
            rbKGLoading.Enabled = false;
            rbLBSLoading.Enabled = false;
            rbValue.Checked = true;
            return false;
         }
      }

      /// <summary>
      /// Each list is cleared before AddRange, so calling these loaders again does not duplicate
      /// entries.
      /// </summary>
      private void LoadFormulaCombo()
      {
         cmbFormula.Items.Clear();
         cmbFormula.Items.AddRange(ReportingFormula.ReportFormulaNames);
      }

      private void LoadPermitTextCombo()
      {
         cmbPermitText.Items.Clear();
         cmbPermitText.Items.AddRange(ReportingFormula.ReportStandardDMRPermitText);
      }

      private void LoadNonNumericCodeCombo()
      {
         cmbNonNumericCode.Items.Clear();
         // Non-numeric codes come from rptGeorgiaDMR, not from ReportingFormula like the other
         // lists.
         cmbNonNumericCode.Items.AddRange(rptGeorgiaDMR.NonNumericCodes);
      }

      private void LoadSampleNODICombo()
      {
         cmbSampleNODI.Items.Clear();
         cmbSampleNODI.Items.AddRange(ReportingFormula.ReportNetDMRNODICodes);
      }

      /// <summary>
      /// Shared change handler for every editable control; it only sets the flag and never clears
      /// it.
      /// </summary>
      private void OnUpdate(object sender, EventArgs e)
      {
         if (!IsLoadingData)
         {
            IsDirty = true;
         }
      }


      #region Form controls
      /// <summary>
      /// InitializeComponent never assigns components, so this check skips it; base.Dispose
      /// releases the child controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// nupdnDecimal allows 0 to 10, because only Maximum is set. cmbSampleNODI is a DropDownList,
      /// so it accepts only list items; the other combos accept free text.
      /// </summary>
      private void InitializeComponent()
      {
         this.lblLoading = new System.Windows.Forms.Label();
         this.txtLocationParameter = new System.Windows.Forms.TextBox();
         this.grpbxCalculation = new System.Windows.Forms.GroupBox();
         this.btnFormula = new System.Windows.Forms.Button();
         this.cmbFormula = new System.Windows.Forms.ComboBox();
         this.rbLBSLoading = new System.Windows.Forms.RadioButton();
         this.rbGLoading = new System.Windows.Forms.RadioButton();
         this.rbKGLoading = new System.Windows.Forms.RadioButton();
         this.rbValue = new System.Windows.Forms.RadioButton();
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
         this.lblSampleNODI = new System.Windows.Forms.Label();
         this.cmbSampleNODI = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
         this.grpbxCalculation.SuspendLayout();
         this.grpbxPermit.SuspendLayout();
         this.grpbxAlternateText.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
         this.SuspendLayout();
         // 
         // lblLoading
         // 
         this.lblLoading.AutoSize = true;
         this.lblLoading.Location = new System.Drawing.Point(12, 9);
         this.lblLoading.Name = "lblLoading";
         this.lblLoading.Size = new System.Drawing.Size(45, 13);
         this.lblLoading.TabIndex = 0;
         this.lblLoading.Text = "Loading";
         // 
         // txtLocationParameter
         // 
         this.txtLocationParameter.Location = new System.Drawing.Point(15, 40);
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
         this.grpbxCalculation.Controls.Add(this.rbLBSLoading);
         this.grpbxCalculation.Controls.Add(this.rbGLoading);
         this.grpbxCalculation.Controls.Add(this.rbKGLoading);
         this.grpbxCalculation.Controls.Add(this.rbValue);
         this.grpbxCalculation.Location = new System.Drawing.Point(15, 71);
         this.grpbxCalculation.Name = "grpbxCalculation";
         this.grpbxCalculation.Size = new System.Drawing.Size(345, 125);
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
         // rbLBSLoading
         // 
         this.rbLBSLoading.AutoSize = true;
         this.rbLBSLoading.Location = new System.Drawing.Point(11, 100);
         this.rbLBSLoading.Name = "rbLBSLoading";
         this.rbLBSLoading.Size = new System.Drawing.Size(97, 17);
         this.rbLBSLoading.TabIndex = 6;
         this.rbLBSLoading.TabStop = true;
         this.rbLBSLoading.Text = "lbs/day loading";
         this.rbLBSLoading.UseVisualStyleBackColor = true;
         // 
         // rbGLoading
         // 
         this.rbGLoading.AutoSize = true;
         this.rbGLoading.Location = new System.Drawing.Point(11, 82);
         this.rbGLoading.Name = "rbGLoading";
         this.rbGLoading.Size = new System.Drawing.Size(90, 17);
         this.rbGLoading.TabIndex = 5;
         this.rbGLoading.TabStop = true;
         this.rbGLoading.Text = "g/day loading";
         this.rbGLoading.UseVisualStyleBackColor = true;
         // 
         // rbKGLoading
         // 
         this.rbKGLoading.AutoSize = true;
         this.rbKGLoading.Location = new System.Drawing.Point(11, 64);
         this.rbKGLoading.Name = "rbKGLoading";
         this.rbKGLoading.Size = new System.Drawing.Size(96, 17);
         this.rbKGLoading.TabIndex = 4;
         this.rbKGLoading.TabStop = true;
         this.rbKGLoading.Text = "kg/day loading";
         this.rbKGLoading.UseVisualStyleBackColor = true;
         // 
         // rbValue
         // 
         this.rbValue.AutoSize = true;
         this.rbValue.Location = new System.Drawing.Point(11, 46);
         this.rbValue.Name = "rbValue";
         this.rbValue.Size = new System.Drawing.Size(51, 17);
         this.rbValue.TabIndex = 3;
         this.rbValue.TabStop = true;
         this.rbValue.Text = "value";
         this.rbValue.UseVisualStyleBackColor = true;
         // 
         // grpbxPermit
         // 
         this.grpbxPermit.Controls.Add(this.cmbPermitText);
         this.grpbxPermit.Controls.Add(this.txtPermit);
         this.grpbxPermit.Location = new System.Drawing.Point(15, 209);
         this.grpbxPermit.Name = "grpbxPermit";
         this.grpbxPermit.Size = new System.Drawing.Size(150, 80);
         this.grpbxPermit.TabIndex = 7;
         this.grpbxPermit.TabStop = false;
         this.grpbxPermit.Text = "Permit";
         // 
         // cmbPermitText
         // 
         this.cmbPermitText.FormattingEnabled = true;
         this.cmbPermitText.Location = new System.Drawing.Point(11, 45);
         this.cmbPermitText.Name = "cmbPermitText";
         this.cmbPermitText.Size = new System.Drawing.Size(121, 21);
         this.cmbPermitText.TabIndex = 8;
         // 
         // txtPermit
         // 
         this.txtPermit.Location = new System.Drawing.Point(11, 19);
         this.txtPermit.Name = "txtPermit";
         this.txtPermit.Size = new System.Drawing.Size(100, 20);
         this.txtPermit.TabIndex = 7;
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
         this.grpbxAlternateText.Location = new System.Drawing.Point(15, 300);
         this.grpbxAlternateText.Name = "grpbxAlternateText";
         this.grpbxAlternateText.Size = new System.Drawing.Size(170, 162);
         this.grpbxAlternateText.TabIndex = 9;
         this.grpbxAlternateText.TabStop = false;
         this.grpbxAlternateText.Text = "Alternate Text";
         // 
         // lblNonNumericCode
         // 
         this.lblNonNumericCode.AutoSize = true;
         this.lblNonNumericCode.Location = new System.Drawing.Point(11, 115);
         this.lblNonNumericCode.Name = "lblNonNumericCode";
         this.lblNonNumericCode.Size = new System.Drawing.Size(98, 13);
         this.lblNonNumericCode.TabIndex = 14;
         this.lblNonNumericCode.Text = "Non-numeric Code:";
         // 
         // cmbNonNumericCode
         // 
         this.cmbNonNumericCode.FormattingEnabled = true;
         this.cmbNonNumericCode.Location = new System.Drawing.Point(19, 131);
         this.cmbNonNumericCode.Name = "cmbNonNumericCode";
         this.cmbNonNumericCode.Size = new System.Drawing.Size(134, 21);
         this.cmbNonNumericCode.TabIndex = 13;
         // 
         // lblLessThanText
         // 
         this.lblLessThanText.AutoSize = true;
         this.lblLessThanText.Location = new System.Drawing.Point(11, 90);
         this.lblLessThanText.Name = "lblLessThanText";
         this.lblLessThanText.Size = new System.Drawing.Size(31, 13);
         this.lblLessThanText.TabIndex = 11;
         this.lblLessThanText.Text = "Text:";
         // 
         // txtLessThanText
         // 
         this.txtLessThanText.Location = new System.Drawing.Point(53, 87);
         this.txtLessThanText.Name = "txtLessThanText";
         this.txtLessThanText.Size = new System.Drawing.Size(100, 20);
         this.txtLessThanText.TabIndex = 11;
         // 
         // txtLessThan
         // 
         this.txtLessThan.Location = new System.Drawing.Point(78, 61);
         this.txtLessThan.Name = "txtLessThan";
         this.txtLessThan.Size = new System.Drawing.Size(75, 20);
         this.txtLessThan.TabIndex = 10;
         // 
         // lblLessThan
         // 
         this.lblLessThan.AutoSize = true;
         this.lblLessThan.Location = new System.Drawing.Point(11, 64);
         this.lblLessThan.Name = "lblLessThan";
         this.lblLessThan.Size = new System.Drawing.Size(61, 13);
         this.lblLessThan.TabIndex = 10;
         this.lblLessThan.Text = "If less than:";
         // 
         // txtNoData
         // 
         this.txtNoData.Location = new System.Drawing.Point(53, 35);
         this.txtNoData.Name = "txtNoData";
         this.txtNoData.Size = new System.Drawing.Size(100, 20);
         this.txtNoData.TabIndex = 9;
         // 
         // lblNoDataText
         // 
         this.lblNoDataText.AutoSize = true;
         this.lblNoDataText.Location = new System.Drawing.Point(16, 38);
         this.lblNoDataText.Name = "lblNoDataText";
         this.lblNoDataText.Size = new System.Drawing.Size(31, 13);
         this.lblNoDataText.TabIndex = 9;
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
         // lblSampleNODI
         // 
         this.lblSampleNODI.AutoSize = true;
         this.lblSampleNODI.Location = new System.Drawing.Point(12, 475);
         this.lblSampleNODI.Name = "lblSampleNODI";
         this.lblSampleNODI.Size = new System.Drawing.Size(177, 13);
         this.lblSampleNODI.TabIndex = 12;
         this.lblSampleNODI.Text = "Sample No Discharge Code (NODI):";
         // 
         // cmbSampleNODI
         // 
         this.cmbSampleNODI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbSampleNODI.FormattingEnabled = true;
         this.cmbSampleNODI.Location = new System.Drawing.Point(20, 491);
         this.cmbSampleNODI.Name = "cmbSampleNODI";
         this.cmbSampleNODI.Size = new System.Drawing.Size(250, 21);
         this.cmbSampleNODI.TabIndex = 12;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(222, 209);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(48, 13);
         this.label1.TabIndex = 6;
         this.label1.Text = "Decimal:";
         // 
         // nupdnDecimal
         // 
         this.nupdnDecimal.Location = new System.Drawing.Point(230, 225);
         this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
         this.nupdnDecimal.Name = "nupdnDecimal";
         this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
         this.nupdnDecimal.TabIndex = 6;
         // 
         // frmLoading1
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(372, 535);
         this.ControlBox = false;
         this.Controls.Add(this.nupdnDecimal);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.cmbSampleNODI);
         this.Controls.Add(this.lblSampleNODI);
         this.Controls.Add(this.grpbxAlternateText);
         this.Controls.Add(this.grpbxPermit);
         this.Controls.Add(this.grpbxCalculation);
         this.Controls.Add(this.txtLocationParameter);
         this.Controls.Add(this.lblLoading);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.Name = "frmLoading1";
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         this.Text = "frmLoading1";
         this.grpbxCalculation.ResumeLayout(false);
         this.grpbxCalculation.PerformLayout();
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
