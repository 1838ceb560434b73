/*
 * Six free-text boxes map one to one onto the TurbidityPoint, DisinfectionPoint, OxidantUsed,
 * DisinfectantUsed, FilterSurfaceArea and NumberFilters child elements of
 * CyvaRix/Data/Disinfection. LoadData fills the boxes from those elements while IsLoadingData is
 * raised. UpdateData copies box text back into whichever elements exist. Every box's TextChanged
 * feeds OnUpdate, which sets IsDirty only outside a load. No value is parsed or checked, so the
 * surface area and filter count are saved exactly as typed.
 */
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Dialog for the disinfection and filtration block; each text box maps one to one onto a child
    /// element of CyvaRix/Data/Disinfection.
    /// </summary>
    public class frmDisinfection : baseReportDialog
    {
        #region Form Definition

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Label lblTurbidityPoint;
        private System.Windows.Forms.TextBox txtTurbidityPoint;
        private System.Windows.Forms.Label lblDisinfectionPoint;
        private System.Windows.Forms.Label lblOxidantUsed;
        private System.Windows.Forms.TextBox txtDisinfectionPoint;
        private System.Windows.Forms.TextBox txtOxidantUsed;
        private System.Windows.Forms.Label lblDisinfectantUsed;
        private System.Windows.Forms.TextBox txtDisinfectantUsed;
        private System.Windows.Forms.Label lblTotalFiltersUsed;
        private System.Windows.Forms.TextBox txtTotalFiltersUsed;
        private System.Windows.Forms.Label lblTotalSurfaceArea;
        private System.Windows.Forms.TextBox txtTotalSurfaceArea;

        public frmDisinfection()
        : base()
        {
            InitializeComponent();
            // The handlers are subscribed after InitializeComponent, so designer setup raises no
            // dirty mark. All six boxes share one handler, so an edit to any box marks the whole
            // dialog.
            txtTurbidityPoint.TextChanged += new System.EventHandler(OnUpdate);
            txtDisinfectionPoint.TextChanged += new System.EventHandler(OnUpdate);
            txtOxidantUsed.TextChanged += new System.EventHandler(OnUpdate);
            txtDisinfectantUsed.TextChanged += new System.EventHandler(OnUpdate);
            txtTotalSurfaceArea.TextChanged += new System.EventHandler(OnUpdate);
            txtTotalFiltersUsed.TextChanged += new System.EventHandler(OnUpdate);
        }

        #endregion

        #region Data Handling

        public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            System.Xml.XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Disinfection");
            if (xnode != null)
            {
                // The flag is raised only when the Disinfection node exists. With no node, no box
                // is touched and the previous text stays.
                IsLoadingData = true;
                txtTurbidityPoint.Text = xnode.SelectNodeTextOrReportError("TurbidityPoint");
                txtDisinfectionPoint.Text = xnode.SelectNodeTextOrReportError("DisinfectionPoint");
                txtOxidantUsed.Text = xnode.SelectNodeTextOrReportError("OxidantUsed");
                txtDisinfectantUsed.Text = xnode.SelectNodeTextOrReportError("DisinfectantUsed");
                // The FilterSurfaceArea and NumberFilters element names differ from the surface
                // area and filter count control names. These pairs must stay matched here and in
                // UpdateData.
                txtTotalSurfaceArea.Text = xnode.SelectNodeTextOrReportError("FilterSurfaceArea");
                txtTotalFiltersUsed.Text = xnode.SelectNodeTextOrReportError("NumberFilters");

                IsLoadingData = false;
            }
        }

        public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                System.Xml.XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Disinfection");
                if (xnode != null)
                {
                    #region Turbidity Sample Point
                    System.Xml.XmlNode xsecnode = xnode.SelectSingleNode("TurbidityPoint");
                    // An element is written only if it is present; missing elements are not
                    // created, so their box text is lost on save. Text is stored unchanged, so a
                    // typed "4" is saved as "4".
                    if (xsecnode != null) { xsecnode.InnerText = txtTurbidityPoint.Text; }
                    #endregion

                    #region Turbidity Disinfection Application Point
                    xsecnode = xnode.SelectSingleNode("DisinfectionPoint");
                    if (xsecnode != null) { xsecnode.InnerText = txtDisinfectionPoint.Text; }
                    #endregion

                    #region Turbidity Oxidant Used
                    xsecnode = xnode.SelectSingleNode("OxidantUsed");
                    if (xsecnode != null) { xsecnode.InnerText = txtOxidantUsed.Text; }
                    #endregion

                    #region Turbidity Select Disinfection(s) Used
                    xsecnode = xnode.SelectSingleNode("DisinfectantUsed");
                    if (xsecnode != null) { xsecnode.InnerText = txtDisinfectantUsed.Text; }
                    #endregion

                    #region Turbidity Total Filter Surface Area
                    xsecnode = xnode.SelectSingleNode("FilterSurfaceArea");
                    if (xsecnode != null) { xsecnode.InnerText = txtTotalSurfaceArea.Text; }
                    #endregion

                    #region Turbidity Total Number of Filters Available
                    xsecnode = xnode.SelectSingleNode("NumberFilters");
                    if (xsecnode != null) { xsecnode.InnerText = txtTotalFiltersUsed.Text; }
                    #endregion
                }
            }
            // The same document is returned, changed in place. A null input is returned as null.
            return ReportSource;
        }

        public override void Clear()
        {
            // Setting each box to null leaves it empty and raises TextChanged for any box that
            // held text. Clear outside a load therefore marks the dialog dirty.
            txtTurbidityPoint.Text = null;
            txtDisinfectionPoint.Text = null;
            txtOxidantUsed.Text = null;
            txtDisinfectantUsed.Text = null;
            txtTotalSurfaceArea.Text = null;
            txtTotalFiltersUsed.Text = null;
        }

        #endregion

        #region Event Handlers

        private void OnUpdate(object sender, System.EventArgs e)
        {
            // LoadData raises IsLoadingData around its writes, so those writes never set IsDirty.
            // Typing and Clear do set it.
            if (!IsLoadingData) { IsDirty = true; }
        }
        #endregion
        #region Class Clean-up and Handling

        protected override void Dispose(bool disposing)
        {
            // Designer-owned components are released only on an explicit Dispose, before the base
            // form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated Code

        /// <summary>
        /// The designer builds six plain text boxes with no input limits, placed in a borderless
        /// form without a control box.
        /// </summary>
        private void InitializeComponent()
        {
            lblFormTitle = new System.Windows.Forms.Label();
            lblTurbidityPoint = new System.Windows.Forms.Label();
            txtTurbidityPoint = new System.Windows.Forms.TextBox();
            lblDisinfectionPoint = new System.Windows.Forms.Label();
            lblOxidantUsed = new System.Windows.Forms.Label();
            txtDisinfectionPoint = new System.Windows.Forms.TextBox();
            txtOxidantUsed = new System.Windows.Forms.TextBox();
            lblDisinfectantUsed = new System.Windows.Forms.Label();
            txtDisinfectantUsed = new System.Windows.Forms.TextBox();
            lblTotalFiltersUsed = new System.Windows.Forms.Label();
            txtTotalFiltersUsed = new System.Windows.Forms.TextBox();
            lblTotalSurfaceArea = new System.Windows.Forms.Label();
            txtTotalSurfaceArea = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            //  lblFormTitle
            // 
            lblFormTitle.AutoSize = true;
            lblFormTitle.Location = new System.Drawing.Point(12, 9);
            lblFormTitle.Name = "lblFormTitle";
            lblFormTitle.Size = new System.Drawing.Size(118, 13);
            lblFormTitle.TabIndex = 0;
            lblFormTitle.Text = "Disinfection  /  Filtration";
            // 
            // lblTurbidityPoint
            // 
            lblTurbidityPoint.AutoSize = true;
            lblTurbidityPoint.Location = new System.Drawing.Point(12, 40);
            lblTurbidityPoint.Name = "lblTurbidityPoint";
            lblTurbidityPoint.Size = new System.Drawing.Size(115, 13);
            lblTurbidityPoint.TabIndex = 1;
            lblTurbidityPoint.Text = "Turbidity Sample Point:";
            // 
            // txtTurbidityPoint
            // 
            txtTurbidityPoint.Location = new System.Drawing.Point(20, 56);
            txtTurbidityPoint.Name = "txtTurbidityPoint";
            txtTurbidityPoint.Size = new System.Drawing.Size(275, 20);
            txtTurbidityPoint.TabIndex = 1;
            // 
            // lblDisinfectionPoint
            // 
            lblDisinfectionPoint.AutoSize = true;
            lblDisinfectionPoint.Location = new System.Drawing.Point(12, 84);
            lblDisinfectionPoint.Name = "lblDisinfectionPoint";
            lblDisinfectionPoint.Size = new System.Drawing.Size(147, 13);
            lblDisinfectionPoint.TabIndex = 2;
            lblDisinfectionPoint.Text = "Disinfection Application Point:";
            // 
            // lblOxidantUsed
            // 
            lblOxidantUsed.AutoSize = true;
            lblOxidantUsed.Location = new System.Drawing.Point(12, 152);
            lblOxidantUsed.Name = "lblOxidantUsed";
            lblOxidantUsed.Size = new System.Drawing.Size(74, 13);
            lblOxidantUsed.TabIndex = 4;
            lblOxidantUsed.Text = "Oxidant Used:";
            // 
            // txtDisinfectionPoint
            // 
            txtDisinfectionPoint.Location = new System.Drawing.Point(20, 100);
            txtDisinfectionPoint.Name = "txtDisinfectionPoint";
            txtDisinfectionPoint.Size = new System.Drawing.Size(275, 20);
            txtDisinfectionPoint.TabIndex = 2;
            // 
            // txtOxidantUsed
            // 
            txtOxidantUsed.Location = new System.Drawing.Point(20, 168);
            txtOxidantUsed.Name = "txtOxidantUsed";
            txtOxidantUsed.Size = new System.Drawing.Size(275, 20);
            txtOxidantUsed.TabIndex = 4;
            // 
            // lblDisinfectantUsed
            // 
            lblDisinfectantUsed.AutoSize = true;
            lblDisinfectantUsed.Location = new System.Drawing.Point(12, 196);
            lblDisinfectantUsed.Name = "lblDisinfectantUsed";
            lblDisinfectantUsed.Size = new System.Drawing.Size(105, 13);
            lblDisinfectantUsed.TabIndex = 5;
            lblDisinfectantUsed.Text = "Disinfectant(s) Used:";
            // 
            // txtDisinfectantUsed
            // 
            txtDisinfectantUsed.Location = new System.Drawing.Point(20, 212);
            txtDisinfectantUsed.Name = "txtDisinfectantUsed";
            txtDisinfectantUsed.Size = new System.Drawing.Size(325, 20);
            txtDisinfectantUsed.TabIndex = 5;
            // 
            // lblTotalFiltersUsed
            // 
            lblTotalFiltersUsed.AutoSize = true;
            lblTotalFiltersUsed.Location = new System.Drawing.Point(12, 309);
            lblTotalFiltersUsed.Name = "lblTotalFiltersUsed";
            lblTotalFiltersUsed.Size = new System.Drawing.Size(162, 13);
            lblTotalFiltersUsed.TabIndex = 9;
            lblTotalFiltersUsed.Text = "Total Number of Filters Available:";
            // 
            // txtTotalFiltersUsed
            // 
            txtTotalFiltersUsed.Location = new System.Drawing.Point(20, 325);
            txtTotalFiltersUsed.Name = "txtTotalFiltersUsed";
            txtTotalFiltersUsed.Size = new System.Drawing.Size(54, 20);
            txtTotalFiltersUsed.TabIndex = 10;
            // 
            // lblTotalSurfaceArea
            // 
            lblTotalSurfaceArea.AutoSize = true;
            lblTotalSurfaceArea.Location = new System.Drawing.Point(12, 265);
            lblTotalSurfaceArea.Name = "lblTotalSurfaceArea";
            lblTotalSurfaceArea.Size = new System.Drawing.Size(124, 13);
            lblTotalSurfaceArea.TabIndex = 7;
            lblTotalSurfaceArea.Text = "Total Filter Surface Area:";
            // 
            // txtTotalSurfaceArea
            // 
            txtTotalSurfaceArea.Location = new System.Drawing.Point(20, 281);
            txtTotalSurfaceArea.Name = "txtTotalSurfaceArea";
            txtTotalSurfaceArea.Size = new System.Drawing.Size(97, 20);
            txtTotalSurfaceArea.TabIndex = 8;
            // 
            // frmDisinfection
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(372, 535);
            ControlBox = false;
            Controls.Add(lblTotalFiltersUsed);
            Controls.Add(txtTotalFiltersUsed);
            Controls.Add(txtDisinfectantUsed);
            Controls.Add(lblTotalSurfaceArea);
            Controls.Add(txtTotalSurfaceArea);
            Controls.Add(lblDisinfectantUsed);
            Controls.Add(txtOxidantUsed);
            Controls.Add(txtDisinfectionPoint);
            Controls.Add(lblOxidantUsed);
            Controls.Add(lblDisinfectionPoint);
            Controls.Add(txtTurbidityPoint);
            Controls.Add(lblTurbidityPoint);
            Controls.Add(lblFormTitle);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmDisinfection";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "frmGeneralInformation";
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        #endregion
    }
}
