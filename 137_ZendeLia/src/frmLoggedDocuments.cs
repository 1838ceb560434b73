using System;
using System.IO;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The logged documents of one kind (reports, DataViews, charts): the list of dataLoggedDocs
    /// with a button that logs another file (copied into the logged documents folder with its
    /// comment). A double-click opens a document.
    /// </summary>
    public class frmLoggedDocuments : frmPickList
    {
        private readonly dataLoggedDocs _data;
        private readonly LoggedDocType _docType;
        private string _facName;

        public string FacName { get { return _facName; } }

        public frmLoggedDocuments(string FacName, LoggedDocType DocType)
        {
            _facName = FacName;
            _docType = DocType;
            Name = "frmLoggedDocuments";
            Text = "Logged Documents";
            _data = new dataLoggedDocs(FacName, DocType);
            _data.grid = c1TrueDBGrid1;
            c1TrueDBGrid1.ZendeLia_ID = dataLoggedDocs.Name;
            c1TrueDBGrid1.ZendeLia_AllowAddRows = false;
            c1TrueDBGrid1.ZendeLia_AllowRemoveRows = true;
            _data.InitGrid();
            c1TrueDBGrid1.MouseDoubleClick += (s, e) => _data.grid_ZendeLia_MouseDoubleClick(s, e);

            ToolStripButton log = new ToolStripButton("Log Document...") { Name = "btnLogDocument" };
            log.Click += (s, e) => LogDocument();
            zendeLiaBindingNavigator1.Items.Add(log);
            FormClosing += (s, e) => { if (_data.AllowFacChange) _facName = _data.FacName; };
        }

        /// <summary>Copies a file the user picks into the logged documents folder and logs it.</summary>
        private void LogDocument()
        {
            string folder = userVars.Storage.GetLoggedDocsPath();
            if (string.IsNullOrEmpty(folder))
            {
                ZendeLiaMessageBox.Show(this, "Cannot log the document:  storage path is not defined.", "Cannot Log Document", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (OpenFileDialog ofd = new OpenFileDialog { CheckFileExists = true, Title = "Select the document to log" })
            {
                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;
                using (frmLogDocument frm = new frmLogDocument())
                {
                    if (FormEx.ShowDialog(frm, this, null) != DialogResult.Yes)
                        return;
                    Directory.CreateDirectory(folder);
                    string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Path.GetFileName(ofd.FileName);
                    File.Copy(ofd.FileName, Path.Combine(folder, fileName));
                    if (dataLoggedDocs.LogDocComplete(_data.FacName, Path.GetFileName(ofd.FileName), fileName, (int)_docType, ZendeLiaLicense.UserName, frm.Comment))
                        c1TrueDBGrid1.RefreshBegin(null, false);
                }
            }
        }
    }
}
