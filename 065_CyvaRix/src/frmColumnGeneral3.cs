/*
 * Edits the report column kept under CyvaRix/Data/C3, which holds only a
 * facility/location/parameter selection. LoadData fills _flp and its display from the element's
 * FacName, LocName and ParName children. The picker button or Reset can then replace _flp, and
 * UpdateData writes its three names back into those same children. OnUpdate sets IsDirty for edits
 * but skips changes made while IsLoadingData is raised.
 */
using ZendeLia;
using System.Windows.Forms;

namespace CyvaRix
{
    public class frmColumnGeneral3 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        /// <summary>
        /// This is the only data the dialog saves. It is never null, because each path that assigns
        /// it uses a new or non-null FLP.
        /// </summary>
        private FLP _flp = new FLP();

        public frmColumnGeneral3()
        {
            // InitializeComponent must run first, because atbLocationParameter is null until it is
            // created there.
            InitializeComponent();
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
        }

        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // A null result from GetFLP leaves the current selection and its display unchanged.
            FLP fLP = GetFLP(_flp);
            if (fLP != null)
            {
                _flp = fLP;
                // This assignment raises TextChanged, so a completed pick sets IsDirty.
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            // Reset discards the selection without reading the document again.
            Clear();
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // This guard separates text set by LoadData from changes the user makes.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // The flag is raised before the caption and text change, so those assignments do
                // not set IsDirty.
                IsLoadingData = true;
                // The caption is set whether or not the C3 element exists.
                lblColumn.Text = "Filt Run 1, Hrs";
                System.Xml.XmlNode xmlNode = null;
                xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/C3");
                // If the element is missing, _flp keeps its earlier value.
                if (xmlNode != null)
                {
                    _flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                }
                IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // A null document skips every write and is returned as null.
            if (ReportSource != null)
            {
                System.Xml.XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/C3");
                if (xmlNode != null)
                {
                    // Each name is written only if its element already exists, so missing children
                    // are left missing.
                    System.Xml.XmlNode var = xmlNode.SelectSingleNode("FacName");
                    if (var != null)
                    {
                        var.InnerText = _flp.FacName;
                    }
                    var = xmlNode.SelectSingleNode("LocName");
                    if (var != null)
                    {
                        var.InnerText = _flp.LocName;
                    }
                    var = xmlNode.SelectSingleNode("ParName");
                    if (var != null)
                    {
                        var.InnerText = _flp.ParName;
                    }
                }
            }
            // The caller gets back the same document it passed in, edited in place.
            return ReportSource;
        }

        public override void Clear()
        {
            // UpdateData after Clear writes the names of an empty FLP, not the last loaded ones.
            _flp = new FLP();
            atbLocationParameter.Text = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The selection box is read-only, so typing cannot change it. Its button handler and
        /// LoadData are the ways to set its text.
        /// </summary>
        private void InitializeComponent()
        {
            lblColumn = new Label();
            atbLocationParameter = new ZendeLiaTextBox();
            lblLocationParameter = new Label();
            btnReset = new Button();
            SuspendLayout();
            lblColumn.AutoSize = true;
            lblColumn.Location = new System.Drawing.Point(12, 9);
            lblColumn.Name = "lblColumn";
            lblColumn.Size = new System.Drawing.Size(55, 13);
            lblColumn.TabIndex = 0;
            lblColumn.Text = "Parameter";
            atbLocationParameter.ZendeLia_Mode = ZendeLiaTextBoxMode.Modal;
            atbLocationParameter.BackColor = System.Drawing.SystemColors.ButtonFace;
            atbLocationParameter.Location = new System.Drawing.Point(20, 91);
            atbLocationParameter.Name = "atbLocationParameter";
            atbLocationParameter.ReadOnly = true;
            atbLocationParameter.Size = new System.Drawing.Size(340, 20);
            atbLocationParameter.TabIndex = 1;
            atbLocationParameter.OnButtonClick += new System.EventHandler(atbLocationParameter_OnButtonClick);
            lblLocationParameter.AutoSize = true;
            lblLocationParameter.Location = new System.Drawing.Point(12, 75);
            lblLocationParameter.Name = "lblLocationParameter";
            lblLocationParameter.Size = new System.Drawing.Size(137, 13);
            lblLocationParameter.TabIndex = 1;
            lblLocationParameter.Text = "Facility:Location Parameter:";
            btnReset.Location = new System.Drawing.Point(305, 37);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(55, 23);
            btnReset.TabIndex = 4;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(btnReset_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(btnReset);
            Controls.Add(lblLocationParameter);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblColumn);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmColumnGeneral3";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "frmColumnGeneral3";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
