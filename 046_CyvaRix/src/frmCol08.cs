/*
 * Moves one report column's facility:location:parameter choice and decimal count between two
 * controls and the report XML. LoadData fills the controls while IsLoadingData is raised, so
 * OnUpdate does not mark the page dirty. After that, any change from the picker button, the
 * spinner or Reset passes through the change events and sets IsDirty. UpdateData later splits the
 * read-only box on colons and writes the parts and the spinner value into existing child nodes of
 * the document it was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Editor page for report column Col08, the soda-ash column. It has no header field and reads
    /// and writes FacName, LocName, ParName and Decimals under CyvaRix/Data/Columns/Col08.
    /// </summary>
    public class frmCol08 : baseReportDialog
    {
        //*************************************************************************
        // Constructor
        //*************************************************************************
        public frmCol08()
        {
            // InitializeComponent has to come first, because the handlers attached below need the
            // controls it creates.
            InitializeComponent();
            atbLocationParameter.TextChanged += new EventHandler(OnUpdate);
            nupdnDecimal.ValueChanged += new EventHandler(OnUpdate);
        }

        //*************************************************************************
        // Event: OnUpdate
        //*************************************************************************
        private void OnUpdate(object sender, EventArgs e)
        {
            // This only ever sets IsDirty and never clears it. While LoadData holds IsLoadingData
            // true, the change events it triggers are ignored, so a page that has just been loaded
            // stays clean.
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
            // The current text is wrapped in an FLP and passed to the base picker as the starting
            // choice. A null result leaves both controls as they were. A non-null one replaces the
            // text and resets the decimals to the FLP's value, which marks the page dirty through
            // the change events.
            FLP flp;

            //Get the selected facility/location/parameter
            if ((flp = base.GetFLP(new FLP(atbLocationParameter.Text))) != null)
            {
                //Save the shortname
                atbLocationParameter.Text = flp.ToString();

                //Gen default decimal
                nupdnDecimal.Value = flp.Decimal;
            }
        }

        //*************************************************************************
        // Method: LoadData
        //*************************************************************************
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode DataNode;

            //Validate
            if (ReportSource != null)
            {
                //Turn on loading data flag (turns off events)
                this.IsLoadingData = true;

                // Get Data node
                DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col08");

                //Validate
                if (DataNode != null)
                {
                    // The three names are combined into one FLP, so the box shows the same
                    // flp.ToString() form the picker produces.
                    string facName = DataNode.SelectNodeTextOrReportError("FacName");
                    string locName = DataNode.SelectNodeTextOrReportError("LocName");
                    string parName = DataNode.SelectNodeTextOrReportError("ParName");
                    var flp = new FLP(facName, locName, parName);

                    atbLocationParameter.Text = flp.ToString();
                    // TryParse leaves value at 0 when Decimals is empty or not an integer, so
                    // "abc" loads as 0. The spinner's bounds are 0 to 10.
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
                DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/Columns/Col08");

                //Validate
                if (DataNode != null)
                {
                    // For example, "Plant:Well2:Flow" splits into three parts and "Plant" alone
                    // into one. Any parts after the third are not saved.
                    string[] values = atbLocationParameter.Text.Split(':');

                    //Save the facname
                    Node = DataNode.SelectSingleNode("FacName");
                    // Each child is written only if it already exists. UpdateData creates no
                    // nodes, so missing children stay missing.
                    if (Node != null)
                    {
                        Node.InnerText = values[0];
                    }

                    //Save the locname.
                    Node = DataNode.SelectSingleNode("LocName");
                    if (Node != null)
                    {
                        // With fewer than two parts, LocName is blanked rather than keeping its
                        // old value.
                        Node.InnerText = (values.Length > 1) ? values[1] : "";
                    }

                    //Save the parname
                    Node = DataNode.SelectSingleNode("ParName");
                    if (Node != null)
                    {
                        Node.InnerText = (values.Length > 2) ? values[2] : "";
                    }

                    //Save report decimals
                    Node = DataNode.SelectSingleNode("Decimals");
                    if (Node != null)
                    {
                        // A value of 2 is stored as "2", which LoadData's int.TryParse reads back.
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
            // These go through the Text and Value setters, so when a value actually changes,
            // OnUpdate marks the page dirty.
            atbLocationParameter.Text = null;
            nupdnDecimal.Value = 0;
        }

        //*************************************************************************
        // Private Event: btnReset_Click
        //*************************************************************************
        private void btnReset_Click(object sender, EventArgs e)
        {
            // This clears only the controls. The XML is unchanged until UpdateData copies the
            // cleared values in.
            Clear();
        }
        ///// <summary> 
        ///// Clean up any resources being used.
        ///// </summary>
        ///// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.btnReset = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(75, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Soda Ash (lbs)";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.AutoSize = true;
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 42);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            this.lblLocationParameter.TabIndex = 0;
            this.lblLocationParameter.Text = "Facility:Location:Parameter:";
            // 
            // lblDecimal
            // 
            this.lblDecimal.AutoSize = true;
            this.lblDecimal.Location = new System.Drawing.Point(12, 84);
            this.lblDecimal.Name = "lblDecimal";
            this.lblDecimal.Size = new System.Drawing.Size(48, 13);
            this.lblDecimal.TabIndex = 3;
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
            this.atbLocationParameter.TabIndex = 0;
            this.atbLocationParameter.OnButtonClick += new System.EventHandler(this.atbLocationParameter_OnButtonClick);
            // 
            // nupdnDecimal
            // 
            this.nupdnDecimal.Location = new System.Drawing.Point(20, 100);
            this.nupdnDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdnDecimal.Name = "nupdnDecimal";
            this.nupdnDecimal.Size = new System.Drawing.Size(40, 20);
            this.nupdnDecimal.TabIndex = 4;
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
            // frmCol08
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.nupdnDecimal);
            this.Controls.Add(this.atbLocationParameter);
            this.Controls.Add(this.lblDecimal);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCol08";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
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
        /// The box is read-only, so its colon-separated text changes only through the picker
        /// button, LoadData or Clear.
        /// </summary>
        private ZendeLia.ZendeLiaTextBox atbLocationParameter;
        private System.Windows.Forms.NumericUpDown nupdnDecimal;
        private System.Windows.Forms.Button btnReset;
    }
}
