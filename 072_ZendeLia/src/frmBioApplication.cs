using System;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The biosolids applications of a facility, a child window of the main form (one instance):
    /// the list of dataBioApp, which adds applications through frmBioApplicationAdd and edits them.
    /// </summary>
    public class frmBioApplication : frmPickList
    {
        private static frmBioApplication _instance;
        private dataBioApp _data;
        private string _facName;

        public event EventHandler ZendeLiaForm_AddToStatusBar;
        public event EventHandler ZendeLiaForm_RemoveFromStatusBar;

        public static frmBioApplication Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new frmBioApplication();
                return _instance;
            }
        }

        /// <summary>The facility listed; read it back once the window closes.</summary>
        public string FacName
        {
            get { return _data != null && _data.AllowFacChange ? _data.FacName : _facName; }
            set { _facName = value; }
        }

        private frmBioApplication()
        {
            Name = "frmBioApplication";
            Text = "Biosolids Applications";
            Shown += (s, e) => ZendeLiaForm_AddToStatusBar?.Invoke(this, EventArgs.Empty);
            FormClosed += (s, e) => ZendeLiaForm_RemoveFromStatusBar?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The list is filled before the pick list's own Load reads its layout by the grid's ID.</summary>
        protected override void OnLoad(EventArgs e)
        {
            _data = new dataBioApp(_facName, c1TrueDBGrid1, null);
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }
    }
}
