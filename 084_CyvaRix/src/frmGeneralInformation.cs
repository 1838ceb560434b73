/*
 * Edits the general information section of a report: eleven text boxes mirror child elements of
 * CyvaRix/Data/GeneralInformation in an XmlDocument. LoadData copies element text into the boxes,
 * UpdateData writes the box text back into the same elements, and Clear empties the boxes. Every
 * box's TextChanged event goes to OnUpdate, which sets the inherited IsDirty flag unless the
 * inherited IsLoadingData flag is raised, so filling the form from a document does not count as an
 * edit. InitializeComponent must run before the handlers are attached, because it creates the
 * boxes.
 */
using System;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZendeLia;

namespace CyvaRix
{
/// <summary>
/// Borderless form without a control box; the IsLoadingData and IsDirty flags it uses come from
/// baseReportDialog.
/// </summary>
public class frmGeneralInformation : baseReportDialog
{
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.Label lblGeneralInformation;
	private System.Windows.Forms.Label lblFacilityName;
	private System.Windows.Forms.TextBox txtFacilityName;
	private System.Windows.Forms.Label lblDesignFlow;
	private System.Windows.Forms.TextBox txtDesignFlow;
	private System.Windows.Forms.TextBox txtPhone;
	private System.Windows.Forms.Label lblPhone;
	private System.Windows.Forms.TextBox txtPermitNumber;
	private System.Windows.Forms.Label lblPermitNum;
	private System.Windows.Forms.TextBox txtCertNumber;
	private System.Windows.Forms.Label lblCertNumber;
	private System.Windows.Forms.TextBox txtOperator;
	private System.Windows.Forms.Label lblOperator;
	private System.Windows.Forms.TextBox txtClass;
	private System.Windows.Forms.Label lblClass;
	private System.Windows.Forms.TextBox txtExpireDate;
	private System.Windows.Forms.Label lblExpireDate;
	private System.Windows.Forms.TextBox txtEMail;
	private System.Windows.Forms.Label lblEMail;
	private System.Windows.Forms.TextBox txtPageNumOf;
	private System.Windows.Forms.Label lblPageNumOf;
	private System.Windows.Forms.TextBox txtPageNum;
	private System.Windows.Forms.Label lblPageNum;

	public frmGeneralInformation()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();

        // Attached only after InitializeComponent so the boxes exist; all eleven boxes share one
        // handler, so an edit in any of them marks the form dirty.
        txtFacilityName.TextChanged += new System.EventHandler(OnUpdate);
        txtPermitNumber.TextChanged += new System.EventHandler(OnUpdate);
        txtDesignFlow.TextChanged += new System.EventHandler(OnUpdate);
        txtPhone.TextChanged += new System.EventHandler(OnUpdate);
        txtOperator.TextChanged += new System.EventHandler(OnUpdate);
        txtClass.TextChanged += new System.EventHandler(OnUpdate);
        txtCertNumber.TextChanged += new System.EventHandler(OnUpdate);
        txtExpireDate.TextChanged += new System.EventHandler(OnUpdate);
        txtEMail.TextChanged += new System.EventHandler(OnUpdate);
        txtPageNum.TextChanged += new System.EventHandler(OnUpdate);
        txtPageNumOf.TextChanged += new System.EventHandler(OnUpdate);
    }

