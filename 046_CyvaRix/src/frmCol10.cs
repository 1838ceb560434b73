/*
 * Keeps a report column's facility:location:parameter choice, free-text header and decimal count
 * in step between three controls and the report XML. LoadData fills all three while IsLoadingData
 * is raised, so OnUpdate does not treat the loaded values as edits. After that, changes from
 * picking, typing a header, spinning or Reset set IsDirty through the controls' change events.
 * UpdateData splits the read-only box on colons and writes the parts, the header text and the
 * decimals into existing Col10 children, then returns the document it was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Editor page for report column Col10, the chemical-used column. It reads and writes the
    /// FacName, LocName, ParName, Header and Decimals children of CyvaRix/Data/Columns/Col10.
    /// </summary>
    public class frmCol10 : baseReportDialog
    {
        //*************************************************************************
        // Constructor
        //*************************************************************************
        public frmCol10()
        {
            // The controls must exist before their events can be subscribed, so
            // InitializeComponent comes first.
            InitializeComponent();
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            // The header box is the one field here the user types in freely, so its TextChanged
            // event also feeds the dirty check.
            txtHeader.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        //*************************************************************************
        // Event: OnUpdate
        //*************************************************************************
        private void OnUpdate(object sender, EventArgs e)
        {
            // This only sets IsDirty, never clears it. Changes made while LoadData runs are
            // skipped so that a freshly loaded page is not reported as edited.
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        //********************************************************
        // Event: atbLocationParameter_OnButtonClick
        //********************************************************
        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            // GetFLP is seeded with the box's text. A null result leaves every control alone. A
            // non-null one replaces the text, empties the header and applies the FLP's decimals,
            // and each of these raises a change event that sets IsDirty.
            FLP flp;

            //Get the selected facility/location/parameter
            if ((flp = base.GetFLP(new FLP(atbLocationParameter.Text))) != null)
            {
                //Save the shortname
                atbLocationParameter.Text = flp.ToString();

                //Gen default header
                txtHeader.Text = "" ;

                //Gen default decimal
                nupdnDecimal.Value = flp.Decimal;
            }
        }

        //*************************************************************************
        // Method: LoadData
        //*************************************************************************
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A missing Col10 element leaves the controls with their old values, though the
            // loading flag is still cleared afterwards.
            XmlNode DataNode;

            //Validate
            if (ReportSource != null)
            {
                //Turn on loading data flag (turns off events)
                this.IsLoadingData = true;

                // Get Data node
                DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col10");

                //Validate
                if (DataNode != null)
                {
                    string facName = DataNode.SelectNodeTextOrReportError("FacName");
                    string locName = DataNode.SelectNodeTextOrReportError("LocName");
                    string parName = DataNode.SelectNodeTextOrReportError("ParName");
                    // Recombining the stored names into an FLP makes the box show the same form
                    // that a pick from the picker gives.
                    var flp = new FLP(facName, locName, parName);

                    atbLocationParameter.Text = flp.ToString();
                    // The header is copied unchanged, so line breaks stored in the XML appear in
                    // the multiline box.
                    txtHeader.Text = DataNode.SelectNodeTextOrReportError("Header");
                    // An empty or non-numeric Decimals value leaves value at 0. The spinner's
                    // range is 0 to 10.
                    int.TryParse(DataNode.SelectNodeTextOrReportError("Decimals"), out int value);
                    nupdnDecimal.Value = value;
                }

                //Turn off loading data
                this.IsLoadingData = false;
            }
        }

        //*************************************************************************
        // Method: UpdateData
        //*************************************************************************
        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode DataNode;
            XmlNode Node;

            //Validate
            if (ReportSource != null)
            {
                //Get Data node
                DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col10");

                //Validate
                if (DataNode != null)
                {
                    // For example, "Plant:Tank1:Chlorine" yields three parts and "Plant" alone
                    // yields one. Parts after the third are not saved.
                    string[] values = atbLocationParameter.Text.Split(':');

                    //Save the facname
                    Node = DataNode.SelectSingleNode("FacName");
                    // Every write checks that the child exists. Missing children are never added,
                    // so they stay missing.
                    if (Node != null)
                    {
                        Node.InnerText = values[0];
                    }

                    //Save the locname.
                    Node = DataNode.SelectSingleNode("LocName");
                    if (Node != null)
                    {
                        // LocName and ParName are blanked when their part is missing, so an old
                        // value is not carried over.
                        Node.InnerText = (values.Length > 1) ? values[1] : "";
                    }

                    //Save the parname
                    Node = DataNode.SelectSingleNode("ParName");
                    if (Node != null)
                    {
                        Node.InnerText = (values.Length > 2) ? values[2] : "";
                    }

                    //Save report header
                    Node = DataNode.SelectSingleNode("Header");
                    if (Node != null)
                    {
                        // The multiline header text, including any line breaks, becomes the node's
                        // text without changes.
                        Node.InnerText = txtHeader.Text;
                    }

                    //Save report decimals
                    Node = DataNode.SelectSingleNode("Decimals");
                    if (Node != null)
                    {
                        // For example, a value of 4 is saved as "4", which LoadData reads back
                        // with int.TryParse.
                        Node.InnerText = nupdnDecimal.Value.ToString();
                    }
                }
            }

            //Return Report Source
            return ReportSource;
        }

        //*************************************************************************
        // Method: Clear
        //*************************************************************************
        public override void Clear()
        {
            // All three setters raise change events, so Reset can mark the page dirty when a field
            // actually changes.
            atbLocationParameter.Text = "";
            txtHeader.Text = "";
            nupdnDecimal.Value = 0;
        }

        //*************************************************************************
        // Private Event: btnReset_Click
        //*************************************************************************
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only the controls are cleared. The report XML keeps its old values until UpdateData
            // runs.
            Clear();
        }
        ///// <summary> 
        ///// Clean up any resources being used.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call. The base form's
            // cleanup always runs.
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.lblDecimal = new System.Windows.Forms.Label();
            this.atbLocationParameter = new ZendeLia.ZendeLiaTextBox();
            this.nupdnDecimal = new System.Windows.Forms.NumericUpDown();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(100, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Chemical Used (lbs)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 1;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 156);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 5;
            this.lblDecimal.Text = "Decimal:";
            // 
            // atbLocationParameter
            // 
            this.atbLocationParameter.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameter.Location = new System.Drawing.Point(20, 58);
            this.atbLocationParameter.Name = "atbLocationParameter";
            this.atbLocationParameter.ReadOnly = true;
            this.atbLocationParameter.Size = new System.Drawing.Size(308, 20);
            this.atbLocationParameter.TabIndex = 2;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 172);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 6;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 84);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(45, 13);
            this.lblHeader.TabIndex = 3;
            this.lblHeader.Text = "Header:";
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(20, 100);
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(65, 50);
            this.txtHeader.TabIndex = 4;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(300, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 22);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmCol10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.txtHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol10";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmCol10";
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLocationParameter;
        private System.Windows.Forms.Label lblDecimal;
        /// <summary>
        /// The box is read-only. It is filled by the picker, LoadData and Clear, and UpdateData
        /// splits it on colons.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Label lblHeader;
        /// <summary>
        /// Free-text column header, emptied whenever a new facility/location/parameter is picked.
        /// </summary>
        private System.Windows.Forms.TextBox txtHeader;
        private System.Windows.Forms.Button btnReset;
    }
}
