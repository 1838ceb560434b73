/*
 * Edits the single note of a report source. LoadData copies the text of CyvaRix/Data/Notes/Note
 * into a multi-line box with MaxLines set to 3, and UpdateData writes the box's text back into
 * that same node. The TextChanged handler marks the dialog dirty only for edits made outside
 * LoadData, which raises IsLoadingData around its own assignment.
 */
using System;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Defines a dirty-watched form for viewing/editing report notes.
    /// </summary>
    public class frmNotes : ZendeLia.baseReportDialog
    {
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblNotes;
        private ZendeLia.ZendeLiaTextBoxMultiLineLimit txtNotes;

        public frmNotes()
        {
            InitializeComponent();
            txtNotes.TextChanged += OnUpdate;
        }

        #region Methods
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                // Set before the text is assigned so that the TextChanged event it raises is not
                // counted as a user edit, and reset right after.
                IsLoadingData = true;
                XmlNode nodeNotes = ReportSource.SelectSingleNode("CyvaRix/Data/Notes");

                if (nodeNotes != null)
                {

                    txtNotes.Text = nodeNotes.SelectNodeTextOrReportError("Note");
                }

                IsLoadingData = false;

            }

        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource != null)
            {
                XmlNode nodeNotes = ReportSource.SelectSingleNode("CyvaRix/Data/Notes");

                if (nodeNotes != null)
                {
                    XmlNode node = nodeNotes.SelectSingleNode("Note");

                    if (node != null)
                    {
                        // Nothing is written when Notes or its Note child is missing, and the
                        // document is returned as passed in either way.
                        node.InnerText = txtNotes.Text;
                    }
                }

            }

            return ReportSource;
        }

        public override void Clear()
        {
            // Runs outside the loading flag, so clearing a box that held text marks the dialog
            // dirty through OnUpdate.
            txtNotes.Text = "";
        }

        void OnUpdate(Object sender, EventArgs e)
        {
            if (!IsLoadingData)
            {
                IsDirty = true;
            }
        }
        #endregion Methods
		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtNotes = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(70, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Report Notes";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(12, 42);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(38, 13);
            this.lblNotes.TabIndex = 1;
            this.lblNotes.Text = "Notes:";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new System.Drawing.Point(23, 58);
            this.txtNotes.MaxLines = 3;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(250, 48);
            this.txtNotes.TabIndex = 2;
            // 
            // frmNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmNotes";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#endregion
    }
}