    /// <summary>
    /// ItemID is not used here. Nothing happens when the document is null or has no
    /// GeneralInformation node, so the boxes keep whatever text they held before.
    /// </summary>
    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
        if (ReportSource != null)
        {
            XmlNode rptNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (rptNode != null)
            {
                // Raised so the TextChanged events fired by the assignments below do not set
                // IsDirty; it is lowered again only after the last assignment.
                this.IsLoadingData = true;

                txtFacilityName.Text = rptNode.SelectNodeTextOrReportError("FacilityName");
                txtPermitNumber.Text = rptNode.SelectNodeTextOrReportError("PermitNumber");
                txtDesignFlow.Text = rptNode.SelectNodeTextOrReportError("DesignFlow");
                txtPhone.Text = rptNode.SelectNodeTextOrReportError("Phone");
                txtOperator.Text = rptNode.SelectNodeTextOrReportError("Operator");
                txtClass.Text = rptNode.SelectNodeTextOrReportError("Class");
                txtCertNumber.Text = rptNode.SelectNodeTextOrReportError("CertNumber");
                txtExpireDate.Text = rptNode.SelectNodeTextOrReportError("ExpireDate");
                txtEMail.Text = rptNode.SelectNodeTextOrReportError("EMail");
                // The element names NumPage and NumPageOf pair with the boxes txtPageNum and
                // txtPageNumOf; UpdateData uses the same pairing, so renaming one side means
                // changing both methods.
                txtPageNum.Text = rptNode.SelectNodeTextOrReportError("NumPage");
                txtPageNumOf.Text = rptNode.SelectNodeTextOrReportError("NumPageOf");

                this.IsLoadingData = false;
            }
        }
    }

    /// <summary>
    /// Writes each box back into its matching child element, changing the document in place and
    /// returning the same instance; a null document comes back as null. Absent elements are skipped
    /// rather than created, so the text of a box with no element is not saved anywhere.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
        if (ReportSource != null)
        {
            XmlNode rptNode = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
            if (rptNode != null)
            {
                XmlNode node;

                node = rptNode.SelectSingleNode("FacilityName");
                if (node != null)
                {
                    node.InnerText = this.txtFacilityName.Text;
                }

                node = rptNode.SelectSingleNode("PermitNumber");
                if (node != null)
                {
                    node.InnerText = this.txtPermitNumber.Text;
                }

                node = rptNode.SelectSingleNode("DesignFlow");
                if (node != null)
                {
                    node.InnerText = this.txtDesignFlow.Text;
                }

                node = rptNode.SelectSingleNode("Phone");
                if (node != null)
                {
                    node.InnerText = this.txtPhone.Text;
                }

                node = rptNode.SelectSingleNode("Operator");
                if (node != null)
                {
                    node.InnerText = this.txtOperator.Text;
                }

                node = rptNode.SelectSingleNode("Class");
                if (node != null)
                {
                    node.InnerText = this.txtClass.Text;
                }

                node = rptNode.SelectSingleNode("CertNumber");
                if (node != null)
                {
                    node.InnerText = this.txtCertNumber.Text;
                }

                node = rptNode.SelectSingleNode("ExpireDate");
                if (node != null)
                {
                    node.InnerText = this.txtExpireDate.Text;
                }

                node = rptNode.SelectSingleNode("EMail");
                if (node != null)
                {
                    node.InnerText = this.txtEMail.Text;
                }

                node = rptNode.SelectSingleNode("NumPage");
                if (node != null)
                {
                    node.InnerText = this.txtPageNum.Text;
                }

                node = rptNode.SelectSingleNode("NumPageOf");
                if (node != null)
                {
                    node.InnerText = this.txtPageNumOf.Text;
                }
            }
        }

        return ReportSource;
    }

    /// <summary>
    /// Assigning null to Text leaves a TextBox empty. IsLoadingData is not raised here, so every
    /// box that held text fires TextChanged and OnUpdate marks the form dirty.
    /// </summary>
    public override void Clear()
    {
        this.txtFacilityName.Text = null;
        this.txtPermitNumber.Text = null;
        this.txtDesignFlow.Text = null;
        this.txtPhone.Text = null;
        this.txtOperator.Text = null;
        this.txtClass.Text = null;
        this.txtCertNumber.Text = null;
        this.txtExpireDate.Text = null;
        this.txtEMail.Text = null;
        this.txtPageNum.Text = null;
        this.txtPageNumOf.Text = null;
        }

// PRIVATE METHODS *************************************************************************

private void OnUpdate(object sender, EventArgs e)
	{
		// Ignores changes made while LoadData runs; any other text change sets the flag, and
		// nothing in this form clears it again.
		if (this.IsLoadingData == false)
		{
			this.IsDirty = true;
		}
	}

// WINDOWS CODE ****************************************************************************

#region Windows Form Designer generated code

/// <summary>
/// Clean up any resources being used.
/// </summary>
protected override void Dispose( bool disposing )
{
    // disposing is true only on an explicit Dispose call; on that path the component container is
    // released before the base class cleans up.
    if( disposing )
    {
        if (components != null)
        {
            components.Dispose();
        }
    }

    base.Dispose( disposing );
}

