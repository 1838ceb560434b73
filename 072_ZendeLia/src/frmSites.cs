using System;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The biosolids application sites of a facility, a child window of the main form (one
    /// instance): the site locations of dataLocation with their site details (address, county,
    /// approval, set-aside...), added, edited and removed there.
    /// </summary>
    public class frmSites : frmPickList
    {
        private static frmSites _instance;
        private dataLocation _data;
        private string _facName;

        public event EventHandler ZendeLiaForm_AddToStatusBar;
        public event EventHandler ZendeLiaForm_RemoveFromStatusBar;

        public static frmSites Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new frmSites();
                return _instance;
            }
        }

        /// <summary>The facility listed; read it back once the window closes.</summary>
        public string FacName
        {
            get { return _data != null && _data.AllowFacChange ? _data.FacName : _facName; }
            set { _facName = value; }
        }

        private frmSites()
        {
            Name = "frmSites";
            Text = "Biosolids Sites";
            Shown += (s, e) => ZendeLiaForm_AddToStatusBar?.Invoke(this, EventArgs.Empty);
            FormClosed += (s, e) => ZendeLiaForm_RemoveFromStatusBar?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The list is filled before the pick list's own Load reads its layout by the grid's ID.</summary>
        protected override void OnLoad(EventArgs e)
        {
            _data = new dataLocation(_facName, c1TrueDBGrid1, dataLocation.LocType.BioSite, null);
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            _instance = null;
            base.OnClosed(e);
        }
    }
}
