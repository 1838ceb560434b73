/*
 * Edits one report column's settings, kept under the CyvaRix/Data/C2 element of an XML report
 * document: a facility/location/parameter selection plus filter number and filter area text.
 * LoadData copies that element's children into the controls and the _flp field. User edits mark
 * the dialog dirty through OnUpdate. UpdateData writes _flp and the two text boxes back into the
 * same elements. The selection lives in _flp, not in the read-only text box, which only shows
 * _flp.ToString(), so each path that changes the selection replaces _flp and then refreshes that
 * text.
 */
using ZendeLia;
using System.Windows.Forms;

namespace CyvaRix
{
    public class frmColumnGeneral2 : baseReportDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblColumn;
        private ZendeLiaTextBox atbLocationParameter;
        private Label lblLocationParameter;
        private Button btnReset;
        private Label lblFilterNumber;
        private TextBox txtFilterNumber;
        private Label lblFilterArea;
        private TextBox txtFilterArea;
        /// <summary>
        /// The selection UpdateData writes back; it starts as a new FLP, so it is non-null before
        /// LoadData or the picker runs.
        /// </summary>
        private FLP _flp = new FLP();

        public frmColumnGeneral2()
        {
            // The handlers are attached after InitializeComponent because the control fields stay
            // null until it creates them.
            InitializeComponent();
            atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            txtFilterNumber.TextChanged += new System.EventHandler(OnUpdate);
            txtFilterArea.TextChanged += new System.EventHandler(OnUpdate);
        }

        private void atbLocationParameter_OnButtonClick(object sender, System.EventArgs e)
        {
            // GetFLP is given the current selection. A null result means no new choice, so _flp
            // and the display keep their values.
            FLP fLP = GetFLP(_flp);
            if (fLP != null)
            {
                _flp = fLP;
                // Setting the text raises TextChanged, so a successful pick marks the dialog dirty
                // through OnUpdate.
                atbLocationParameter.Text = _flp.ToString();
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            // Clear runs outside a loading pass, so each filter box that held text raises
            // TextChanged and the reset leaves the dialog dirty.
            Clear();
        }

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // LoadData raises this flag around its own assignments, so filling controls from the
            // document does not count as a user edit.
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // This is set before any control is touched, so every TextChanged raised until it
                // is lowered is ignored by OnUpdate.
                IsLoadingData = true;
                // The caption replaces the designer's placeholder, even when the C2 element is
                // absent.
                lblColumn.Text = "Wash Water 1, Gallons";
                System.Xml.XmlNode xmlNode = null;
                xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/C2");
                // With no C2 element, the controls and _flp keep whatever they held before.
                if (xmlNode != null)
                {
                    // The three names rebuild _flp completely, so an earlier pick is replaced, not
                    // merged.
                    _flp = new FLP(XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "FacName"), XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "LocName"), XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "ParName"));
                    atbLocationParameter.Text = _flp.ToString();
                    txtFilterNumber.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "FilterNumber");
                    txtFilterArea.Text = XmlNodeEx.SelectNodeTextOrReportError(xmlNode, "FilterArea");
                }
                IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            // A null document is returned as null, with nothing written.
            if (ReportSource != null)
            {
                System.Xml.XmlNode xmlNode = ReportSource.SelectSingleNode("CyvaRix/Data/C2");
                if (xmlNode != null)
                {
                    // Only child elements that already exist are overwritten. A missing one is
                    // skipped and never created.
                    System.Xml.XmlNode var = xmlNode.SelectSingleNode("FacName");
                    if (var != null)
                    {
                        // The names come from _flp, not from the display text, so this writes the
                        // last loaded, picked or cleared selection.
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
                    var = xmlNode.SelectSingleNode("FilterNumber");
                    if (var != null)
                    {
                        var.InnerText = txtFilterNumber.Text;
                    }
                    var = xmlNode.SelectSingleNode("FilterArea");
                    if (var != null)
                    {
                        var.InnerText = txtFilterArea.Text;
                    }
                }
            }
            // The same document instance is returned, now edited in place.
            return ReportSource;
        }

        public override void Clear()
        {
            // A new FLP replaces the selection, so a later UpdateData writes the names of an empty
            // FLP.
            _flp = new FLP();
            atbLocationParameter.Text = null;
            // Assigning null makes a TextBox show an empty string, which UpdateData then writes
            // into FilterNumber.
            txtFilterNumber.Text = null;
            txtFilterArea.Text = null;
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
        /// The selection box is read-only in Modal mode and its button is wired to the picker
        /// handler, so _flp changes only through GetFLP, LoadData or Clear.
        /// </summary>
        private void InitializeComponent()
        {
            lblColumn = new Label();
            atbLocationParameter = new ZendeLiaTextBox();
            lblLocationParameter = new Label();
            btnReset = new Button();
            lblFilterNumber = new Label();
            txtFilterNumber = new TextBox();
            lblFilterArea = new Label();
            txtFilterArea = new TextBox();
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
            lblFilterNumber.AutoSize = true;
            lblFilterNumber.Location = new System.Drawing.Point(12, 134);
            lblFilterNumber.Name = "lblFilterNumber";
            lblFilterNumber.Size = new System.Drawing.Size(27, 13);
            lblFilterNumber.TabIndex = 2;
            lblFilterNumber.Text = "No.:";
            txtFilterNumber.Location = new System.Drawing.Point(20, 150);
            txtFilterNumber.Name = "txtFilterNumber";
            txtFilterNumber.Size = new System.Drawing.Size(140, 20);
            txtFilterNumber.TabIndex = 2;
            lblFilterArea.AutoSize = true;
            lblFilterArea.Location = new System.Drawing.Point(12, 193);
            lblFilterArea.Name = "lblFilterArea";
            lblFilterArea.Size = new System.Drawing.Size(94, 13);
            lblFilterArea.TabIndex = 3;
            lblFilterArea.Text = "Area (square feet):";
            txtFilterArea.Location = new System.Drawing.Point(20, 209);
            txtFilterArea.Name = "txtFilterArea";
            txtFilterArea.Size = new System.Drawing.Size(140, 20);
            txtFilterArea.TabIndex = 3;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(lblFilterArea);
            Controls.Add(txtFilterArea);
            Controls.Add(lblFilterNumber);
            Controls.Add(txtFilterNumber);
            Controls.Add(btnReset);
            Controls.Add(lblLocationParameter);
            Controls.Add(atbLocationParameter);
            Controls.Add(lblColumn);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmColumnGeneral2";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "frmColumnGeneral2";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