#endregion
/// <summary>
/// Tab indexes follow the fields top to bottom, from facility name (1) to the page count box (11);
/// text box rows start at y 56 and sit 49 pixels apart until the page row at 479.
/// </summary>
private void InitializeComponent()
{
    this.lblGeneralInformation = new System.Windows.Forms.Label();
    this.lblFacilityName = new System.Windows.Forms.Label();
    this.txtFacilityName = new System.Windows.Forms.TextBox();
    this.lblDesignFlow = new System.Windows.Forms.Label();
    this.txtDesignFlow = new System.Windows.Forms.TextBox();
    this.txtPhone = new System.Windows.Forms.TextBox();
    this.lblPhone = new System.Windows.Forms.Label();
    this.txtPermitNumber = new System.Windows.Forms.TextBox();
    this.lblPermitNum = new System.Windows.Forms.Label();
    this.txtCertNumber = new System.Windows.Forms.TextBox();
    this.lblCertNumber = new System.Windows.Forms.Label();
    this.txtOperator = new System.Windows.Forms.TextBox();
    this.lblOperator = new System.Windows.Forms.Label();
    this.txtClass = new System.Windows.Forms.TextBox();
    this.lblClass = new System.Windows.Forms.Label();
    this.txtExpireDate = new System.Windows.Forms.TextBox();
    this.lblExpireDate = new System.Windows.Forms.Label();
    this.txtEMail = new System.Windows.Forms.TextBox();
    this.lblEMail = new System.Windows.Forms.Label();
    this.txtPageNumOf = new System.Windows.Forms.TextBox();
    this.lblPageNumOf = new System.Windows.Forms.Label();
    this.txtPageNum = new System.Windows.Forms.TextBox();
    this.lblPageNum = new System.Windows.Forms.Label();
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
    this.lblFacilityName.Size = new System.Drawing.Size(85, 13);
    this.lblFacilityName.TabIndex = 1;
    this.lblFacilityName.Text = "Name of Facility:";
    // 
    // txtFacilityName
    // 
    this.txtFacilityName.Location = new System.Drawing.Point(23, 56);
    this.txtFacilityName.Name = "txtFacilityName";
    this.txtFacilityName.Size = new System.Drawing.Size(337, 20);
    this.txtFacilityName.TabIndex = 1;
    // 
    // lblDesignFlow
    // 
    this.lblDesignFlow.AutoSize = true;
    this.lblDesignFlow.Location = new System.Drawing.Point(15, 138);
    this.lblDesignFlow.Name = "lblDesignFlow";
    this.lblDesignFlow.Size = new System.Drawing.Size(95, 13);
    this.lblDesignFlow.TabIndex = 3;
    this.lblDesignFlow.Text = "Plant Design Flow:";
    // 
    // txtDesignFlow
    // 
    this.txtDesignFlow.Location = new System.Drawing.Point(23, 154);
    this.txtDesignFlow.Name = "txtDesignFlow";
    this.txtDesignFlow.Size = new System.Drawing.Size(120, 20);
    this.txtDesignFlow.TabIndex = 3;
    // 
    // txtPhone
    // 
    this.txtPhone.Location = new System.Drawing.Point(23, 203);
    this.txtPhone.Name = "txtPhone";
    this.txtPhone.Size = new System.Drawing.Size(120, 20);
    this.txtPhone.TabIndex = 4;
    // 
    // lblPhone
    // 
    this.lblPhone.AutoSize = true;
    this.lblPhone.Location = new System.Drawing.Point(15, 187);
    this.lblPhone.Name = "lblPhone";
    this.lblPhone.Size = new System.Drawing.Size(101, 13);
    this.lblPhone.TabIndex = 4;
    this.lblPhone.Text = "Telephone Number:";
    // 
    // txtPermitNumber
    // 
    this.txtPermitNumber.Location = new System.Drawing.Point(23, 105);
    this.txtPermitNumber.Name = "txtPermitNumber";
    this.txtPermitNumber.Size = new System.Drawing.Size(120, 20);
    this.txtPermitNumber.TabIndex = 2;
    // 
    // lblPermitNum
    // 
    this.lblPermitNum.AutoSize = true;
    this.lblPermitNum.Location = new System.Drawing.Point(15, 89);
    this.lblPermitNum.Name = "lblPermitNum";
    this.lblPermitNum.Size = new System.Drawing.Size(79, 13);
    this.lblPermitNum.TabIndex = 2;
    this.lblPermitNum.Text = "Permit Number:";
    // 
    // txtCertNumber
    // 
    this.txtCertNumber.Location = new System.Drawing.Point(23, 350);
    this.txtCertNumber.Name = "txtCertNumber";
    this.txtCertNumber.Size = new System.Drawing.Size(120, 20);
    this.txtCertNumber.TabIndex = 7;
    // 
    // lblCertNumber
    // 
    this.lblCertNumber.AutoSize = true;
    this.lblCertNumber.Location = new System.Drawing.Point(15, 334);
    this.lblCertNumber.Name = "lblCertNumber";
    this.lblCertNumber.Size = new System.Drawing.Size(97, 13);
    this.lblCertNumber.TabIndex = 7;
    this.lblCertNumber.Text = "Certificate Number:";
    // 
    // txtOperator
    // 
    this.txtOperator.Location = new System.Drawing.Point(23, 252);
    this.txtOperator.Name = "txtOperator";
    this.txtOperator.Size = new System.Drawing.Size(220, 20);
    this.txtOperator.TabIndex = 5;
    // 
    // lblOperator
    // 
    this.lblOperator.AutoSize = true;
    this.lblOperator.Location = new System.Drawing.Point(15, 236);
    this.lblOperator.Name = "lblOperator";
    this.lblOperator.Size = new System.Drawing.Size(92, 13);
    this.lblOperator.TabIndex = 5;
    this.lblOperator.Text = "Certified Operator:";
    // 
    // txtClass
    // 
    this.txtClass.Location = new System.Drawing.Point(23, 301);
    this.txtClass.Name = "txtClass";
    this.txtClass.Size = new System.Drawing.Size(120, 20);
    this.txtClass.TabIndex = 6;
    // 
    // lblClass
    // 
    this.lblClass.AutoSize = true;
    this.lblClass.Location = new System.Drawing.Point(15, 285);
    this.lblClass.Name = "lblClass";
    this.lblClass.Size = new System.Drawing.Size(35, 13);
    this.lblClass.TabIndex = 6;
    this.lblClass.Text = "Class:";
    // 
    // txtExpireDate
    // 
    this.txtExpireDate.Location = new System.Drawing.Point(23, 399);
    this.txtExpireDate.Name = "txtExpireDate";
    this.txtExpireDate.Size = new System.Drawing.Size(120, 20);
    this.txtExpireDate.TabIndex = 8;
    // 
    // lblExpireDate
    // 
    this.lblExpireDate.AutoSize = true;
    this.lblExpireDate.Location = new System.Drawing.Point(15, 383);
    this.lblExpireDate.Name = "lblExpireDate";
    this.lblExpireDate.Size = new System.Drawing.Size(82, 13);
    this.lblExpireDate.TabIndex = 8;
    this.lblExpireDate.Text = "Expiration Date:";
    // 
    // txtEMail
    // 
    this.txtEMail.Location = new System.Drawing.Point(23, 448);
    this.txtEMail.Name = "txtEMail";
    this.txtEMail.Size = new System.Drawing.Size(337, 20);
    this.txtEMail.TabIndex = 9;
    // 
    // lblEMail
    // 
    this.lblEMail.AutoSize = true;
    this.lblEMail.Location = new System.Drawing.Point(15, 432);
    this.lblEMail.Name = "lblEMail";
    this.lblEMail.Size = new System.Drawing.Size(80, 13);
    this.lblEMail.TabIndex = 9;
    this.lblEMail.Text = "E-Mail Address:";
    // 
    // txtPageNumOf
    // 
    this.txtPageNumOf.Location = new System.Drawing.Point(130, 481);
    this.txtPageNumOf.Name = "txtPageNumOf";
    this.txtPageNumOf.Size = new System.Drawing.Size(30, 20);
    this.txtPageNumOf.TabIndex = 11;
    // 
    // lblPageNumOf
    // 
    this.lblPageNumOf.AutoSize = true;
    this.lblPageNumOf.Location = new System.Drawing.Point(102, 481);
    this.lblPageNumOf.Name = "lblPageNumOf";
    this.lblPageNumOf.Size = new System.Drawing.Size(19, 13);
    this.lblPageNumOf.TabIndex = 11;
    this.lblPageNumOf.Text = "of:";
    // 
    // txtPageNum
    // 
    this.txtPageNum.Location = new System.Drawing.Point(66, 479);
    this.txtPageNum.Name = "txtPageNum";
    this.txtPageNum.Size = new System.Drawing.Size(30, 20);
    this.txtPageNum.TabIndex = 10;
    // 
    // lblPageNum
    // 
    this.lblPageNum.AutoSize = true;
    this.lblPageNum.Location = new System.Drawing.Point(15, 481);
    this.lblPageNum.Name = "lblPageNum";
    this.lblPageNum.Size = new System.Drawing.Size(45, 13);
    this.lblPageNum.TabIndex = 10;
    this.lblPageNum.Text = "Page #:";
    // 
    // frmGeneralInformation
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(372, 535);
    this.ControlBox = false;
    this.Controls.Add(this.txtPageNumOf);
    this.Controls.Add(this.lblPageNumOf);
    this.Controls.Add(this.txtPageNum);
    this.Controls.Add(this.lblPageNum);
    this.Controls.Add(this.txtEMail);
    this.Controls.Add(this.lblEMail);
    this.Controls.Add(this.txtExpireDate);
    this.Controls.Add(this.lblExpireDate);
    this.Controls.Add(this.txtClass);
    this.Controls.Add(this.lblClass);
    this.Controls.Add(this.txtOperator);
    this.Controls.Add(this.lblOperator);
    this.Controls.Add(this.txtCertNumber);
    this.Controls.Add(this.lblCertNumber);
    this.Controls.Add(this.txtPermitNumber);
    this.Controls.Add(this.lblPermitNum);
    this.Controls.Add(this.txtPhone);
    this.Controls.Add(this.lblPhone);
    this.Controls.Add(this.txtDesignFlow);
    this.Controls.Add(this.lblDesignFlow);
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
}
}
