using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// About box of the eDV Viewer: product, version and copyright of the running executable.
    /// </summary>
    public class frmAboutEdv : ZendeLiaForm
    {
        public frmAboutEdv()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            Label lblInfo = new Label
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(10),
                Text = string.Format("Operator10® eDV Viewer\nVersion {0}\n\nCopyright © {1} ZendeLia Software, LLC.", assembly.GetName().Version, DateTime.Today.Year)
            };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            this.Controls.Add(lblInfo);
            this.Controls.Add(btnOK);
            this.AcceptButton = this.CancelButton = btnOK;
            this.ClientSize = new Size(320, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("cards"));
            this.Name = "frmAboutEdv";
            this.Text = "About eDV Viewer";
        }
    }
}
