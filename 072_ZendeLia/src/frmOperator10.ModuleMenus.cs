/*
 * Handles the ribbon menu clicks of the main MDI form. Each handler first asks the user-security
 * data for the access level of one section, then either opens the matching screen or shows the
 * formatted security-error message naming that section and the current user. Screens come in three
 * kinds: shared Instance forms made MDI children, data objects whose ShowItems runs their own
 * editor, and dialogs created in a using block and passed to FormEx.ShowDialog. The facility name
 * in _FacName is handed to each screen and, for Instance forms and the limit and chemical editors,
 * taken back afterwards; SetServerDBFacStatusLabel then refreshes the status label. The calculate
 * and import handlers start helper programs beside the executable with quoted, escaped arguments,
 * and the support handlers build mail and web links from licence data.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using System.IO;

namespace ZendeLia
{
    public partial class frmOperator10 : DevExpress.XtraBars.Ribbon.RibbonForm
    {


        #region BioSolid Click

        /// <summary>
        /// Opens the biosolids screen as an MDI child; the facility flows in through FacName before
        /// Show and back out when the form closes.
        /// </summary>
        private void rbtnBiosolids_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Any level above NoAccess passes, so a view-only user also opens the screen.
            if (dataUserSecurity.GetSecurityType(SecuritySection.Bio_Applications) > SecurityType.NoAccess)
            {
                // MdiParent is set before Show so the shared instance opens inside this form's
                // client area.
                frmBioSolids.Instance.MdiParent = this;
                // The screen starts on the facility currently chosen in the main form.
                frmBioSolids.Instance.FacName = _FacName;
                // The child's add and remove status-bar events are wired to this form's matching
                // handlers.
                frmBioSolids.Instance.ZendeLiaForm_AddToStatusBar += new EventHandler(ZendeLia_AddFormStatusBarIcon);
                frmBioSolids.Instance.ZendeLiaForm_RemoveFromStatusBar += new EventHandler(ZendeLia_RemoveFormStatusBarIcon);
                // Copies the facility back when the screen closes, so a facility picked inside the
                // screen becomes the main form's current one for later menus.
                frmBioSolids.Instance.FormClosing += delegate(object s, FormClosingEventArgs ea)
                {
                    this._FacName = frmBioSolids.Instance.FacName;
                };
                // Show followed by BringToFront also raises the instance above the other MDI
                // children when it was already open.
                frmBioSolids.Instance.Show();
                frmBioSolids.Instance.BringToFront();
                // Refreshes the status label right after the facility is handed over; a change
                // made later inside the screen only reaches _FacName at FormClosing.
                SetServerDBFacStatusLabel();
            }
            else
            {
                // err_Security is a format string taking the section name as {0} and the user name
                // as {1}.
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "BioSolid", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Same flow as the biosolids menu, for the biosolids parameter screen.
        /// </summary>
        private void rbtnBioPar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Checks the same Bio_Applications section as the biosolids menu, so a user gets both
            // screens or neither.
            if (dataUserSecurity.GetSecurityType(SecuritySection.Bio_Applications) > SecurityType.NoAccess)
            {
                frmBioSolidsPar.Instance.MdiParent = this;
                frmBioSolidsPar.Instance.FacName = _FacName;
                frmBioSolidsPar.Instance.ZendeLiaForm_AddToStatusBar += new EventHandler(ZendeLia_AddFormStatusBarIcon);
                frmBioSolidsPar.Instance.ZendeLiaForm_RemoveFromStatusBar += new EventHandler(ZendeLia_RemoveFormStatusBarIcon);
                frmBioSolidsPar.Instance.FormClosing += delegate(object s, FormClosingEventArgs ea)
                {
                    this._FacName = frmBioSolidsPar.Instance.FacName;
                };
                frmBioSolidsPar.Instance.Show();
                frmBioSolidsPar.Instance.BringToFront();
                SetServerDBFacStatusLabel();
            }
            else
            {
                // Only the section label in the message differs from the biosolids denial.
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "BioSolid/Parameter", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Site Click

        /// <summary>
        /// The site screen is also gated on Bio_Applications rather than a section of its own.
        /// </summary>
        private void rbtnSites_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Bio_Applications) > SecurityType.NoAccess)
            {
                frmSites.Instance.MdiParent = this;
                frmSites.Instance.FacName = _FacName;
                frmSites.Instance.ZendeLiaForm_AddToStatusBar += new EventHandler(ZendeLia_AddFormStatusBarIcon);
                frmSites.Instance.ZendeLiaForm_RemoveFromStatusBar += new EventHandler(ZendeLia_RemoveFormStatusBarIcon);
                frmSites.Instance.FormClosing += delegate(object s, FormClosingEventArgs ea)
                {
                    this._FacName = frmSites.Instance.FacName;
                };
                frmSites.Instance.Show();
                frmSites.Instance.BringToFront();
                SetServerDBFacStatusLabel();
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "BioSolid Site", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Site parameter screen, opened and refused on the same terms as the site screen.
        /// </summary>
        private void rbtnSitePar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Bio_Applications) > SecurityType.NoAccess)
            {
                frmSitePar.Instance.MdiParent = this;
                frmSitePar.Instance.FacName = _FacName;
                frmSitePar.Instance.ZendeLiaForm_AddToStatusBar += new EventHandler(ZendeLia_AddFormStatusBarIcon);
                frmSitePar.Instance.ZendeLiaForm_RemoveFromStatusBar += new EventHandler(ZendeLia_RemoveFormStatusBarIcon);
                frmSitePar.Instance.FormClosing += delegate(object s, FormClosingEventArgs ea)
                {
                    this._FacName = frmSitePar.Instance.FacName;
                };
                frmSitePar.Instance.Show();
                frmSitePar.Instance.BringToFront();
                SetServerDBFacStatusLabel();
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Application Site/Parameter", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Site limits share the Pre_LimitsSurcharges section with the pretreatment limit and
        /// surcharge menus, so one grant covers all three.
        /// </summary>
        private void rbtnSiteLimits_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Pre_LimitsSurcharges) > SecurityType.NoAccess)
            {
                frmSiteLimits.Instance.MdiParent = this;
                frmSiteLimits.Instance.FacName = _FacName;
                frmSiteLimits.Instance.ZendeLiaForm_AddToStatusBar += new EventHandler(ZendeLia_AddFormStatusBarIcon);
                frmSiteLimits.Instance.ZendeLiaForm_RemoveFromStatusBar += new EventHandler(ZendeLia_RemoveFormStatusBarIcon);
                frmSiteLimits.Instance.FormClosing += delegate(object s, FormClosingEventArgs ea)
                {
                    this._FacName = frmSiteLimits.Instance.FacName;
                };
                frmSiteLimits.Instance.Show();
                frmSiteLimits.Instance.BringToFront();
                SetServerDBFacStatusLabel();
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Site Limits", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        /// <summary>
        /// Among these handlers, only the owner menu checks the Bio_OwnerList section.
        /// </summary>
        private void rbtnOwners_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Bio_OwnerList) > SecurityType.NoAccess)
            {
                frmSiteOwner.Instance.MdiParent = this;
                frmSiteOwner.Instance.FacName = _FacName;
                frmSiteOwner.Instance.ZendeLiaForm_AddToStatusBar += new EventHandler(ZendeLia_AddFormStatusBarIcon);
                frmSiteOwner.Instance.ZendeLiaForm_RemoveFromStatusBar += new EventHandler(ZendeLia_RemoveFormStatusBarIcon);
                frmSiteOwner.Instance.FormClosing += delegate(object s, FormClosingEventArgs ea)
                {
                    this._FacName = frmSiteOwner.Instance.FacName;
                };
                frmSiteOwner.Instance.Show();
                frmSiteOwner.Instance.BringToFront();
                SetServerDBFacStatusLabel();
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Site Owner", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        /// <summary>
        /// Nutrient and carryover items are edited through a chemical data object of type
        /// BioNutrient, with this form passed to ShowItems as owner, rather than through an MDI
        /// child.
        /// </summary>
        private void rbtnNutrients_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Bio_Applications) > SecurityType.NoAccess)
            {
                dataChemical dc = new dataChemical(_FacName, dataChemical.ChemicalType.BioNutrient);
                dc.ShowItems(this);
                // The facility is taken back only when the object reports AllowFacChange;
                // otherwise _FacName keeps its value whatever dc.FacName holds.
                if (dc.AllowFacChange)
                {
                    _FacName = dc.FacName;
                }
                // Runs in either case, so the label is refreshed even when the facility did not
                // change.
                SetServerDBFacStatusLabel();
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Nutrient/Carryover", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        /// <summary>
        /// The test is inverted here: only exactly NoAccess is refused, and every other level opens
        /// the journal.
        /// </summary>
        private void rbtnEventJournal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Pre_EventJournal) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Event Journal", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // A new journal form for each click, shown through FormEx.ShowDialog with this
                // form as owner; the using block disposes it when that call returns.
                using (frmEventJournal form1 = new frmEventJournal())
                {
                    FormEx.ShowDialog(form1, this);
                }
            }
        }

        #region Pretreatment Click Events

        /// <summary>
        /// Pretreatment industries follow the Instance-form pattern of the biosolids menus, with
        /// the denial branch written first.
        /// </summary>
        private void rbtnPreIndustries_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Pre_IndustryList) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Pretreatment Industries", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                frmIndustry.Instance.MdiParent = this;
                frmIndustry.Instance.FacName = _FacName;
                frmIndustry.Instance.ZendeLiaForm_AddToStatusBar += new EventHandler(ZendeLia_AddFormStatusBarIcon);
                frmIndustry.Instance.ZendeLiaForm_RemoveFromStatusBar += new EventHandler(ZendeLia_RemoveFormStatusBarIcon);
                frmIndustry.Instance.FormClosing += delegate(object s, FormClosingEventArgs ea)
                {
                    this._FacName = frmIndustry.Instance.FacName;
                };
                frmIndustry.Instance.Show();
                frmIndustry.Instance.BringToFront();
                SetServerDBFacStatusLabel();
            }
        }
        /// <summary>
        /// Pretreatment limits and surcharges share one data class; the LimitType argument is the
        /// only difference between the two handlers.
        /// </summary>
        private void rbtnPreLimits_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Pre_LimitsSurcharges) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Pretreatment Limits", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            { 
                // A new data object for each click; the current facility is passed in and may come
                // back changed.
                dataPreLimit dpl = new dataPreLimit(_FacName, dataPreLimit.LimitType.PreLimit);
                dpl.ShowItems(this);
                if (dpl.AllowFacChange)
                {
                    // Taken over only when AllowFacChange is set, as with the nutrient editor.
                    _FacName = dpl.FacName;
                }
                SetServerDBFacStatusLabel();
            }
        }

        private void rbtnPreSurcharges_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Pre_LimitsSurcharges) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Pretreatment Surcharges", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Surcharge selects the surcharge variant of the same limit data class.
                dataPreLimit dpl = new dataPreLimit(_FacName, dataPreLimit.LimitType.Surcharge);
                dpl.ShowItems(this);
                if (dpl.AllowFacChange)
                {
                    _FacName = dpl.FacName;
                }
                SetServerDBFacStatusLabel();
            }
        }

        #endregion

        /// <summary>
        /// Event types, users and templates are gated by the same Pre_EventJournal section as the
        /// journal itself, and none of them hands the facility in or out.
        /// </summary>
        private void rbtnPreEventTypes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Pre_EventJournal) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Event Journal", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                dataJournalEventTypes djet = new dataJournalEventTypes();
                djet.ShowItems(this);
            }
        }

        private void rbtnEventJournalActionTypes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Journal users editor, refused on the same NoAccess test as the journal.
        /// </summary>
        private void rbtnEventJournalUsers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Pre_EventJournal) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Event Journal", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                dataJournalUsers dju = new dataJournalUsers();
                dju.ShowItems(this);
            }
        }

        /// <summary>
        /// Journal templates editor, refused on the same NoAccess test as the journal.
        /// </summary>
        private void rbtnEventJournalTemplates_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Pre_EventJournal) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Event Journal", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                dataJournalTemplates djt = new dataJournalTemplates();
                djt.ShowItems(this);
            }
        }

        /// <summary>
        /// Every septic hauling menu checks the one Septic_Hauling section.
        /// </summary>
        private void rbtnSepticHauling_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Septic_Hauling) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Septic Hauling", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                using (frmSepticHauling fsh = new frmSepticHauling())
                {
                    FormEx.ShowDialog(fsh, this);
                }
            }
        }

        private void rbtnSepticHaulingNewItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Septic_Hauling) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Septic Hauling", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Opens the hauling entry form in add mode, with a discharge load info object
                // created for the current facility.
                using (frmSepticHaulingAdd form1 = new frmSepticHaulingAdd(_FacName, new dataDischargeLoadInfo(_FacName), MultiEdit.Mode.addMode))
                {
                    FormEx.ShowDialog(form1, this);
                }
            }
        }

        private void rbtnDischargeType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Septic_Hauling) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Septic Hauling", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // These dialogs read the FacName property rather than the _FacName field, and hand
                // nothing back after closing.
                using (frmDischargeType fdt = new frmDischargeType(FacName))
                {
                    FormEx.ShowDialog(fdt, this);
                }
            }
        }

        private void rbtnDischargerAccounts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Septic_Hauling) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Septic Hauling", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                using (frmDischargerAccount fda = new frmDischargerAccount(FacName))
                {
                    FormEx.ShowDialog(fda, this);
                }
            }
        }

        private void rbtnHauler_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Septic_Hauling) == SecurityType.NoAccess)
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Septic Hauling", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                using (frmHauler fh = new frmHauler(FacName))
                {
                    FormEx.ShowDialog(fh, this);
                }
            }
        }
        #region Calculate Utility Menu Click Events

        /// <summary>
        /// Calculating needs more than ViewOnly, a stricter test than the screens', which accept
        /// any level above NoAccess.
        /// </summary>
        private void rbtnCalculateNow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Calculate) > SecurityType.ViewOnly)
            {
                try
                {
                    // The utility is looked for in the executable's own folder, not in the working
                    // directory.
                    string path = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "CalculateUtility.exe");
                    // The first argument packs server, database and user into one quoted,
                    // comma-separated value; None is the period argument, and the facility comes
                    // last. For example, server S, database D, user U and facility F give "S,D,U"
                    // None "F".
                    string args = string.Format("\"{0},{1},{2}\" None \"{3}\"", EscapeArgument(userVars.serverName), EscapeArgument(userVars.dbName), EscapeArgument(ZendeLiaLicense.UserName), EscapeArgument(this._FacName));
                    // Starts the utility without waiting for it; a missing file or a failed start
                    // lands in the catch.
                    System.Diagnostics.Process.Start(path, args);

                }
                catch (Exception ex)
                {
                    // The error is both written to the log and shown to the user.
                    ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "CalculateUtility.exe"), ex.Message));
                    ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"CalculateUtility.exe\""), ex);
                }
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Calculate", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Month-to-date calculation, with the same rights check and error handling as calculate
        /// now.
        /// </summary>
        private void rbtnCalculateMTD_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Calculate) > SecurityType.ViewOnly)
            {
                try
                {
                    string path = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "CalculateUtility.exe");
                    // Same layout as the calculate-now command line, but the period argument is
                    // quoted and carries a day count.
                    string d = "\"{0},{1},{2}\" \"{3}\" \"{4}\"";
                    // Days elapsed since the start of the month. If FirstOfMonth returns this
                    // month's first day at midnight and today is day 17, the span is 16 days, so
                    // the period reads Facility 16; on the first day it is 0.
                    int days = (Int32)DateTime.Today.Subtract(DateTimeEx.FirstOfMonth(DateTime.Today)).TotalDays;
                    // {0:D} prints the integer in plain decimal with no padding.
                    string p = string.Format("Facility {0:D}", days);
                    // The period string goes in without EscapeArgument; it holds only a word, a
                    // space and digits.
                    string args = string.Format(d, EscapeArgument(userVars.serverName), EscapeArgument(userVars.dbName), EscapeArgument(ZendeLiaLicense.UserName), p, EscapeArgument(this._FacName));
                    System.Diagnostics.Process.Start(path, args);

                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "CalculateUtility.exe"), ex.Message));
                    ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"CalculateUtility.exe\""), ex);
                }
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Calculate", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Previous-month-to-date calculation, built like the month-to-date one.
        /// </summary>
        private void rbtnCalculatePMTD_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Calculate) > SecurityType.ViewOnly)
            {
                try
                {
                    string path = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "CalculateUtility.exe");
                    string d = "\"{0},{1},{2}\" \"{3}\" \"{4}\"";
                    // Counts from the first day of the previous month instead. With today as day
                    // 10 and a previous month of 30 days, the span is 30 + 9 = 39 days, giving
                    // Facility 39.
                    int days = (int)DateTime.Today.Subtract(DateTimeEx.FirstOfMonth(DateTime.Today.AddMonths(-1))).TotalDays;
                    string p = string.Format("Facility {0:D}", days);
                    string args = string.Format(d, EscapeArgument(userVars.serverName), EscapeArgument(userVars.dbName), EscapeArgument(ZendeLiaLicense.UserName), p, EscapeArgument(this._FacName));
                    System.Diagnostics.Process.Start(path, args);

                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "CalculateUtility.exe"), ex.Message));
                    ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"CalculateUtility.exe\""), ex);
                }
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Calculate", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region Import Utility Menu Click Events

        /// <summary>
        /// Import needs more than ViewOnly on the Import section.
        /// </summary>
        private void rbtnImportNow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Import) > SecurityType.ViewOnly)
            {
                try
                {
                    // Runs the import through Op10Import.DoImport with a null argument; any
                    // exception it throws is logged and shown.
                    Op10Import.DoImport(null);
                }
                catch (Exception ex)
                {
                    ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "ImportUtility.exe"), ex.Message));
                    ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"ImportUtility.exe\""), ex);
                }
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Import", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Lets the user pick import files and passes them all to ImportUtility.exe in the
        /// executable's folder in one start.
        /// </summary>
        private void rbtnImportBrowse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (dataUserSecurity.GetSecurityType(SecuritySection.Import) > SecurityType.ViewOnly)
            {
                // The dialog is disposed when the using block ends, after its file names have been
                // read.
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    // Only existing files in existing folders can be picked.
                    ofd.CheckFileExists = true;
                    ofd.CheckPathExists = true;

                    // The data extension is appended directly after the asterisk, so it has to
                    // include its own dot, while the notes extension gets "; *." in front. For
                    // example, ".abc" and "xyz" give *.abc; *.xyz.
                    StringBuilder sb = new StringBuilder();
                    if (!string.IsNullOrEmpty(userVars.Storage.ImportDataExt))
                        sb.Append("*" + userVars.Storage.ImportDataExt);

                    if (!string.IsNullOrEmpty(userVars.Storage.ImportNotesExt))
                        sb.Append("; *." + userVars.Storage.ImportNotesExt);

                    // The same pattern is used as both the display text and the filter, as in
                    // Import Files (*.abc; *.xyz)|*.abc; *.xyz.
                    ofd.Filter = string.Format("Import Files ({0})|{0}", sb.ToString());
                    ofd.InitialDirectory = userVars.Storage.GetImportPath();
                    ofd.Multiselect = true;
                    ofd.Title = "Select the file(s) to import.";

                    // Nothing is started when the dialog is cancelled.
                    if (ofd.ShowDialog(this) == DialogResult.OK)
                    {
                        // The builder is reused for the command line.
                        sb = new StringBuilder();
                        if (ofd.FileNames.Length > 0)
                        {
                            // Arguments are the packed server, database and user value, an empty
                            // quoted second argument, then one quoted, escaped path for each
                            // chosen file.
                            sb.Append(string.Format("\"{0},{1},{2}\" \"\" ", EscapeArgument(userVars.serverName), EscapeArgument(userVars.dbName), EscapeArgument(ZendeLiaLicense.UserName)));

                            foreach (string name in ofd.FileNames)
                            {
                                // Two files give "S,D,U" "" followed by "C:\a.x" "C:\b.x", each
                                // separated by a space.
                                sb.Append(" \"" + EscapeArgument(name) + "\"");
                            }

                            try
                            {
                                System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "ImportUtility.exe"), sb.ToString());
                            }
                            catch (Exception ex)
                            {
                                // Here the whole exception text, stack trace included, goes to the
                                // log, where the other handlers log only the message.
                                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "ImportUtility.exe"), ex.ToString()));
                                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"ImportUtility.exe\""), ex);
                            }
                        }
                    }
                }
            }
            else
            {
                string msg = string.Format(ZendeLia.SharedResources.Properties.Resources.err_Security, "Import", ZendeLiaLicense.UserName);
                ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        // Escapes a value for use inside a double-quoted command-line argument.
        private static string EscapeArgument(string value)
        {
            // Null and empty come back unchanged, so an empty value yields an empty quoted
            // argument.
            if (string.IsNullOrEmpty(value))
                return value;

            // Each run of backslashes before a quote is doubled and the quote gets its own
            // backslash. This matches Windows argument parsing, where 2n+1 backslashes before a
            // quote give n backslashes and a literal quote: a\"b becomes a\\\"b.
            string escaped = Regex.Replace(value, @"(\\*)""", @"$1$1\""");
            // Trailing backslashes are doubled so they don't escape the closing quote the caller
            // adds: C:\dir\ becomes C:\dir\\, which parses back to C:\dir\.
            return Regex.Replace(escaped, @"(\\+)$", @"$1$1");
        }

        #endregion

        #region Support Menu Click Events

        /// <summary>
        /// supportMenu_GoToWebPage catches its own start errors, so this catch only sees failures
        /// before the browser is started, such as while gathering the support information.
        /// </summary>
        private void rbtnGo2Tech_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.supportMenu_GoToWebPage(ZendeLia.SharedResources.Properties.Resources.app_support_portal_url);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, ZendeLia.SharedResources.Properties.Resources.app_support_portal_url), ex.Message));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, ZendeLia.SharedResources.Properties.Resources.app_support_portal_url), ex);
            }
        }

        /// <summary>
        /// Opens a support mail whose body ends with the licence, product and version lines (%0D is
        /// the encoded line break between them).
        /// </summary>
        private void rbtnEmail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The body text is already URL-encoded, with %20 standing for a space.
            string mailTo = "mailto:<support@vendor.example>?subject=Support%20Message&body=%20%20%20...%20insert%20message%20here ...";
            string strLicense, strAppName, strAppVer;
            SupportInformation(out strLicense, out strAppName, out strAppVer);
            // Licence, product and version pass through StringEx.WebSafe before being joined to
            // the link.
            mailTo += "%0D%0DApplication Information:%0DLicense: " + StringEx.WebSafe(strLicense) + "%0DProduct: " + StringEx.WebSafe(strAppName) + "%0DVersion: " + StringEx.WebSafe(strAppVer);
            try
            {
                // The whole mailto link is passed to Process.Start; a failure to open it is logged
                // and shown with the mail resource name.
                System.Diagnostics.Process.Start(mailTo);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, ZendeLia.SharedResources.Properties.Resources.app_Email), ex.Message));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, ZendeLia.SharedResources.Properties.Resources.app_Email), ex);
            }
        }

        /// <summary>
        /// The website link goes through the same support page helper as the technical portal.
        /// </summary>
        private void rbtnWebsite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.supportMenu_GoToWebPage(ZendeLia.SharedResources.Properties.Resources.app_website_url);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, ZendeLia.SharedResources.Properties.Resources.app_website_url), ex.Message));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, ZendeLia.SharedResources.Properties.Resources.app_website_url), ex);
            }
        }

        /// <summary>
        /// The licence (the keycode's first six characters and its seats, 255 shown as unlimited), the
        /// product and the version, as the support mail and web pages carry them.
        /// </summary>
        private static void SupportInformation(out string strLicense, out string strAppName, out string strAppVer)
        {
            // Both names start null. strAppName stays null for a facility type the switch doesn't
            // list, and strLicense stays null only when the keycode is empty and validation
            // returns Invalid.
            strLicense = null;
            strAppName = null;
            if (!string.IsNullOrEmpty(userVars.strKeyCode))
                strLicense = ZendeLiaLicense.AppSplit(userVars.strKeyCode.Substring(0, 6));
            // Validation is not skipped for an empty keycode; seats are appended whenever the
            // result is anything but Invalid.
            ZendeLiaLicense.KeyCodeMembers keyMembers = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, ZendeLiaLicense.PackageType.Any);
            if (keyMembers.ValidationResult != ZendeLiaLicense.KeyCodeValidation.Invalid)
                strLicense += keyMembers.UserCount == 0xFF ? " (unlimited)" : " (" + keyMembers.UserCount.ToString() + ")";
            // AppSplit(false) is switched on facility types, and its value picks the product name
            // resource.
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    strAppName = ZendeLia.SharedResources.Properties.Resources.app_TypeWAS;
                    break;
                case dataFacility.FacilityType.Water:
                    strAppName = ZendeLia.SharedResources.Properties.Resources.app_TypeWTR;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    strAppName = ZendeLia.SharedResources.Properties.Resources.app_TypePRE;
                    break;
            }
            // Version parts joined with dots: 10, 2 and 5 give 10.2.5.
            strAppVer = ZendeLiaLicense.ActualVersion.ToString() + '.' + ZendeLiaLicense.ActualReleaseMajor.ToString() + '.' + ZendeLiaLicense.ActualReleaseMinor.ToString();
        }

        /// <summary>
        /// Opens a support web page with the licence, product and version in its CField2 to CField4
        /// query parameters.
        /// </summary>
        private void supportMenu_GoToWebPage(string WebPage)
        {
            string strLicense, strAppName, strAppVer;
            SupportInformation(out strLicense, out strAppName, out strAppVer);
            string link = string.Format("{0}?CField2={1}&CField3={2}&CField4={3}", WebPage, strLicense.WebSafe(), strAppName.WebSafe(), strAppVer.WebSafe());
            try
            {
                // Errors from opening the link are handled here and reported under the browser
                // resource name.
                System.Diagnostics.Process.Start(link);
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, ZendeLia.SharedResources.Properties.Resources.app_Browser), ex.Message));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, ZendeLia.SharedResources.Properties.Resources.app_Browser), ex);
            }
        }

        /// <summary>
        /// Calls NewKeyCode on the licence class, with no security check and no error handling
        /// here.
        /// </summary>
        private void rbtnLicense_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZendeLiaLicense.NewKeyCode();
        }

        /// <summary>
        /// The update check of the program's start, forced: it tells when the update information can't
        /// be read. Ctrl+Shift held at the click reads OP10UpdateInfo.xml beside the program instead,
        /// when there is one.
        /// </summary>
        private void rbtnUpdates_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Default remote update description; only the local test file below can replace it.
            string updateFilePath = @"https://www.updates.example/AutoUpdate.xml";
            // AppSplitting remains the type when the licence matches none of the three facility
            // types.
            AutoUpdater.AppType appType = AutoUpdater.AppType.AppSplitting;
            switch (ZendeLiaLicense.AppSplit(false))
            {
                case dataFacility.FacilityType.WasteWater:
                    appType = AutoUpdater.AppType.Operator10WW;
                    break;
                case dataFacility.FacilityType.Water:
                    appType = AutoUpdater.AppType.Operator10W;
                    break;
                case dataFacility.FacilityType.PreTreatment:
                    appType = AutoUpdater.AppType.Operator10P;
                    break;
            }
            // Equality means exactly Ctrl and Shift; with Alt also held, the remote file is used.
            if (ModifierKeys == (Keys.Shift | Keys.Control))
            {
                string testPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "OP10UpdateInfo.xml");
                // When the file isn't beside the program, the remote address is kept without
                // notice.
                if (File.Exists(testPath))
                    updateFilePath = testPath;
            }
            AutoUpdater.DoUpdate(updateFilePath, appType, userVars.strKeyCode, true, true, 1, AutoUpdater.RemindLaterFormat.Days);
        }

        private void rbtnFileVersions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Starts the version-check utility from the executable's folder with no arguments;
                // start failures are logged and shown.
                System.Diagnostics.Process.Start(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "CheckVersionUtility.exe"));
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(string.Format("{0} - {1}", string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "CheckVersionUtility.exe"), ex.Message));
                ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Open, "\"CheckVersionUtility.exe\""), ex);
            }
        }

        #endregion
    }
}
