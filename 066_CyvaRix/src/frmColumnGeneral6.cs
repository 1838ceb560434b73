/*
 * Edits the facility, location and parameter triple for the report column under CyvaRix/Data/C6.
 * LoadData reads the three child texts into _flp and shows its text in a read-only box. A click on
 * the box's button passes _flp to GetFLP and adopts a non-null result, and UpdateData stores the
 * FLP fields back in the same children. Saving uses _flp alone. Text changes outside loading set
 * IsDirty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Setup panel for the "Manganese, Tap" column. It is bound to the FacName, LocName and ParName
    /// children of CyvaRix/Data/C6.
    /// </summary>
    public class frmColumnGeneral6 : baseReportDialog
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Button btnReset;
        /// <summary>
        /// The values UpdateData writes; replaced on load, pick and Clear.
        /// </summary>
        private FLP _flp = new FLP();

        public frmColumnGeneral6()
        {
            InitializeComponent();

            // Connected after the controls are built; text set by code also reaches OnUpdate.
            this.atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // True while the box is filled from the XML, so OnUpdate does not set IsDirty.
                this.IsLoadingData = true;

                this.lblColumn.Text = "Manganese, Tap";

                XmlNode node = null;
                node = ReportSource.SelectSingleNode("CyvaRix/Data/C6");

                // No C6 node leaves the prior _flp and text in place.
                if (node != null)
                {
                    
                    _flp = new FLP(node.SelectNodeTextOrReportError("FacName"),
                                   node.SelectNodeTextOrReportError("LocName"),
                                   node.SelectNodeTextOrReportError("ParName"));

                   this.atbLocationParameter.Text = _flp.ToString();
                }

                this.IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            // Nodes are changed in place and the given instance is returned; a null document comes
            // back as null.
            if (ReportSource != null)
            {
                //Column Name
                XmlNode ColumnNode = ReportSource.SelectSingleNode("CyvaRix/Data/C6");

                if (ColumnNode != null)
                {
                    XmlNode updateNode = ColumnNode.SelectSingleNode("FacName");
                    // Only existing children are written; none are created.
                    if (updateNode != null)
                    {
                        updateNode.InnerText = _flp.FacName;
                    }

                    updateNode = ColumnNode.SelectSingleNode("LocName");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = _flp.LocName;
                    }

                    updateNode = ColumnNode.SelectSingleNode("ParName");
                    if (updateNode != null)
                    {
                        updateNode.InnerText = _flp.ParName;
                    }
                }
            }

            return ReportSource;
        }

        public override void Clear()
        {
            _flp = new FLP();
            // Emptying a filled box triggers OnUpdate and sets IsDirty.
            this.atbLocationParameter.Text = null;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            FLP flp = GetFLP(_flp);
            
            // A null result keeps the existing selection.
            if (flp != null)
            {
                _flp = flp;
                this.atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (this.IsLoadingData == false)
            {
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLiaTextBox();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(55, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Parameter";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameter.TabIndex = 1;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location Parameter:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(305, 37);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(55, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmColumnGeneral6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmColumnGeneral6";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmColumnGeneral6";
            this.ResumeLayout(false);
            this.PerformLayout();
        }        

        #endregion
    }
}
