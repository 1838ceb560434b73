using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Sets the shutdown password of the OPC/DDE interface. The caller has already checked the
    /// current password; this form writes the new one to the interface's password file, protected
    /// for this machine the way ValidatePassword and frmOptions read it.
    /// </summary>
    public class frmPassword : ZendeLiaForm
    {
        private readonly frmOpcDdeInterface _opcDdeForm;
        private ZendeLiaToolStrip toolStrip;
        private TableLayoutPanel tableLayout;
        private Label lblPassword;
        private Label lblConfirm;
        private TextBox txtPassword;
        private TextBox txtConfirm;

        /// <summary>
        /// Both boxes start with the current password, so saving them unchanged keeps it.
        /// </summary>
        public frmPassword(frmOpcDdeInterface OpcDdeForm, string CurrentPassword)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            _opcDdeForm = OpcDdeForm;
            txtPassword.Text = txtConfirm.Text = CurrentPassword ?? "";
        }

        private void frmPassword_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("merge"));

            ToolStripButton btnSave = new ToolStripButton();
            btnSave.Name = "btnSave";
            btnSave.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            btnSave.Image = ZendeLiaImaging.GetOffice2013Image16("Save");
            btnSave.Alignment = ToolStripItemAlignment.Right;
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            toolStrip.Items.Add(btnSave);
            toolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
        }

        /// <summary>
        /// A blank password removes the file, which means no password.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!txtPassword.Text.Equals(txtConfirm.Text))
            {
                ZendeLiaMessageBox.Show(this, "The passwords do not match.", "Password Not Set", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtPassword.Text))
            {
                File.Delete(_opcDdeForm.BinFilePath);
            }
            else
            {
                byte[] cipherText = ProtectedData.Protect(Encoding.UTF8.GetBytes(txtPassword.Text), null, DataProtectionScope.LocalMachine);
                File.WriteAllBytes(_opcDdeForm.BinFilePath, cipherText);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Escape closes the dialog as Cancel and leaves the password file as it was.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            this.toolStrip = new ZendeLiaToolStrip();
            this.tableLayout = new TableLayoutPanel();
            this.lblPassword = new Label();
            this.lblConfirm = new Label();
            this.txtPassword = new TextBox();
            this.txtConfirm = new TextBox();
            this.tableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Shutdown password";
            this.toolStrip.Name = "toolStrip";
            // 
            // tableLayout
            // 
            this.tableLayout.ColumnCount = 2;
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayout.Controls.Add(this.lblPassword, 0, 0);
            this.tableLayout.Controls.Add(this.txtPassword, 1, 0);
            this.tableLayout.Controls.Add(this.lblConfirm, 0, 1);
            this.tableLayout.Controls.Add(this.txtConfirm, 1, 1);
            this.tableLayout.Dock = DockStyle.Fill;
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.Padding = new Padding(6);
            this.tableLayout.RowCount = 2;
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = AnchorStyles.Left;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "New password:";
            // 
            // lblConfirm
            // 
            this.lblConfirm.Anchor = AnchorStyles.Left;
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Text = "Confirm password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Dock = DockStyle.Fill;
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtConfirm
            // 
            this.txtConfirm.Dock = DockStyle.Fill;
            this.txtConfirm.MaxLength = 20;
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.UseSystemPasswordChar = true;
            // 
            // frmPassword
            // 
            this.ClientSize = new System.Drawing.Size(320, 100);
            this.Controls.Add(this.tableLayout);
            this.Controls.Add(this.toolStrip);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPassword";
            this.ShowInTaskbar = false;
            this.Text = "Shutdown Password";
            this.Load += new EventHandler(this.frmPassword_Load);
            this.tableLayout.ResumeLayout(false);
            this.tableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
