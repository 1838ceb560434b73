/*
 * Asks the user whether to log something as complete and collects an optional comment. The caller
 * reads the typed text through Comment and the answer through DialogResult. Yes and No each set
 * that result and close the form, and Escape follows the No path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
   public partial class frmLogDocument : ZendeLiaForm
   {
      public string Comment
      {
         get
         {
            return txtComment.Text;
         }
         set
         {
            txtComment.Text = value;
         }
      }

      public frmLogDocument()
      {
         InitializeComponent(); 

         DialogResult = DialogResult.None;
         // The start position is chosen once, at construction, from whether Parent or Owner is
         // already set.
         StartPosition = this.Parent != null || this.Owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
      }

      private void frmLogDocument_Load(object sender, EventArgs e)
      {
         this.Icon = ZendeLiaImaging.IconFromImage(Resources.LoggedDocs_16x);
         help.SetHelpKeyword(this, "LogDocument.htm");

         btnYes.Image = (Image)ZendeLiaImaging.GetOffice2013Image16("CheckBox");
         btnNo.Image = (Image)ZendeLiaImaging.GetOffice2013Image16("Close");
      }
      private void frmLogDocument_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Escape)
         {
            // This handler sees form-level keys because the designer sets KeyPreview. Escape
            // reuses the No handler, so it yields DialogResult.No.
            btnNo_Click(null, new EventArgs());
         }
      }

      private void btnYes_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Yes;
         Close();
      }
      private void btnNo_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.No;
         Close();
      }
   }
}
