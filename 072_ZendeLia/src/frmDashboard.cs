#region + USING DIRECTIVES +
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1Gauge;
#endregion

namespace ZendeLia
{
    /// <summary>
    /// Displays the Dashboard Form
    /// </summary>
    public class frmDashboard : ZendeLiaForm
    {
        #region + Initialization +

        //-------------------------------------------------
        // Members
        //-------------------------------------------------
        
        private ZendeLiaViewManager viewManager;

        //-------------------------------------------------
        // Singleton
        //-------------------------------------------------
        
        /// <summary> Singleton Instance </summary>
        private static frmDashboard _instance;

        /// <summary> Singleton Instance Property (only creates the new instance when null)</summary>
        /// <returns>Singleton Instance of <see cref="frmDashboard" /></returns>
        public static frmDashboard Instance
        {
            // The instance is created lazily on first access and is not guarded by a lock, so it
            // is meant to be reached from the UI thread only.
            get
            {
                if (_instance == null)
                {
                    _instance = new frmDashboard();
                }

                return _instance;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clearing the singleton on close lets the next call to Instance build a fresh form
            // instead of handing back a closed one.
            _instance = null;
            base.OnClosed(e);
        }

        //-------------------------------------------------
        // Constructors
        //-------------------------------------------------

        /// <summary>
        /// Initializes form components/controls and sets default properties
        /// </summary>
        private frmDashboard()
        {
            InitializeComponent();

            viewManager = new ZendeLiaViewManager();
            panelMain.Controls.Add(viewManager);
        }

        //-------------------------------------------------
        // Event Handlers
        //-------------------------------------------------

        /// <summary>
        /// Called when the form is loaded
        /// </summary>
        /// <param name="sender">The control sending the event</param>
        /// <param name="e">The EventArgs for this event</param>
        private void frmDashboard_Load(object sender, EventArgs e)
        {
            // The form stays hidden while the view loads and is shown only at the end of the Shown
            // handler, after it has been sized and maximized.
            HideForm();

            // The cast assumes this form is hosted as an MDI child of frmOperator10; with any
            // other parent, or none, it throws or yields null.
            frmOperator10 parentForm = (frmOperator10)this.ParentForm;
            int id = parentForm.SelectedViewID;
            LoadView(id);
            // viewManager is assigned in the constructor, so this null check always takes the Name
            // branch here.
            this.Text = viewManager == null? null : viewManager.Name;
            
            this.Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("gaugestylefullcircular"));
            
            help.SetHelpKeyword(this, "Dashboard.htm");
        }

        /// <summary>
        /// Called when the form is shown.  This occurs after OnLoad().
        /// </summary>
        /// <param name="sender">The control sending the event</param>
        /// <param name="e">The EventArgs for this event</param>
        private void frmDashboard_Shown(object sender, EventArgs e)
        {
            if (viewManager != null)
            {
                // The image panel is sized from the outer form size, which is only final once the
                // form is shown; Resize repeats this call on each later size change.
                viewManager.ResizeImagePanel(this.Size);
            }

            try
            {
                // A failure to add the status bar icon is logged and ignored so that it cannot
                // stop the dashboard from opening.
                AddFormStatusBarIcon();
            }
            catch (Exception ex)
            {
                if (userVars.SendDebugOutput)
                {
                    Trace.WriteLine(String.Format("Dashboard|Failed to set icon to Client status bar: {0}", ex.Message), "Error");
                }
                ErrorHandler.WriteError(String.Format("Failed to set icon to status bar for {0} ({1}).", this.Name, ZendeLiaLicense.UserName));
            }

            // Maximizing raises Resize, which sizes the image panel again to the maximized bounds.
            this.WindowState = FormWindowState.Maximized;
            ShowForm();
        }
        /// <summary>
        /// Called when form gains focus after load or minimize
        /// </summary>
        /// <param name="sender">The control sending the event</param>
        /// <param name="e">The EventArgs for this event</param>
        private void frmDashboard_Activated(object sender, EventArgs e)
        {
            // Activated fires on every return of focus, so the view is refreshed each time the
            // user switches back to this form.
            RefreshView();
        }

