/*
 * Shows a dialog that lists named parameter headers from ReportStaticArrays.ParameterHeaders and
 * displays the selected entry's value in a multiline text box beside the list. Select stores that
 * value in SelectedHeader and closes with OK. Any other close yields Cancel, so callers should
 * read SelectedHeader only after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    // A basic wrapper class to provide datasource of item name
    // and its header value.
    internal class ParameterHeaderListItem
    {
        private string _parName = "";
        private string _headerText = "";

        public string ParameterName
        {
            get { return _parName; }
            private set { _parName = value; }
        }

        public string HeaderText
        {
            get { return _headerText; }
            private set { _headerText = value; }
        }

        /// <summary>
        /// The setters are private, so the name and header text are fixed once constructed.
        /// </summary>
        public ParameterHeaderListItem(string ParameterName, string HeaderText)
        {
            _parName = ParameterName;
            _headerText = HeaderText;
        }
    }

    public class frmParameterHeader : Form
    {
        private IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private TableLayoutPanel tableLayoutPanel;
        private ListBox listBox;
        private Button btnSelect;
        private TextBox txtHeader;

        /// <summary>
        /// Stays empty unless Select succeeds; a non-string selected value leaves it null through
        /// the as cast.
        /// </summary>
        private string _header = "";

        public string SelectedHeader
        {
            get { return _header; }
        }

        public frmParameterHeader()
        {
            InitializeComponent();

            this.DialogResult = DialogResult.None;
            this.StartPosition = ((Parent != null) || (this.Owner != null)) ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
        }

        private void frmParameterHeader_Load(object sender, EventArgs e)
        {
            // The list and the text box share this one BindingSource, so changing the list
            // selection moves the position the text box reads Value from.
            listBox.DataSource = new BindingSource(ReportStaticArrays.ParameterHeaders, null);
            // Entries display their Key and yield their Value, so SelectedValue holds the header
            // text, not the name.
            listBox.DisplayMember = "Key";
            listBox.ValueMember = "Value";
            listBox.SelectedIndex = -1;
            txtHeader.DataBindings.Add("Text", this.listBox.DataSource, "Value");
        }

        private void frmParameterHeader_FormClosing(object sender, FormClosingEventArgs e)
        {
			// Only an unset result is replaced, so the OK set in btnSelect_Click survives the
			// close it triggers.
			if (DialogResult == DialogResult.None)
			{
				DialogResult = DialogResult.Cancel;
			}
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Without a selection nothing is stored and the dialog stays open.
            if (listBox.SelectedItem == null)
            {
                ZendeLiaMessageBox.Show(this, "Please select a parameter header.", "No Selection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            _header = listBox.SelectedValue as string;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip = new ZendeLiaToolStrip();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.listBox = new ListBox();
            this.btnSelect = new Button();
            this.txtHeader = new TextBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.ZendeLia_IsStatus = true;
            this.toolStrip.ZendeLia_StatusText = "Select the parameter header to use";
            this.toolStrip.BackColor = SystemColors.Info;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Padding = new Padding(7);
            this.toolStrip.Size = new Size(434, 30);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.listBox, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.btnSelect, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.txtHeader, 1, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 30);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new Size(434, 231);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // listBox
            // 
            this.listBox.Dock = DockStyle.Fill;
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new Point(3, 32);
            this.listBox.Name = "listBox";
            this.listBox.Size = new Size(211, 196);
            this.listBox.TabIndex = 0;
            // 
            // btnSelect
            // 
            this.btnSelect.Dock = DockStyle.Right;
            this.btnSelect.Location = new Point(356, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(75, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // txtHeader
            // 
            this.txtHeader.Dock = DockStyle.Fill;
            this.txtHeader.Location = new Point(220, 32);
            this.txtHeader.Multiline = true;
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new Size(211, 196);
            this.txtHeader.TabIndex = 2;
            // 
            // frmParameterHeader
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(434, 261);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.Name = "frmParameterHeader";
            this.Text = "Parameter Header";
            this.FormClosing += new FormClosingEventHandler(this.frmParameterHeader_FormClosing);
            this.Load += new EventHandler(this.frmParameterHeader_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
