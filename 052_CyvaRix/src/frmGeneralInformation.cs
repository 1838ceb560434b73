/*
 * Edits the general-information section of a report's XML document through five text boxes:
 * facility name, PWSID, STUID, operator and certificate number. LoadData copies the child texts of
 * CyvaRix/Data/GeneralInformation into the boxes. UpdateData writes the box texts back into the
 * same nodes and returns the document, and Clear empties the boxes. Every box's TextChanged goes
 * to OnUpdate, which sets IsDirty unless IsLoadingData is on, so text set by LoadData is not
 * counted as a user edit.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ZendeLia;

namespace CyvaRix
{
	public class frmGeneralInformation : baseReportDialog
	{
        private System.ComponentModel.IContainer components;
		#region Constructor
		public frmGeneralInformation() : base()
		{
			InitializeComponent();

            // Handlers are attached only after InitializeComponent, because the text boxes do not
            // exist before it runs.
            this.txtFacilityName.TextChanged += new System.EventHandler(OnUpdate);
            this.txtPWSID.TextChanged += new System.EventHandler(OnUpdate);
            this.txtSTUID.TextChanged += new System.EventHandler(OnUpdate);
            this.txtOperator.TextChanged += new EventHandler(OnUpdate);
            this.txtCertNumber.TextChanged += new EventHandler(OnUpdate);
		}
		#endregion

		#region Methods

		/// <summary>
		/// If the GeneralInformation node is absent, nothing is loaded and the boxes keep whatever
		/// text they held before.
		/// </summary>
		public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			System.Xml.XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
			if (Node != null)
			{
				//We are loading...
				IsLoadingData = true;

				// IsLoadingData stays true across all five assignments, so OnUpdate ignores each
				// TextChanged they raise; it is reset only after the last one.
				txtFacilityName.Text = Node.SelectNodeTextOrReportError("FacilityName");
				txtPWSID.Text = Node.SelectNodeTextOrReportError("PWSID");
				txtSTUID.Text = Node.SelectNodeTextOrReportError("STUID");
                txtOperator.Text = Node.SelectNodeTextOrReportError("OperatorName");
                txtCertNumber.Text = Node.SelectNodeTextOrReportError("CertNumber");

				//We are no longer loading...
				IsLoadingData = false;
			}
		}

		/// <summary>
		/// Writes only into child nodes that already exist, so a missing child, a missing
		/// GeneralInformation node or a null document leaves the XML unchanged; the same document
		/// instance is returned in every case.
		/// </summary>
		public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
		{
			if (ReportSource != null)
			{
                //  Update... 
                System.Xml.XmlNode DataNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
				if (DataNode != null)
				{
                    System.Xml.XmlNode Node = DataNode.SelectSingleNode("FacilityName");
					if (Node != null)
						Node.InnerText = txtFacilityName.Text;

                    Node = DataNode.SelectSingleNode("PWSID");
					if (Node != null)
						Node.InnerText = txtPWSID.Text;

                    Node = DataNode.SelectSingleNode("STUID");
					if (Node != null)
						Node.InnerText = txtSTUID.Text;

                    Node = DataNode.SelectSingleNode("OperatorName");
					if (Node != null)
						Node.InnerText = txtOperator.Text;

                    Node = DataNode.SelectSingleNode("CertNumber");
                    if (Node != null)
                        Node.InnerText = txtCertNumber.Text;
				}
			}
			return ReportSource;
		}

		/// <summary>
		/// Clear does not set IsLoadingData, so any box whose text changes here raises TextChanged
		/// and OnUpdate marks the dialog dirty.
		/// </summary>
		public override void Clear ()
		{
            this.txtFacilityName.Text = null;
            this.txtPWSID.Text = null;
            this.txtSTUID.Text = null;
            this.txtOperator.Text = null;
            this.txtCertNumber.Text = null;
		}

		/// <summary>
		/// Shared by all five boxes; it only ever sets IsDirty to true and never clears it.
		/// </summary>
		private void OnUpdate(object sender, EventArgs e)
		{
			if (!IsLoadingData)
			{
				IsDirty = true;
			}
		}
        
		#endregion

        #region Dispose
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.lblGeneralInformation = new System.Windows.Forms.Label();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.txtFacilityName = new System.Windows.Forms.TextBox();
            this.lblPWSID = new System.Windows.Forms.Label();
            this.txtPWSID = new System.Windows.Forms.TextBox();
            this.lblSTUID = new System.Windows.Forms.Label();
            this.txtSTUID = new System.Windows.Forms.TextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.lblCertNumber = new System.Windows.Forms.Label();
            this.txtOperator = new System.Windows.Forms.TextBox();
            this.txtCertNumber = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblGeneralInformation
            // 
            this.lblGeneralInformation.AutoSize = true;
            this.lblGeneralInformation.Location = new System.Drawing.Point(12, 9);
            this.lblGeneralInformation.Name = "lblGeneralInformation";
            this.lblGeneralInformation.Size = new System.Drawing.Size(99, 13);
            this.lblGeneralInformation.TabIndex = 0;
            this.lblGeneralInformation.Text = "General Information";
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(15, 40);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(73, 13);
            this.lblFacilityName.TabIndex = 1;
            this.lblFacilityName.Text = "Facility Name:";
            // 
            // txtFacilityName
            // 
            this.txtFacilityName.Location = new System.Drawing.Point(23, 56);
            this.txtFacilityName.Name = "txtFacilityName";
            this.txtFacilityName.Size = new System.Drawing.Size(150, 20);
            this.txtFacilityName.TabIndex = 1;
            // 
            // lblPWSID
            // 
            this.lblPWSID.AutoSize = true;
            this.lblPWSID.Location = new System.Drawing.Point(15, 89);
            this.lblPWSID.Name = "lblPWSID";
            this.lblPWSID.Size = new System.Drawing.Size(46, 13);
            this.lblPWSID.TabIndex = 2;
            this.lblPWSID.Text = "PWSID:";
            // 
            // txtPWSID
            // 
            this.txtPWSID.Location = new System.Drawing.Point(23, 105);
            this.txtPWSID.Name = "txtPWSID";
            this.txtPWSID.Size = new System.Drawing.Size(150, 20);
            this.txtPWSID.TabIndex = 2;
            // 
            // lblSTUID
            // 
            this.lblSTUID.AutoSize = true;
            this.lblSTUID.Location = new System.Drawing.Point(15, 138);
            this.lblSTUID.Name = "lblSTUID";
            this.lblSTUID.Size = new System.Drawing.Size(43, 13);
            this.lblSTUID.TabIndex = 4;
            this.lblSTUID.Text = "STUID:";
            // 
            // txtSTUID
            // 
            this.txtSTUID.Location = new System.Drawing.Point(23, 154);
            this.txtSTUID.Name = "txtSTUID";
            this.txtSTUID.Size = new System.Drawing.Size(150, 20);
            this.txtSTUID.TabIndex = 4;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(15, 187);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(51, 13);
            this.lblOperator.TabIndex = 5;
            this.lblOperator.Text = "Operator:";
            // 
            // lblCertNumber
            // 
            this.lblCertNumber.AutoSize = true;
            this.lblCertNumber.Location = new System.Drawing.Point(15, 236);
            this.lblCertNumber.Name = "lblCertNumber";
            this.lblCertNumber.Size = new System.Drawing.Size(97, 13);
            this.lblCertNumber.TabIndex = 6;
            this.lblCertNumber.Text = "Certificate Number:";
            // 
            // txtOperator
            // 
            this.txtOperator.Location = new System.Drawing.Point(23, 203);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new System.Drawing.Size(150, 20);
            this.txtOperator.TabIndex = 5;
            // 
            // txtCertNumber
            // 
            this.txtCertNumber.Location = new System.Drawing.Point(23, 252);
            this.txtCertNumber.Name = "txtCertNumber";
            this.txtCertNumber.Size = new System.Drawing.Size(150, 20);
            this.txtCertNumber.TabIndex = 6;
            // 
            // frmGeneralInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtCertNumber);
            this.Controls.Add(this.txtOperator);
            this.Controls.Add(this.lblCertNumber);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.txtSTUID);
            this.Controls.Add(this.lblSTUID);
            this.Controls.Add(this.txtPWSID);
            this.Controls.Add(this.lblPWSID);
            this.Controls.Add(this.txtFacilityName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.lblGeneralInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmGeneralInformation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmGeneralInformation";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        #region Variables
        private Label lblGeneralInformation;
        private Label lblFacilityName;
        private TextBox txtFacilityName;
        private Label lblPWSID;
        private TextBox txtPWSID;
        private Label lblSTUID;
        private TextBox txtSTUID;
        private Label lblOperator;
        private Label lblCertNumber;
        private TextBox txtOperator;
        private TextBox txtCertNumber;
        #endregion
    }
}