        /// <summary>
        /// Called when form gains focus
        /// </summary>
        /// <param name="sender">The control sending the event</param>
        /// <param name="e">The EventArgs for this event</param>
        private void frmDashboard_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Called when the form is resized (when the form becomes visible, that is when we get the real sizes)
        /// </summary>
        /// <param name="sender">The control sending the event</param>
        /// <param name="e">The EventArgs for this event</param>
        private void frmDashboard_Resize(object sender, EventArgs e)
        {
            if (viewManager != null)
            {
                viewManager.ResizeImagePanel(this.Size);
            }

            this.Refresh();
        }

        /// <summary>
        /// Called when the form is closing
        /// </summary>
        /// <param name="sender">The control sending the event</param>
        /// <param name="e">The EventArgs for this event</param>
        private void frmDashboard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // save stays true on Yes, No, or when no save prompt is shown, so the last opened view
            // name is recorded in each of those cases; only Cancel clears it and skips that write.
            bool save = true;
            // Only users with full configuration rights are asked to save; for anyone else unsaved
            // changes are dropped on close without a prompt.
            bool allowedToSave = dataUser.GetSecurityType(DBSecuritySection.Dashboard) == DBAdminType.Access;

            if (viewManager.IsDirty && allowedToSave)
            {
                string msg = String.Format("The view '{0}' has unsaved changes.  These changes will be lost if not saved before closing.", viewManager.Name);
                DialogResult result = ZendeLiaMessageBox.Show(this, msg, "Save Before Closing?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // No view id, show saveas screen.
                    if (viewManager.SelectedViewID == -1)
                    {
                        using (frmViewName name = new frmViewName())
                        {
                            if (name.ShowDialog(this, null) == DialogResult.OK)
                            {
                                SaveView(name.ViewName);

                                // The save as adds the view so have the parent form refresh on close so that it's in the drop down.
                                ((frmOperator10)this.ParentForm).BuildViewsMenu();
                            }
                            else
                            {
                                // Dismissing the view name dialog keeps the form open but leaves
                                // save true, so the last opened view name is still written below.
                                e.Cancel = true;
                            }
                        }
                    }
                    else
                    {
                        SaveView(null);
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    save = false;
                }
            }

            if (save)
            {
                // This runs even when e.Cancel was set by the name dialog, so a close that does
                // not happen can still record the view name.
                dataUserInfo.SetItemData(dataUserInfo.Category.System, "LastOpenedView", viewManager.Name);
            }
        }
        /// <summary>
        /// Called when the form finishes closing.
        /// </summary>
        /// <param name="sender">The control sending the event</param>
        /// <param name="e">The FormClosedEventArgs for this event</param>
        private void frmDashboard_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A failure to remove the status bar icon is only logged, because the form is already
            // closed at this point.
            try
            {
                RemoveFormStatusBarIcon();
            }
            catch (Exception ex)
            {
                if (userVars.SendDebugOutput)
                {
                    Trace.WriteLine(String.Format("Dashboard|Failed to remove icon from Client status bar: {0}", ex.Message), "Error");
                }
                ErrorHandler.WriteError(String.Format("Failed to remove icon from status bar for {0} ({1})", this.Name, ZendeLiaLicense.UserName));
            }
        }
        #endregion

        #region + Public Methods +

        /// <summary>
        /// Load a view
        /// </summary>
        /// <param name="ViewID">DB ID for the desired view</param>
        public void LoadView(int ViewID)
        {
            try
            {
                // A load failure is logged and not rethrown, which leaves the form open with
                // whatever the view manager holds.
                viewManager.LoadView(ViewID);
            }
            catch (Exception ex)
            {
                if (userVars.SendDebugOutput)
                {
                    Trace.WriteLine(String.Format("Dashboard|Failed to load view (id #{0}): {1}", ViewID, ex.Message), "Error");
                }
                ErrorHandler.WriteError(String.Format("Error loading dashboard view with ID '{0}':  {1}", ViewID, ex.Message));
            }
        }

