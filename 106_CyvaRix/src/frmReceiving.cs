/*
 * Edits the Receiving section of a report XML document: a stream name, two hauler counts, and two
 * facility/location/parameter triples stored as Truck1 (septage) and Truck2 (all other waste). The
 * triples live in FLP fields and are shown as read-only text that is changed only through the box
 * buttons. LoadData fills the controls and caches the document in _ReportSource. The two "..."
 * buttons hand that cached document to verify dialogs, which may replace it. UpdateData writes the
 * controls and triples back into the document it is given, then clears the cache, so LoadData must
 * run before the buttons are useful.
 */
using ZendeLia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyvaRix
{
	/// <summary>
	/// Implementation of the receiving data panel
	/// </summary>
	public class frmReceiving : baseReportDialog
	{
        /// <summary>
        /// Document reference used only by the verify dialogs; set by LoadData or by an accepted
        /// dialog, and cleared by UpdateData.
        /// </summary>
        private System.Xml.XmlDocument _ReportSource = null;
        /// <summary>
        /// Triples are replaced, never edited in place; UpdateData writes these objects, not the
        /// box text.
        /// </summary>
        private FLP                    _flpSeptage   = new FLP();
        private FLP                    _flpOther     = new FLP();
        
        private IContainer       components;
        private Label            lblColumn;
        private TextBox          txtHaulSeptage;
        private Label            lblHaulSeptage;
        private TextBox          txtRecStream;
        private Label            lblRecStream;
        private TextBox          txtHaulOther;
        private Label            lblHaulOther;
        private Label            label1;
        private Label            label2;
        private Label            label3;
        private Label            lblLocationParameter;
        private ZendeLiaTextBox    atbLocationParameterSeptage;
        private Label            label4;
        private ZendeLiaTextBox    atbLocationParameterOther;
        private Button           btnShowVerifyEffectForm;
        private Button           btnShowVerifyLaborForm;

        public frmReceiving()
		{
			this.InitializeComponent();

			this .txtRecStream              .TextChanged += new EventHandler(this.OnUpdate);
			this .txtHaulSeptage            .TextChanged += new EventHandler(this.OnUpdate);
			this .txtHaulOther              .TextChanged += new EventHandler(this.OnUpdate);
            this .atbLocationParameterSeptage.TextChanged += new EventHandler(this.OnUpdate);
            this .atbLocationParameterOther  .TextChanged += new EventHandler(this.OnUpdate);
        }
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			// The header is reset on every load, even when ReportSource is null.
			this.lblColumn.Text = "Receiving Stream / Trucked Waste";

			if (ReportSource != null)
			{
				// Suppresses OnUpdate while the controls are filled, so loading leaves IsDirty
				// unchanged.
				this.IsLoadingData = true;

                // The same document object is cached, not a copy.
                _ReportSource = ReportSource;

				System.Xml.XmlNode _Node = ReportSource.SelectSingleNode("CyvaRix/Data/Receiving");

				if (_Node != null)
				{
                    this.txtRecStream               .Text = _Node.SelectNodeTextOrReportError("RecStream");
                    this.txtHaulSeptage             .Text = _Node.SelectNodeTextOrReportError("HaulSeptage");
                    this.txtHaulOther               .Text = _Node.SelectNodeTextOrReportError("HaulOther");
                    // The Truck1 nodes feed the septage triple, and its ToString result is what
                    // the read-only box shows.
                    this._flpSeptage                      = new FLP (_Node.SelectNodeTextOrReportError("Truck1FacName")
                                                                  ,     _Node.SelectNodeTextOrReportError("Truck1LocName")
                                                                  ,     _Node.SelectNodeTextOrReportError("Truck1ParName"));
                    this.atbLocationParameterSeptage.Text =(_flpSeptage).ToString();
                    this._flpOther                        = new FLP  (  _Node.SelectNodeTextOrReportError("Truck2FacName")
                                                                  ,     _Node.SelectNodeTextOrReportError("Truck2LocName")
                                                                  ,     _Node.SelectNodeTextOrReportError("Truck2ParName"));
                    this.atbLocationParameterOther.Text  = (_flpOther).ToString();
                }
				this.IsLoadingData = false;
			}
		}

		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
				System.Xml.XmlNode _Node = ReportSource.SelectSingleNode("CyvaRix/Data/Receiving") ;
		       
		        if (_Node != null)
				{
                    System.Xml.XmlNode _tmpNode;
    
			        _tmpNode = _Node.SelectSingleNode("RecStream");
			        if (_tmpNode != null)
					{
						_tmpNode.InnerText = this.txtRecStream.Text;
					}

				    _tmpNode = _Node.SelectSingleNode("HaulSeptage");
			        if (_tmpNode != null)
					{
						_tmpNode.InnerText = this.txtHaulSeptage.Text;
					}

					_tmpNode = _Node.SelectSingleNode("HaulOther");
					if (_tmpNode != null)
					{
						_tmpNode.InnerText = this.txtHaulOther.Text;
					}
                    System.Xml.XmlNode _tmpNodeFac, _tmpNodeLoc, _tmpNodePar;
                    _tmpNodeFac = _Node.SelectSingleNode("Truck1FacName");
                    _tmpNodeLoc = _Node.SelectSingleNode("Truck1LocName");
                    _tmpNodePar = _Node.SelectSingleNode("Truck1ParName");
                    // The triple is written only when all three nodes exist, so a partial set
                    // leaves that truck's nodes untouched.
                    if (_tmpNodeFac != null && _tmpNodeLoc != null && _tmpNodePar != null)
                    {
                        _tmpNodeFac.InnerText = this._flpSeptage.FacName;
                        _tmpNodeLoc.InnerText = this._flpSeptage.LocName;
                        _tmpNodePar.InnerText = this._flpSeptage.ParName;
                    }
                    _tmpNodeFac = _Node.SelectSingleNode("Truck2FacName");
                    _tmpNodeLoc = _Node.SelectSingleNode("Truck2LocName");
                    _tmpNodePar = _Node.SelectSingleNode("Truck2ParName");
                    if (_tmpNodeFac != null && _tmpNodeLoc != null && _tmpNodePar != null)
                    {
                        _tmpNodeFac.InnerText = this._flpOther.FacName;
                        _tmpNodeLoc.InnerText = this._flpOther.LocName;
                        _tmpNodePar.InnerText = this._flpOther.ParName;
                    }
                }
			}

            // The cache is cleared even when ReportSource is null; until the next LoadData the
            // verify dialogs receive null.
            _ReportSource = null;

			return ReportSource;
		}

        /// <summary>
        /// A null from GetFLP leaves the triple and box unchanged. Otherwise a new FLP is copied
        /// from the result, and the box text change marks the panel dirty through OnUpdate.
        /// </summary>
        private void atbLocationParameterSeptage_OnButtonClick(object sender, EventArgs e)
        {
            FLP _flp = GetFLP(this._flpSeptage);
            if (_flp != null)
            {
                this._flpSeptage                      = new FLP(_flp);
                this.atbLocationParameterSeptage.Text =(_flpSeptage).ToString();
            }
        }

        private void atbLocationParameterOther_OnButtonClick(object sender, EventArgs e)
        {
            FLP _flp = GetFLP(this._flpOther);
            if (_flp != null)
            {
                this._flpOther                      = new FLP(_flp);
                this.atbLocationParameterOther.Text = (_flpOther).ToString();
            }
        }

        /// <summary>
        /// The cached document is replaced and the panel marked dirty only when the dialog returns
        /// OK and reports changes. The using block disposes the dialog either way.
        /// </summary>
        private void btnShowVerifyEffectForm_Click(object sender, EventArgs e)
        {
            using (var _f = new frmVerifyEffect())
            {
                _f.ReportSource = _ReportSource;

                if (_f.ShowDialog() == DialogResult.OK && _f.HasChanges)
                {
                    this._ReportSource = _f.ReportSource;
                    OnUpdate(sender, e);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the effect dialog, using frmVerifyLabor.
        /// </summary>
        private void btnShowVerifyLaborForm_Click(object sender, EventArgs e)
        {
            using (var _f = new frmVerifyLabor())
            {
                _f.ReportSource = _ReportSource;

                if (_f.ShowDialog() == DialogResult.OK && _f.HasChanges)
                {
                    this._ReportSource = _f.ReportSource;
                    OnUpdate(sender, e);
                }
            }
        }

        /// <summary>
        /// The triples go back to default FLP instances, so an UpdateData after Clear writes their
        /// values into the Truck nodes.
        /// </summary>
        public override void Clear()
        {
            this._flpSeptage               = new FLP();
            this._flpOther                 = new FLP();
            this.txtRecStream              .Text = null;
            this.txtHaulSeptage            .Text = null;
            this.txtHaulOther              .Text = null;
            this.atbLocationParameterSeptage.Text = null;
            this.atbLocationParameterOther  .Text = null;
        }

        /// <summary>
        /// Shared by the text boxes and the verify dialogs; changes made during LoadData are
        /// ignored.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both location boxes are read-only and in Modal mode, so they change only through their
        /// OnButtonClick handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblColumn = new System.Windows.Forms.Label();
            this.txtHaulSeptage = new System.Windows.Forms.TextBox();
            this.lblHaulSeptage = new System.Windows.Forms.Label();
            this.txtRecStream = new System.Windows.Forms.TextBox();
            this.lblRecStream = new System.Windows.Forms.Label();
            this.txtHaulOther = new System.Windows.Forms.TextBox();
            this.lblHaulOther = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLocationParameter = new System.Windows.Forms.Label();
            this.atbLocationParameterSeptage = new ZendeLia.ZendeLiaTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.atbLocationParameterOther = new ZendeLia.ZendeLiaTextBox();
            this.btnShowVerifyEffectForm = new System.Windows.Forms.Button();
            this.btnShowVerifyLaborForm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 9);
            this.lblColumn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(176, 13);
            this.lblColumn.TabIndex = 0;
            this.lblColumn.Text = "Receiving Stream / Trucked Waste";
            // 
            // txtHaulSeptage
            // 
            this.txtHaulSeptage.Location = new System.Drawing.Point(25, 415);
            this.txtHaulSeptage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtHaulSeptage.Name = "txtHaulSeptage";
            this.txtHaulSeptage.Size = new System.Drawing.Size(60, 20);
            this.txtHaulSeptage.TabIndex = 15;
            // 
            // lblHaulSeptage
            // 
            this.lblHaulSeptage.AutoSize = true;
            this.lblHaulSeptage.Location = new System.Drawing.Point(12, 399);
            this.lblHaulSeptage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHaulSeptage.Name = "lblHaulSeptage";
            this.lblHaulSeptage.Size = new System.Drawing.Size(71, 13);
            this.lblHaulSeptage.TabIndex = 14;
            this.lblHaulSeptage.Text = "Septage, etc:";
            // 
            // txtRecStream
            // 
            this.txtRecStream.Location = new System.Drawing.Point(25, 68);
            this.txtRecStream.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtRecStream.Name = "txtRecStream";
            this.txtRecStream.Size = new System.Drawing.Size(309, 20);
            this.txtRecStream.TabIndex = 2;
            // 
            // lblRecStream
            // 
            this.lblRecStream.AutoSize = true;
            this.lblRecStream.Location = new System.Drawing.Point(12, 52);
            this.lblRecStream.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRecStream.Name = "lblRecStream";
            this.lblRecStream.Size = new System.Drawing.Size(137, 13);
            this.lblRecStream.TabIndex = 1;
            this.lblRecStream.Text = "Name of Receiving Stream:";
            // 
            // txtHaulOther
            // 
            this.txtHaulOther.Location = new System.Drawing.Point(25, 459);
            this.txtHaulOther.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtHaulOther.Name = "txtHaulOther";
            this.txtHaulOther.Size = new System.Drawing.Size(60, 20);
            this.txtHaulOther.TabIndex = 17;
            // 
            // lblHaulOther
            // 
            this.lblHaulOther.AutoSize = true;
            this.lblHaulOther.Location = new System.Drawing.Point(12, 443);
            this.lblHaulOther.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHaulOther.Name = "lblHaulOther";
            this.lblHaulOther.Size = new System.Drawing.Size(53, 13);
            this.lblHaulOther.TabIndex = 16;
            this.lblHaulOther.Text = "All others:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 132);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Effect on Receiving Stream";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 166);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Labor Expended";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 366);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(246, 31);
            this.label3.TabIndex = 13;
            this.label3.Text = "Number of Part 364 haulers currently approved to transport wastes to the POTW:";
            // 
            // lblLocationParameter
            // 
            this.lblLocationParameter.Location = new System.Drawing.Point(12, 227);
            this.lblLocationParameter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLocationParameter.Name = "lblLocationParameter";
            this.lblLocationParameter.Size = new System.Drawing.Size(322, 32);
            this.lblLocationParameter.TabIndex = 9;
            this.lblLocationParameter.Text = "Facility:Location Parameter  - Septage, holding tank waste and portable toilet wa" +
    "ste volume  (gallons)";
            // 
            // atbLocationParameterSeptage
            // 
            this.atbLocationParameterSeptage.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterSeptage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterSeptage.Location = new System.Drawing.Point(20, 262);
            this.atbLocationParameterSeptage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.atbLocationParameterSeptage.Name = "atbLocationParameterSeptage";
            this.atbLocationParameterSeptage.ReadOnly = true;
            this.atbLocationParameterSeptage.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameterSeptage.TabIndex = 10;
            this.atbLocationParameterSeptage.OnButtonClick += new System.EventHandler(this.atbLocationParameterSeptage_OnButtonClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 295);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Facility:Location Parameter  - All other waste volume  (gallons):";
            // 
            // atbLocationParameterOther
            // 
            this.atbLocationParameterOther.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbLocationParameterOther.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbLocationParameterOther.Location = new System.Drawing.Point(20, 311);
            this.atbLocationParameterOther.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.atbLocationParameterOther.Name = "atbLocationParameterOther";
            this.atbLocationParameterOther.ReadOnly = true;
            this.atbLocationParameterOther.Size = new System.Drawing.Size(340, 20);
            this.atbLocationParameterOther.TabIndex = 12;
            this.atbLocationParameterOther.OnButtonClick += new System.EventHandler(this.atbLocationParameterOther_OnButtonClick);
            // 
            // btnShowVerifyEffectForm
            // 
            this.btnShowVerifyEffectForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowVerifyEffectForm.Location = new System.Drawing.Point(173, 126);
            this.btnShowVerifyEffectForm.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnShowVerifyEffectForm.Name = "btnShowVerifyEffectForm";
            this.btnShowVerifyEffectForm.Size = new System.Drawing.Size(25, 25);
            this.btnShowVerifyEffectForm.TabIndex = 4;
            this.btnShowVerifyEffectForm.Text = "...";
            this.btnShowVerifyEffectForm.UseVisualStyleBackColor = true;
            this.btnShowVerifyEffectForm.Click += new System.EventHandler(this.btnShowVerifyEffectForm_Click);
            // 
            // btnShowVerifyLaborForm
            // 
            this.btnShowVerifyLaborForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowVerifyLaborForm.Location = new System.Drawing.Point(173, 160);
            this.btnShowVerifyLaborForm.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.btnShowVerifyLaborForm.Name = "btnShowVerifyLaborForm";
            this.btnShowVerifyLaborForm.Size = new System.Drawing.Size(25, 25);
            this.btnShowVerifyLaborForm.TabIndex = 7;
            this.btnShowVerifyLaborForm.Text = "...";
            this.btnShowVerifyLaborForm.UseVisualStyleBackColor = true;
            this.btnShowVerifyLaborForm.Click += new System.EventHandler(this.btnShowVerifyLaborForm_Click);
            // 
            // frmReceiving
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnShowVerifyLaborForm);
            this.Controls.Add(this.btnShowVerifyEffectForm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.atbLocationParameterOther);
            this.Controls.Add(this.lblLocationParameter);
            this.Controls.Add(this.atbLocationParameterSeptage);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHaulOther);
            this.Controls.Add(this.lblHaulOther);
            this.Controls.Add(this.txtHaulSeptage);
            this.Controls.Add(this.lblHaulSeptage);
            this.Controls.Add(this.txtRecStream);
            this.Controls.Add(this.lblRecStream);
            this.Controls.Add(this.lblColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "frmReceiving";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmReceiving";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
