/*
 * Edits two parts of the CyvaRix/Data/SummaryColumns node: a loading-unit flag shown as an
 * English/Metric radio pair and stored as 0 or 1, and up to eight formula names stored in Col1 to
 * Col8. The formula names are the keys of rptMultiYear.ReportMultiYearFormulaNames. listAvailable
 * holds the names not chosen, and listInUse holds the chosen ones in column order. LoadData splits
 * the keys between the two lists from the XML, and the arrow and UP/DN buttons move or reorder
 * entries. UpdateData writes the in-use order back to Col1..Col8. User changes call OnUpdate,
 * which sets IsDirty unless a load is in progress.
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
    /// Settings panel for the multi-year report's loading units and its ordered summary formula
    /// columns, backed by the CyvaRix/Data/SummaryColumns node.
    /// </summary>
    public class frmSummaryColumns : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox gbLoading;
        private System.Windows.Forms.RadioButton rbMetric;
        private System.Windows.Forms.RadioButton rbEnglish;
        private System.Windows.Forms.ListBox listAvailable;
        private System.Windows.Forms.ListBox listInUse;
        private System.Windows.Forms.Label lblAvailableFormulas;
        private System.Windows.Forms.Label lblInUseFormulas;
        private System.Windows.Forms.Button btnMoveToUse;
        private System.Windows.Forms.Button btnRemoveFromUse;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Label lblMaxNumFormula;

        public frmSummaryColumns()
        {
            InitializeComponent();
            // Fills listAvailable with every formula key before any data is loaded, so a fresh
            // panel starts with nothing in use.
            LoadAvailableListBox();

            // Both radio buttons report a change, so one click can call OnUpdate twice; that only
            // sets the same flag again.
            rbEnglish.CheckedChanged += OnUpdate;
            rbMetric.CheckedChanged += OnUpdate;

            btnMoveToUse.Click += btnMoveToUseClicked;
            btnRemoveFromUse.Click += btnRemoveFromUseClicked;

            btnMoveUp.Click += btnMoveUpClicked;
            btnMoveDown.Click += btnMoveDownClicked;
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                IsLoadingData = true;

                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/SummaryColumns");

                if (node != null)
                {
                    Int32 loadingUnits;
                    // If the LoadingUnits text does not parse, the radio buttons stay as they
                    // were. A value of 0 selects English, 1 selects Metric, and any other number
                    // clears both.
                    if (Int32.TryParse(node.SelectNodeTextOrReportError("LoadingUnits"), out loadingUnits))
                    {
                        rbEnglish.Checked = (loadingUnits == 0);
                        rbMetric.Checked = (loadingUnits == 1);
                    }

                    // Both lists are rebuilt from scratch, so a second load does not add to the
                    // first.
                    listAvailable.Items.Clear();
                    listInUse.Items.Clear();

                    List<String> fullAvailable = new List<string>();
                    List<String> fullInuse = new List<string>();

                    foreach (String key in rptMultiYear.ReportMultiYearFormulaNames.Keys)
                    {
                        fullAvailable.Add(key);
                    }

                    // Columns are read in order from Col1 to Col8 and empty ones are skipped, so
                    // gaps close up: Col1=A, Col2 empty and Col3=B give the in-use list A, B. Each
                    // name found is taken out of the available list, and a name that is not a
                    // formula key still appears in use.
                    for(int i=1; i <= 8; i++)
                    {
                        String inUse = node.SelectNodeTextOrReportError(String.Format("Col{0}", i));
                        if (!String.IsNullOrEmpty(inUse))
                        {
                            listInUse.Items.Add(inUse);
                            fullAvailable.Remove(inUse);
                        }
                    }

                    fullAvailable.Remove(node.SelectNodeTextOrReportError("Col1"));
                    fullAvailable.Remove(node.SelectNodeTextOrReportError("Col2"));
                    fullAvailable.Remove(node.SelectNodeTextOrReportError("Col3"));
                    fullAvailable.Remove(node.SelectNodeTextOrReportError("Col4"));
                    fullAvailable.Remove(node.SelectNodeTextOrReportError("Col5"));
                    fullAvailable.Remove(node.SelectNodeTextOrReportError("Col6"));
                    fullAvailable.Remove(node.SelectNodeTextOrReportError("Col7"));
                    fullAvailable.Remove(node.SelectNodeTextOrReportError("Col8"));

                    foreach (String s in fullAvailable)
                    {
                        listAvailable.Items.Add(s);
                    }

                    foreach (String s in fullInuse)
                    {
                        listInUse.Items.Add(s);
                    }

                    // The count label is refreshed here and after each add or remove, but not on
                    // reordering, which does not change the count.
                    lblInUseFormulas.Text = String.Format("In Use: ({0})", listInUse.Items.Count);
                }

                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // No nodes are created here; only the LoadingUnits and Col1..Col8 nodes already in
                // the document are filled, and nothing is written if LoadingUnits is absent.
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/SummaryColumns/LoadingUnits");

                if (node != null)
                {
                    // Metric is stored as 1. Anything else is stored as 0, including the case
                    // where neither button is checked.
                    if (rbMetric.Checked) { node.InnerText = "1"; }
                    else { node.InnerText = "0"; }

                    // Slot i takes in-use item i-1, and slots past the end of the list are
                    // emptied. With the in-use list A, B, Col1=A and Col2=B are written and
                    // Col3..Col8 are cleared, so names left over from a longer earlier list do not
                    // survive.
                    for(int i=1; i <= 8; i++)
                    {
                        if (i <= listInUse.Items.Count)
                        {
                            object s = listInUse.Items[i - 1];
                            node = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/SummaryColumns/Col{0}", i));
                            node.InnerText = s.ToString();
                        }
                        else
                        {
                            node = ReportSource.SelectSingleNode(String.Format("CyvaRix/Data/SummaryColumns/Col{0}", i));
                            node.InnerText = null;
                        }

                    }
                }
            }

            return ReportSource;
        }


        public override void Clear()
        {
            // Resets the panel to English, with nothing in use and every formula available.
            rbEnglish.Checked = true;
            rbMetric.Checked = false;

            LoadInUseListBox();
            LoadAvailableListBox();            
        }

        #region List Boxes

        private void LoadAvailableListBox()
        {
            // Cleared first, so the calls from the constructor and from Clear do not duplicate
            // keys.
            listAvailable.Items.Clear();

            foreach (String key in rptMultiYear.ReportMultiYearFormulaNames.Keys)
            {
                listAvailable.Items.Add(key);
            }
        }

        private void LoadInUseListBox()
        {
            listInUse.Items.Clear();
        }

        private void MoveFormulaToInUse(Int32 index)
        {
            // Acts only while index is still the selected row and fewer than 8 formulas are in
            // use. At 8 the call does nothing, which enforces the limit shown as "(Max 8)".
            if (listAvailable.SelectedIndex == index && listInUse.Items.Count < 8)
            {
                Object o = listAvailable.SelectedItem;
                // A name already in use is not added twice; it is only dropped from the available
                // list.
                if (!listInUse.Items.Contains(o))
                {
                    listInUse.Items.Add(o);
                    listAvailable.Items.RemoveAt(index);
                }
                else
                {
                    listAvailable.Items.RemoveAt(index);
                }
            }
        }
        private void RemoveFormulaFromInUse(Int32 index)
        {
            // Acts only while index is the selected row. The available list has no size limit.
            if (listInUse.SelectedIndex == index)
            {
                Object o = listInUse.SelectedItem;
                // If the name is already available, the in-use entry is dropped without adding a
                // duplicate.
                if (!listAvailable.Items.Contains(o))
                {
                    listAvailable.Items.Add(o);
                    listInUse.Items.RemoveAt(index);
                }
                else
                {
                    listInUse.Items.RemoveAt(index);
                }
            }
        }

        #endregion

        #region Event Handlers

        private void btnMoveToUseClicked(Object sender, EventArgs e)
        {
            // Needs a selected available row whose name is not already in use. The count label and
            // the dirty flag are updated even when nothing moved.
            if (listAvailable.SelectedIndex >= 0 && !listInUse.Items.Contains(listAvailable.SelectedItem)) { MoveFormulaToInUse(listAvailable.SelectedIndex); }
            lblInUseFormulas.Text = String.Format("In Use: ({0})", listInUse.Items.Count);

            OnUpdate(sender,e);
        }

        private void btnRemoveFromUseClicked(Object sender, EventArgs e)
        {
            // Any selected in-use row can be removed. With no selection (-1), only the label and
            // the dirty flag are refreshed.
            if (listInUse.SelectedIndex >= 0) { RemoveFormulaFromInUse(listInUse.SelectedIndex); }
            lblInUseFormulas.Text = String.Format("In Use: ({0})", listInUse.Items.Count);

            OnUpdate(sender,e);
        }

        private void btnMoveUpClicked(Object sender, EventArgs e)
        {
            // Index 0 is excluded because the top row cannot move up. For selected index 2, the
            // item is removed, reinserted at 1 and the selection set to 1, so repeated clicks keep
            // walking it upward.
            if (listInUse.SelectedIndex > 0)
            {
                Object o = listInUse.SelectedItem;
                Int32 tempIndex = listInUse.SelectedIndex;

                listInUse.Items.RemoveAt(tempIndex);

                listInUse.Items.Insert(tempIndex - 1, o);

                listInUse.SelectedIndex = tempIndex - 1;

                OnUpdate(sender, e);            
            }
        }

        private void btnMoveDownClicked(Object sender, EventArgs e)
        {
            // The last row and the no-selection value -1 are excluded. With 4 items, index 3
            // cannot move down, while index 2 moves to 3.
            if (listInUse.SelectedIndex >= 0 && listInUse.SelectedIndex < listInUse.Items.Count - 1)
            {
                Object o = listInUse.SelectedItem;
                Int32 tempIndex = listInUse.SelectedIndex;

                listInUse.Items.RemoveAt(tempIndex);

                listInUse.Items.Insert(tempIndex + 1, o);
                
                // Selecting the moved item again keeps it selected, so repeated clicks keep
                // walking it downward.
                listInUse.SelectedIndex= tempIndex+1;

                OnUpdate(sender, e);
            }
        }

        #endregion

        #region Dirty Flags

        private void OnUpdate(object sender, EventArgs e)
        {
            // Loads raise IsLoadingData, so radio buttons set in code during a load are not
            // counted as user edits.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.gbLoading = new System.Windows.Forms.GroupBox();
            this.rbMetric = new System.Windows.Forms.RadioButton();
            this.rbEnglish = new System.Windows.Forms.RadioButton();
            this.listAvailable = new System.Windows.Forms.ListBox();
            this.listInUse = new System.Windows.Forms.ListBox();
            this.lblAvailableFormulas = new System.Windows.Forms.Label();
            this.lblInUseFormulas = new System.Windows.Forms.Label();
            this.btnMoveToUse = new System.Windows.Forms.Button();
            this.btnRemoveFromUse = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.lblMaxNumFormula = new System.Windows.Forms.Label();
            this.gbLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(93, 13);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Summary Columns";
            // 
            // gbLoading
            // 
            this.gbLoading.Controls.Add(this.rbMetric);
            this.gbLoading.Controls.Add(this.rbEnglish);
            this.gbLoading.Location = new System.Drawing.Point(15, 35);
            this.gbLoading.Name = "gbLoading";
            this.gbLoading.Size = new System.Drawing.Size(112, 77);
            this.gbLoading.TabIndex = 0;
            this.gbLoading.TabStop = false;
            this.gbLoading.Text = "Loading Units";
            // 
            // rbMetric
            // 
            this.rbMetric.AutoSize = true;
            this.rbMetric.Location = new System.Drawing.Point(6, 42);
            this.rbMetric.Name = "rbMetric";
            this.rbMetric.Size = new System.Drawing.Size(97, 17);
            this.rbMetric.TabIndex = 2;
            this.rbMetric.TabStop = true;
            this.rbMetric.Text = "Metric (kg/day)";
            this.rbMetric.UseVisualStyleBackColor = true;
            // 
            // rbEnglish
            // 
            this.rbEnglish.AutoSize = true;
            this.rbEnglish.Location = new System.Drawing.Point(6, 19);
            this.rbEnglish.Name = "rbEnglish";
            this.rbEnglish.Size = new System.Drawing.Size(98, 17);
            this.rbEnglish.TabIndex = 1;
            this.rbEnglish.TabStop = true;
            this.rbEnglish.Text = "English (lb/day)";
            this.rbEnglish.UseVisualStyleBackColor = true;
            // 
            // listAvailable
            // 
            this.listAvailable.FormattingEnabled = true;
            this.listAvailable.Location = new System.Drawing.Point(15, 168);
            this.listAvailable.Name = "listAvailable";
            this.listAvailable.Size = new System.Drawing.Size(150, 355);
            this.listAvailable.TabIndex = 3;
            // 
            // listInUse
            // 
            this.listInUse.FormattingEnabled = true;
            this.listInUse.Location = new System.Drawing.Point(210, 168);
            this.listInUse.Name = "listInUse";
            this.listInUse.Size = new System.Drawing.Size(150, 355);
            this.listInUse.TabIndex = 4;
            // 
            // lblAvailableFormulas
            // 
            this.lblAvailableFormulas.AutoSize = true;
            this.lblAvailableFormulas.Location = new System.Drawing.Point(12, 142);
            this.lblAvailableFormulas.Name = "lblAvailableFormulas";
            this.lblAvailableFormulas.Size = new System.Drawing.Size(53, 13);
            this.lblAvailableFormulas.TabIndex = 7;
            this.lblAvailableFormulas.Text = "Available:";
            // 
            // lblInUseFormulas
            // 
            this.lblInUseFormulas.AutoSize = true;
            this.lblInUseFormulas.Location = new System.Drawing.Point(207, 139);
            this.lblInUseFormulas.Name = "lblInUseFormulas";
            this.lblInUseFormulas.Size = new System.Drawing.Size(41, 13);
            this.lblInUseFormulas.TabIndex = 8;
            this.lblInUseFormulas.Text = "In Use:";
            // 
            // btnMoveToUse
            // 
            this.btnMoveToUse.Location = new System.Drawing.Point(172, 264);
            this.btnMoveToUse.Name = "btnMoveToUse";
            this.btnMoveToUse.Size = new System.Drawing.Size(32, 23);
            this.btnMoveToUse.TabIndex = 5;
            this.btnMoveToUse.Text = "--->";
            this.btnMoveToUse.UseVisualStyleBackColor = true;
            // 
            // btnRemoveFromUse
            // 
            this.btnRemoveFromUse.Location = new System.Drawing.Point(172, 351);
            this.btnRemoveFromUse.Name = "btnRemoveFromUse";
            this.btnRemoveFromUse.Size = new System.Drawing.Size(32, 23);
            this.btnRemoveFromUse.TabIndex = 8;
            this.btnRemoveFromUse.Text = "<---";
            this.btnRemoveFromUse.UseVisualStyleBackColor = true;
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(172, 293);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(32, 23);
            this.btnMoveUp.TabIndex = 6;
            this.btnMoveUp.Text = "UP";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new System.Drawing.Point(172, 322);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(32, 23);
            this.btnMoveDown.TabIndex = 7;
            this.btnMoveDown.Text = "DN";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            // 
            // lblMaxNumFormula
            // 
            this.lblMaxNumFormula.AutoSize = true;
            this.lblMaxNumFormula.Location = new System.Drawing.Point(226, 152);
            this.lblMaxNumFormula.Name = "lblMaxNumFormula";
            this.lblMaxNumFormula.Size = new System.Drawing.Size(42, 13);
            this.lblMaxNumFormula.TabIndex = 13;
            this.lblMaxNumFormula.Text = "(Max 8)";
            // 
            // frmSummaryColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.lblMaxNumFormula);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnRemoveFromUse);
            this.Controls.Add(this.btnMoveToUse);
            this.Controls.Add(this.lblInUseFormulas);
            this.Controls.Add(this.lblAvailableFormulas);
            this.Controls.Add(this.listInUse);
            this.Controls.Add(this.listAvailable);
            this.Controls.Add(this.gbLoading);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSummaryColumns";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmComments";
            this.gbLoading.ResumeLayout(false);
            this.gbLoading.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