        public void AddPageToView(ViewPageType Type)
        {
            viewManager.AddPageToView(Type);
        }

        public void AddContainerToPage(ContainerType Type)
        {
            viewManager.AddContainerToPage(Type);
        }

        public void SaveView(string NewName)
        {
            if (userVars.SendDebugOutput)
            {
                if (String.IsNullOrEmpty(NewName))
                {
                    Trace.WriteLine(String.Format("Dashboard|Saving view '{0}'.", viewManager.Name));
                }
                else
                {
                    Trace.WriteLine(String.Format("Dashboard|Saving view '{0}' as new view '{1}'", viewManager.Name, NewName));
                }
            }

            bool result = viewManager.SaveView(NewName);
            if (result)
            {
                // The title changes only when the save reports success; on a save as, it shows the
                // new name.
                this.Text = String.IsNullOrEmpty(NewName) ? viewManager.Name : NewName;
            }
        }

        public void RefreshView()
        {
            viewManager.RefreshView();
        }

        public void ToggleHotSpotsVisible(bool IsPressed)
        {
            if (userVars.SendDebugOutput)
            {
                Trace.WriteLine(String.Format("Dashboard|Hot spot visibility toggled to '{0}'.", IsPressed? "ON" : "OFF"));
            }
            viewManager.ToggleHotSpotsVisible(IsPressed);
        }

        public bool ViewCanSave()
        {
            return viewManager.AllowViewSave;
        }

        public bool DoesViewHaveContainerPage()
        {
            return viewManager.DoesViewHaveContainerPage();
        }

        public bool IsContainerPageSelected()
        {
            // Returns false when there are no pages, because SelectedTab would be null and the
            // cast would throw.
            if (viewManager.TabPages.Count == 0)
            {
                return false;
            }

            // The selected tab is assumed to always be an ZendeLiaViewPage; any other tab type
            // makes the cast throw.
            return ((ZendeLiaViewPage)viewManager.SelectedTab).PageType == ViewPageType.Container;
        }

        public string GetViewName()
        {
            return viewManager.Name;
        }

        public int GetViewID()
        {
            return viewManager.SelectedViewID;
        }

        public ZendeLiaViewPage GetCurrentPage()
        {
            // Returns null rather than casting when the view has no pages.
            if (viewManager.TabPages.Count > 0)
            {
                return (ZendeLiaViewPage)viewManager.SelectedTab;
            }

            return null;
        }

        #endregion

        private void AddFormStatusBarIcon()
        {
            // The null check allows for the case where no subscriber is attached; without it,
            // raising the event would throw.
            if (ZendeLiaForm_AddToStatusBar != null)
            {
                ZendeLiaForm_AddToStatusBar(this, new EventArgs());
            }
        }
        private void RemoveFormStatusBarIcon()
        {
            if (ZendeLiaForm_RemoveFromStatusBar != null)
            {
                ZendeLiaForm_RemoveFromStatusBar(this, new EventArgs());
            }
        }
        
        public event EventHandler ZendeLiaForm_AddToStatusBar;
        public event EventHandler ZendeLiaForm_RemoveFromStatusBar;

        #region + Dispose +
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region + Windows Form Designer generated code +
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MovablePanel panelMain;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDashboard));
            this.panelMain = new MovablePanel();
            this.SuspendLayout();

            // panelMain
            this.panelMain.Active = true;
            this.panelMain.Displayed = true;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(784, 562);
            this.panelMain.TabIndex = 1;
            this.panelMain.Text = null;

            // frmDashboard
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmDashboard";
            this.Activated += new System.EventHandler(this.frmDashboard_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDashboard_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDashboard_FormClosed);
            this.Load += new System.EventHandler(this.frmDashboard_Load);
            this.Shown += new System.EventHandler(this.frmDashboard_Shown);
            this.Enter += new System.EventHandler(this.frmDashboard_Enter);
            this.Resize += new System.EventHandler(this.frmDashboard_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
