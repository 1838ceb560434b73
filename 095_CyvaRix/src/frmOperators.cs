/*
 * Edits three shift operators and one distribution operator, each as a name, class and
 * certification number, and moves those twelve values between text boxes and the children of the
 * CyvaRix/Data/Operators node of a report XML document. LoadData fills the boxes while
 * IsLoadingData is true, so the TextChanged handlers hooked up in the constructor do not flag the
 * load as an edit. Any later typing sets IsDirty through OnUpdate. UpdateData copies the boxes
 * back into the same document in place, and Clear empties every box. Child names pair by suffix: 1
 * to 3 for the shifts, 4 for distribution.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Summary description for frmOperators.
    /// </summary>
    public class frmOperators : baseReportDialog
    {
        /// <summary>
        /// Container for designer components; InitializeComponent here never assigns it, so it
        /// stays null and Dispose's null check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAddresses;
        private System.Windows.Forms.GroupBox grpbxShift1;
        private System.Windows.Forms.Label lblShift1Class;
        private System.Windows.Forms.TextBox txtShift1Class;
        private System.Windows.Forms.Label lblShift1Name;
        private System.Windows.Forms.TextBox txtShift1Name;
        private System.Windows.Forms.Label lblShift1CertNumber;
        private System.Windows.Forms.TextBox txtShift1CertNumber;
        private System.Windows.Forms.GroupBox grpbxShift2;
        private System.Windows.Forms.Label lblShift2Class;
        private System.Windows.Forms.TextBox txtShift2Class;
        private System.Windows.Forms.Label lblShift2Name;
        private System.Windows.Forms.TextBox txtShift2Name;
        private System.Windows.Forms.Label lblShift2CertNumber;
        private System.Windows.Forms.TextBox txtShift2CertNumber;
        private System.Windows.Forms.GroupBox grpbxShift3;
        private System.Windows.Forms.Label lblShift3Class;
        private System.Windows.Forms.TextBox txtShift3Class;
        private System.Windows.Forms.Label lblShift3Name;
        private System.Windows.Forms.TextBox txtShift3Name;
        private System.Windows.Forms.Label lblShift3CertNumber;
        private System.Windows.Forms.TextBox txtShift3CertNumber;
        private System.Windows.Forms.GroupBox grpbxDistribution;
        private System.Windows.Forms.Label lblDistClass;
        private System.Windows.Forms.TextBox txtDistClass;
        private System.Windows.Forms.Label lblDistName;
        private System.Windows.Forms.TextBox txtDistName;
        private System.Windows.Forms.Label lblDistCertNumber;
        private System.Windows.Forms.TextBox txtDistCertNumber;

        #region Windows Form Designer generated code
        /// <summary>
        /// Constructor
        /// </summary>
        public frmOperators()
        {
            //
            // Required for Windows Forms Designer support.
            //
            InitializeComponent();

            // All twelve boxes share OnUpdate, so a change in any field marks the whole dialog
            // dirty; a box added later needs the same hookup for its edits to count.
            txtShift1Name.TextChanged += new EventHandler(OnUpdate);
            txtShift1Class.TextChanged += new EventHandler(OnUpdate);
            txtShift1CertNumber.TextChanged += new EventHandler(OnUpdate);

            txtShift2Name.TextChanged += new EventHandler(OnUpdate);
            txtShift2Class.TextChanged += new EventHandler(OnUpdate);
            txtShift2CertNumber.TextChanged += new EventHandler(OnUpdate);

            txtShift3Name.TextChanged += new EventHandler(OnUpdate);
            txtShift3Class.TextChanged += new EventHandler(OnUpdate);
            txtShift3CertNumber.TextChanged += new EventHandler(OnUpdate);

            txtDistName.TextChanged += new EventHandler(OnUpdate);
            txtDistClass.TextChanged += new EventHandler(OnUpdate);
            txtDistCertNumber.TextChanged += new EventHandler(OnUpdate);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not on the finalizer
            // path.
            if ( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base dialog gets its own cleanup whatever the flag is.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblAddresses = new System.Windows.Forms.Label();
            this.grpbxShift1 = new System.Windows.Forms.GroupBox();
            this.lblShift1Name = new System.Windows.Forms.Label();
            this.txtShift1Name = new System.Windows.Forms.TextBox();
            this.lblShift1CertNumber = new System.Windows.Forms.Label();
            this.txtShift1CertNumber = new System.Windows.Forms.TextBox();
            this.lblShift1Class = new System.Windows.Forms.Label();
            this.txtShift1Class = new System.Windows.Forms.TextBox();
            this.grpbxShift2 = new System.Windows.Forms.GroupBox();
            this.lblShift2Class = new System.Windows.Forms.Label();
            this.txtShift2Class = new System.Windows.Forms.TextBox();
            this.lblShift2Name = new System.Windows.Forms.Label();
            this.txtShift2Name = new System.Windows.Forms.TextBox();
            this.lblShift2CertNumber = new System.Windows.Forms.Label();
            this.txtShift2CertNumber = new System.Windows.Forms.TextBox();
            this.grpbxShift3 = new System.Windows.Forms.GroupBox();
            this.lblShift3Class = new System.Windows.Forms.Label();
            this.txtShift3Class = new System.Windows.Forms.TextBox();
            this.lblShift3Name = new System.Windows.Forms.Label();
            this.txtShift3Name = new System.Windows.Forms.TextBox();
            this.lblShift3CertNumber = new System.Windows.Forms.Label();
            this.txtShift3CertNumber = new System.Windows.Forms.TextBox();
            this.grpbxDistribution = new System.Windows.Forms.GroupBox();
            this.lblDistClass = new System.Windows.Forms.Label();
            this.txtDistClass = new System.Windows.Forms.TextBox();
            this.lblDistName = new System.Windows.Forms.Label();
            this.txtDistName = new System.Windows.Forms.TextBox();
            this.lblDistCertNumber = new System.Windows.Forms.Label();
            this.txtDistCertNumber = new System.Windows.Forms.TextBox();
            this.grpbxShift1.SuspendLayout();
            this.grpbxShift2.SuspendLayout();
            this.grpbxShift3.SuspendLayout();
            this.grpbxDistribution.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAddresses
            // 
            this.lblAddresses.AutoSize = true;
            this.lblAddresses.Location = new System.Drawing.Point(12, 9);
            this.lblAddresses.Name = "lblAddresses";
            this.lblAddresses.Size = new System.Drawing.Size(177, 13);
            this.lblAddresses.TabIndex = 0;
            this.lblAddresses.Text = "Operator(s) Responsible / In-Charge";
            // 
            // grpbxShift1
            // 
            this.grpbxShift1.Controls.Add(this.lblShift1Class);
            this.grpbxShift1.Controls.Add(this.txtShift1Class);
            this.grpbxShift1.Controls.Add(this.lblShift1Name);
            this.grpbxShift1.Controls.Add(this.txtShift1Name);
            this.grpbxShift1.Controls.Add(this.lblShift1CertNumber);
            this.grpbxShift1.Controls.Add(this.txtShift1CertNumber);
            this.grpbxShift1.Location = new System.Drawing.Point(12, 45);
            this.grpbxShift1.Name = "grpbxShift1";
            this.grpbxShift1.Size = new System.Drawing.Size(348, 104);
            this.grpbxShift1.TabIndex = 1;
            this.grpbxShift1.TabStop = false;
            this.grpbxShift1.Text = "WTP Shift 1";
            // 
            // lblShift1Name
            // 
            this.lblShift1Name.AutoSize = true;
            this.lblShift1Name.Location = new System.Drawing.Point(6, 26);
            this.lblShift1Name.Name = "lblShift1Name";
            this.lblShift1Name.Size = new System.Drawing.Size(38, 13);
            this.lblShift1Name.TabIndex = 1;
            this.lblShift1Name.Text = "Name:";
            // 
            // txtShift1Name
            // 
            this.txtShift1Name.Location = new System.Drawing.Point(50, 23);
            this.txtShift1Name.Name = "txtShift1Name";
            this.txtShift1Name.Size = new System.Drawing.Size(251, 20);
            this.txtShift1Name.TabIndex = 1;
            // 
            // lblShift1CertNumber
            // 
            this.lblShift1CertNumber.AutoSize = true;
            this.lblShift1CertNumber.Location = new System.Drawing.Point(159, 56);
            this.lblShift1CertNumber.Name = "lblShift1CertNumber";
            this.lblShift1CertNumber.Size = new System.Drawing.Size(105, 13);
            this.lblShift1CertNumber.TabIndex = 3;
            this.lblShift1CertNumber.Text = "Certification Number:";
            // 
            // txtShift1CertNumber
            // 
            this.txtShift1CertNumber.Location = new System.Drawing.Point(167, 72);
            this.txtShift1CertNumber.Name = "txtShift1CertNumber";
            this.txtShift1CertNumber.Size = new System.Drawing.Size(142, 20);
            this.txtShift1CertNumber.TabIndex = 3;
            // 
            // lblShift1Class
            // 
            this.lblShift1Class.AutoSize = true;
            this.lblShift1Class.Location = new System.Drawing.Point(6, 56);
            this.lblShift1Class.Name = "lblShift1Class";
            this.lblShift1Class.Size = new System.Drawing.Size(35, 13);
            this.lblShift1Class.TabIndex = 2;
            this.lblShift1Class.Text = "Class:";
            // 
            // txtShift1Class
            // 
            this.txtShift1Class.Location = new System.Drawing.Point(14, 72);
            this.txtShift1Class.Name = "txtShift1Class";
            this.txtShift1Class.Size = new System.Drawing.Size(96, 20);
            this.txtShift1Class.TabIndex = 2;
            // 
            // grpbxShift2
            // 
            this.grpbxShift2.Controls.Add(this.lblShift2Class);
            this.grpbxShift2.Controls.Add(this.txtShift2Class);
            this.grpbxShift2.Controls.Add(this.lblShift2Name);
            this.grpbxShift2.Controls.Add(this.txtShift2Name);
            this.grpbxShift2.Controls.Add(this.lblShift2CertNumber);
            this.grpbxShift2.Controls.Add(this.txtShift2CertNumber);
            this.grpbxShift2.Location = new System.Drawing.Point(12, 160);
            this.grpbxShift2.Name = "grpbxShift2";
            this.grpbxShift2.Size = new System.Drawing.Size(348, 104);
            this.grpbxShift2.TabIndex = 2;
            this.grpbxShift2.TabStop = false;
            this.grpbxShift2.Text = "WTP Shift 2";
            // 
            // lblShift2Class
            // 
            this.lblShift2Class.AutoSize = true;
            this.lblShift2Class.Location = new System.Drawing.Point(6, 56);
            this.lblShift2Class.Name = "lblShift2Class";
            this.lblShift2Class.Size = new System.Drawing.Size(35, 13);
            this.lblShift2Class.TabIndex = 2;
            this.lblShift2Class.Text = "Class:";
            // 
            // txtShift2Class
            // 
            this.txtShift2Class.Location = new System.Drawing.Point(14, 72);
            this.txtShift2Class.Name = "txtShift2Class";
            this.txtShift2Class.Size = new System.Drawing.Size(96, 20);
            this.txtShift2Class.TabIndex = 2;
            // 
            // lblShift2Name
            // 
            this.lblShift2Name.AutoSize = true;
            this.lblShift2Name.Location = new System.Drawing.Point(6, 26);
            this.lblShift2Name.Name = "lblShift2Name";
            this.lblShift2Name.Size = new System.Drawing.Size(38, 13);
            this.lblShift2Name.TabIndex = 1;
            this.lblShift2Name.Text = "Name:";
            // 
            // txtShift2Name
            // 
            this.txtShift2Name.Location = new System.Drawing.Point(50, 23);
            this.txtShift2Name.Name = "txtShift2Name";
            this.txtShift2Name.Size = new System.Drawing.Size(251, 20);
            this.txtShift2Name.TabIndex = 1;
            // 
            // lblShift2CertNumber
            // 
            this.lblShift2CertNumber.AutoSize = true;
            this.lblShift2CertNumber.Location = new System.Drawing.Point(159, 56);
            this.lblShift2CertNumber.Name = "lblShift2CertNumber";
            this.lblShift2CertNumber.Size = new System.Drawing.Size(105, 13);
            this.lblShift2CertNumber.TabIndex = 3;
            this.lblShift2CertNumber.Text = "Certification Number:";
            // 
            // txtShift2CertNumber
            // 
            this.txtShift2CertNumber.Location = new System.Drawing.Point(167, 72);
            this.txtShift2CertNumber.Name = "txtShift2CertNumber";
            this.txtShift2CertNumber.Size = new System.Drawing.Size(142, 20);
            this.txtShift2CertNumber.TabIndex = 3;
            // 
            // grpbxShift3
            // 
            this.grpbxShift3.Controls.Add(this.lblShift3Class);
            this.grpbxShift3.Controls.Add(this.txtShift3Class);
            this.grpbxShift3.Controls.Add(this.lblShift3Name);
            this.grpbxShift3.Controls.Add(this.txtShift3Name);
            this.grpbxShift3.Controls.Add(this.lblShift3CertNumber);
            this.grpbxShift3.Controls.Add(this.txtShift3CertNumber);
            this.grpbxShift3.Location = new System.Drawing.Point(12, 275);
            this.grpbxShift3.Name = "grpbxShift3";
            this.grpbxShift3.Size = new System.Drawing.Size(348, 104);
            this.grpbxShift3.TabIndex = 3;
            this.grpbxShift3.TabStop = false;
            this.grpbxShift3.Text = "WTP Shift 3";
            // 
            // lblShift3Class
            // 
            this.lblShift3Class.AutoSize = true;
            this.lblShift3Class.Location = new System.Drawing.Point(6, 56);
            this.lblShift3Class.Name = "lblShift3Class";
            this.lblShift3Class.Size = new System.Drawing.Size(35, 13);
            this.lblShift3Class.TabIndex = 2;
            this.lblShift3Class.Text = "Class:";
            // 
            // txtShift3Class
            // 
            this.txtShift3Class.Location = new System.Drawing.Point(14, 72);
            this.txtShift3Class.Name = "txtShift3Class";
            this.txtShift3Class.Size = new System.Drawing.Size(96, 20);
            this.txtShift3Class.TabIndex = 2;
            // 
            // lblShift3Name
            // 
            this.lblShift3Name.AutoSize = true;
            this.lblShift3Name.Location = new System.Drawing.Point(6, 26);
            this.lblShift3Name.Name = "lblShift3Name";
            this.lblShift3Name.Size = new System.Drawing.Size(38, 13);
            this.lblShift3Name.TabIndex = 1;
            this.lblShift3Name.Text = "Name:";
            // 
            // txtShift3Name
            // 
            this.txtShift3Name.Location = new System.Drawing.Point(50, 23);
            this.txtShift3Name.Name = "txtShift3Name";
            this.txtShift3Name.Size = new System.Drawing.Size(251, 20);
            this.txtShift3Name.TabIndex = 1;
            // 
            // lblShift3CertNumber
            // 
            this.lblShift3CertNumber.AutoSize = true;
            this.lblShift3CertNumber.Location = new System.Drawing.Point(159, 56);
            this.lblShift3CertNumber.Name = "lblShift3CertNumber";
            this.lblShift3CertNumber.Size = new System.Drawing.Size(105, 13);
            this.lblShift3CertNumber.TabIndex = 3;
            this.lblShift3CertNumber.Text = "Certification Number:";
            // 
            // txtShift3CertNumber
            // 
            this.txtShift3CertNumber.Location = new System.Drawing.Point(167, 72);
            this.txtShift3CertNumber.Name = "txtShift3CertNumber";
            this.txtShift3CertNumber.Size = new System.Drawing.Size(142, 20);
            this.txtShift3CertNumber.TabIndex = 3;
            // 
            // grpbxDistribution
            // 
            this.grpbxDistribution.Controls.Add(this.lblDistClass);
            this.grpbxDistribution.Controls.Add(this.txtDistClass);
            this.grpbxDistribution.Controls.Add(this.lblDistName);
            this.grpbxDistribution.Controls.Add(this.txtDistName);
            this.grpbxDistribution.Controls.Add(this.lblDistCertNumber);
            this.grpbxDistribution.Controls.Add(this.txtDistCertNumber);
            this.grpbxDistribution.Location = new System.Drawing.Point(12, 390);
            this.grpbxDistribution.Name = "grpbxDistribution";
            this.grpbxDistribution.Size = new System.Drawing.Size(348, 104);
            this.grpbxDistribution.TabIndex = 4;
            this.grpbxDistribution.TabStop = false;
            this.grpbxDistribution.Text = "Distribution";
            // 
            // lblDistClass
            // 
            this.lblDistClass.AutoSize = true;
            this.lblDistClass.Location = new System.Drawing.Point(6, 56);
            this.lblDistClass.Name = "lblDistClass";
            this.lblDistClass.Size = new System.Drawing.Size(35, 13);
            this.lblDistClass.TabIndex = 2;
            this.lblDistClass.Text = "Class:";
            // 
            // txtDistClass
            // 
            this.txtDistClass.Location = new System.Drawing.Point(14, 72);
            this.txtDistClass.Name = "txtDistClass";
            this.txtDistClass.Size = new System.Drawing.Size(96, 20);
            this.txtDistClass.TabIndex = 2;
            // 
            // lblDistName
            // 
            this.lblDistName.AutoSize = true;
            this.lblDistName.Location = new System.Drawing.Point(6, 26);
            this.lblDistName.Name = "lblDistName";
            this.lblDistName.Size = new System.Drawing.Size(38, 13);
            this.lblDistName.TabIndex = 1;
            this.lblDistName.Text = "Name:";
            // 
            // txtDistName
            // 
            this.txtDistName.Location = new System.Drawing.Point(50, 23);
            this.txtDistName.Name = "txtDistName";
            this.txtDistName.Size = new System.Drawing.Size(251, 20);
            this.txtDistName.TabIndex = 1;
            // 
            // lblDistCertNumber
            // 
            this.lblDistCertNumber.AutoSize = true;
            this.lblDistCertNumber.Location = new System.Drawing.Point(159, 56);
            this.lblDistCertNumber.Name = "lblDistCertNumber";
            this.lblDistCertNumber.Size = new System.Drawing.Size(105, 13);
            this.lblDistCertNumber.TabIndex = 3;
            this.lblDistCertNumber.Text = "Certification Number:";
            // 
            // txtDistCertNumber
            // 
            this.txtDistCertNumber.Location = new System.Drawing.Point(167, 72);
            this.txtDistCertNumber.Name = "txtDistCertNumber";
            this.txtDistCertNumber.Size = new System.Drawing.Size(142, 20);
            this.txtDistCertNumber.TabIndex = 3;
            // 
            // frmOperators
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.grpbxDistribution);
            this.Controls.Add(this.grpbxShift3);
            this.Controls.Add(this.grpbxShift2);
            this.Controls.Add(this.grpbxShift1);
            this.Controls.Add(this.lblAddresses);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmOperators";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmOperators";
            this.grpbxShift1.ResumeLayout(false);
            this.grpbxShift1.PerformLayout();
            this.grpbxShift2.ResumeLayout(false);
            this.grpbxShift2.PerformLayout();
            this.grpbxShift3.ResumeLayout(false);
            this.grpbxShift3.PerformLayout();
            this.grpbxDistribution.ResumeLayout(false);
            this.grpbxDistribution.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        #region baseReportDialog Implementation Methods
        /// <summary>
        /// Fills the twelve boxes from the Operators node; ItemID is not used. A null document or a
        /// missing Operators node leaves the boxes as they were rather than clearing them.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, Int32 ItemID)
        {

            if (ReportSource != null)
            {
                // Setting a box's Text raises TextChanged; with this flag up OnUpdate leaves
                // IsDirty alone, so loading a report does not count as an edit.
                IsLoadingData = true;

                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Operators");
                if (node != null)
                {
                    // Each value is read through SelectNodeTextOrReportError with the child name;
                    // suffix 1 maps to shift 1, 2 to shift 2, and so on.
                    this.txtShift1Name.Text = node.SelectNodeTextOrReportError("Name1");
                    this.txtShift1Class.Text = node.SelectNodeTextOrReportError("Class1");
                    this.txtShift1CertNumber.Text = node.SelectNodeTextOrReportError("CertNumber1");

                    this.txtShift2Name.Text = node.SelectNodeTextOrReportError("Name2");
                    this.txtShift2Class.Text = node.SelectNodeTextOrReportError("Class2");
                    this.txtShift2CertNumber.Text = node.SelectNodeTextOrReportError("CertNumber2");

                    this.txtShift3Name.Text = node.SelectNodeTextOrReportError("Name3");
                    this.txtShift3Class.Text = node.SelectNodeTextOrReportError("Class3");
                    this.txtShift3CertNumber.Text = node.SelectNodeTextOrReportError("CertNumber3");

                    // Suffix 4 holds the distribution operator, not a fourth shift.
                    this.txtDistName.Text = node.SelectNodeTextOrReportError("Name4");
                    this.txtDistClass.Text = node.SelectNodeTextOrReportError("Class4");
                    this.txtDistCertNumber.Text = node.SelectNodeTextOrReportError("CertNumber4");
                }

                // Lowered only after all twelve assignments, so user edits from here on mark the
                // dialog dirty.
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes the boxes back into the given document in place and returns that same instance;
        /// ItemID is not used. Children that are absent are skipped silently and no element is
        /// created, so a source lacking, say, CertNumber2 still lacks it after the write.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {

            if (ReportSource != null)
            {
                XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/Operators");
                if (node != null)
                {
                    // One reused variable walks the twelve children in the same suffix order
                    // LoadData reads them.
                    XmlNode addrNode = node.SelectSingleNode("Name1");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtShift1Name.Text;

                    addrNode = node.SelectSingleNode("Class1");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtShift1Class.Text;

                    addrNode = node.SelectSingleNode("CertNumber1");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtShift1CertNumber.Text;

                    addrNode = node.SelectSingleNode("Name2");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtShift2Name.Text;

                    addrNode = node.SelectSingleNode("Class2");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtShift2Class.Text;

                    addrNode = node.SelectSingleNode("CertNumber2");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtShift2CertNumber.Text;

                    addrNode = node.SelectSingleNode("Name3");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtShift3Name.Text;

                    addrNode = node.SelectSingleNode("Class3");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtShift3Class.Text;

                    addrNode = node.SelectSingleNode("CertNumber3");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtShift3CertNumber.Text;

                    addrNode = node.SelectSingleNode("Name4");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtDistName.Text;

                    addrNode = node.SelectSingleNode("Class4");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtDistClass.Text;

                    addrNode = node.SelectSingleNode("CertNumber4");
                    if (addrNode != null)
                        addrNode.InnerText = this.txtDistCertNumber.Text;
                }
            }

            // Returned even when it is null or has no Operators node, so callers get back exactly
            // what they passed in.
            return ReportSource;
        }

        /// <summary>
        /// Assigning null leaves a TextBox holding an empty string. IsLoadingData is not raised
        /// here, so clearing a box that held text fires OnUpdate and sets IsDirty unless a load is
        /// in progress.
        /// </summary>
        public override void Clear()
        {
            this.txtShift1Name.Text = null;
            this.txtShift1Class.Text = null;
            this.txtShift1CertNumber.Text = null;

            this.txtShift2Name.Text = null;
            this.txtShift2Class.Text = null;
            this.txtShift2CertNumber.Text = null;

            this.txtShift3Name.Text = null;
            this.txtShift3Class.Text = null;
            this.txtShift3CertNumber.Text = null;

            this.txtDistName.Text = null;
            this.txtDistClass.Text = null;
            this.txtDistCertNumber.Text = null;
        }
        #endregion

        /// <summary>
        /// Shared TextChanged handler for all twelve boxes; it only ever sets IsDirty to true, and
        /// nothing in this class sets it back to false.
        /// </summary>
        private void OnUpdate(Object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
