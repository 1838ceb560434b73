#if !DEBUG
#endif
using ZendeLia.SharedResources.Properties;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZendeLia
{
	public partial class frmChartsMain : RibbonForm
	{
		#region Form Events
		private void ribbon_SelectedPageChanging(object sender, RibbonPageChangingEventArgs e)
		{
			if (e.Page == rpageSupport)
			{
				if (String.IsNullOrEmpty(userVars.strKeyCode))
				{
					rbtnLicense.Caption = Resources.frm_About_LicenseInvalid;
				}
				else
				{
					rbtnLicense.Caption = String.Format(Resources.mnu_Support_License, userVars.strKeyCode.Substring(0, 6));
				}
			}
		}

		private void bsviewAppInfo_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if (((BackstageViewTabItem)sender).Selected)
				UpdateAppInfo();
		}

		private void lblLicenseData_Click(object sender, EventArgs e)
		{
			if (ZendeLiaLicense.NewKeyCode())
				UpdateAppInfo();
		}

		private void lblServerDBData_Click(object sender, EventArgs e)
		{
			if (dataUser.GetSecurityType(DBSecuritySection.DBAdmin) == DBAdminType.Access)
			{
				using (frmDbUtilities f = new frmDbUtilities(userVars.serverName, userVars.dbName))
				{
					f.ShowDialog(this, null);
				}
			}
		}

		private void bstabOpenDB_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if (((BackstageViewTabItem)sender).Selected)
			{
				ribbon.HideApplicationButtonContentControl();
				this.ShowOpenDatabaseForm();
			}
		}

		private void bstabLoggedDocs_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if (((BackstageViewTabItem)sender).Selected)
			{
				ribbon.HideApplicationButtonContentControl();
				using (frmLoggedDocuments f = new frmLoggedDocuments(_facName, LoggedDocType.Chart))
				{
					f.ShowDialog(this, null);
				}
			}
		}

		private void rpinAppLog_ItemClick(object sender, RecentItemEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
			BeginInvoke(new MethodInvoker(delegate
				{
					ErrorHandler.ShowLog();
				}));
		}

		private void rpinDataPortLog_ItemClick(object sender, RecentItemEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			try
			{
				string strLog = Path.Combine(userVars.Storage.GetDataPortSyncPath(), "sync.log");
				if (!File.Exists(strLog))
					File.CreateText(strLog).Close();
				//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
				BeginInvoke(new MethodInvoker(delegate
					{
						Process.Start(strLog);
					}));
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"sync.log\""), ex.ToString()));
				ErrorHandler.Show(String.Format(Resources.err_Open, "sync.log"), ex);
			}
		}
        private void rpinOPCDDELog_ItemClick(object sender, RecentItemEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            try
            {
                string strLog = Path.Combine(Path.Combine(userVars.appDataRoot, "OpcDde"), "op10_dde.log");
                if (!File.Exists(strLog))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(strLog));
                    File.CreateText(strLog).Close();
                }
                //workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
                BeginInvoke(new MethodInvoker(delegate
                {
                    Process.Start(strLog);
                }));
            }
            catch (Exception ex)
            {
                ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"op10_dde.log\""), ex.ToString()));
                ErrorHandler.Show(String.Format(Resources.err_Open, "op10_dde.log"), ex);
            }
        }
		private void rpinImportLog_ItemClick(object sender, RecentItemEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			try
			{
				string logFile = Path.Combine(userVars.Storage.GetImportPath(), "import.log");
				if (!File.Exists(logFile))
					File.CreateText(logFile).Close();
				//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
				BeginInvoke(new MethodInvoker(delegate
				{
					Process.Start(logFile);
				}));
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"import.log\""), ex.ToString()));
				ErrorHandler.Show(String.Format(Resources.err_Open, "import.log"), ex);
			}
		}

		private void rpinInstallLog_ItemClick(object sender, RecentItemEventArgs e)
		{
			string logFile = "";
			ribbon.HideApplicationButtonContentControl();
			try
			{
				switch (ZendeLiaLicense.AppSplit())
				{
					case dataFacility.FacilityType.Water:
						logFile = Path.Combine(Application.StartupPath, "WTR_InstallLog.log");
						break;
					case dataFacility.FacilityType.PreTreatment:
						logFile = Path.Combine(Application.StartupPath, "PRE_InstallLog.log");
						break;
					default:
						logFile = Path.Combine(Application.StartupPath, "WAS_InstallLog.log");
						break;
				}
				if (File.Exists(logFile))
				{
					//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
					BeginInvoke(new MethodInvoker(delegate
						{
							Process.Start(logFile);
						}));
				}
				else
				{
					ZendeLiaMessageBox.Show(this, "No installation log file was found in the application directory.", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError(String.Format("Cannot open log file '{0}':\n{1}", logFile, ex.ToString()));
				ErrorHandler.Show("Cannot Open Log File", String.Format("Unable to open the log file '{0}'.", logFile), ex);
			}
		}

		private void rpinAppManual_ItemClick(object sender, RecentItemEventArgs e)
		{
			string pdf = "";
			ribbon.HideApplicationButtonContentControl();
			try
			{
				switch (ZendeLiaLicense.AppSplit())
				{
					case dataFacility.FacilityType.Water:
						pdf = "Water.pdf";
						break;
					case dataFacility.FacilityType.PreTreatment:
						pdf = "Pretreatment.pdf";
						break;
					default:
						pdf = "Wastewater.pdf";
						break;
				}
				string pdfPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manuals"), pdf);
				if (File.Exists(pdfPath))
				{
					string arguments = string.Format("\"{0},{1}\"", userVars.serverName, userVars.dbName);
					//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
					BeginInvoke(new MethodInvoker(delegate
						{
							Process.Start(pdfPath, arguments);
						}));
				}
				else
				{
					ZendeLiaMessageBox.Show(this, "Could not find the file \"" + pdf + "\".", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"" + pdf + "\""), ex.ToString()));
				ErrorHandler.Show(String.Format(Resources.err_Open, "\"" + pdf + "\""), ex);
			}
		}

		private void rpinDataPortManual_ItemClick(object sender, RecentItemEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			try
			{
				string pdfPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manuals"), "DataPort.pdf");
				if (File.Exists(pdfPath))
				{
					string arguments = string.Format("\"{0},{1}\"", userVars.serverName, userVars.dbName);
					//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
					BeginInvoke(new MethodInvoker(delegate
					{
						Process.Start(pdfPath, arguments);
					}));
				}
				else
				{
					ZendeLiaMessageBox.Show(this, "Could not find the file \"DataPort.pdf\".", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"DataPort.pdf\""), ex.ToString()));
				ErrorHandler.Show(String.Format(Resources.err_Open, "\"DataPort.pdf\""), ex);
			}
		}

		private void rpinReportDesignerManual_ItemClick(object sender, RecentItemEventArgs e)
		{
			try
			{
				ribbon.HideApplicationButtonContentControl();
				string pdfPath = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Manuals"), "Designer.pdf");
				if (File.Exists(pdfPath))
				{
					string arguments = string.Format("\"{0},{1}\"", userVars.serverName, userVars.dbName);
					//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
					BeginInvoke(new MethodInvoker(delegate
					{
						Process.Start(pdfPath, arguments);
					}));
				}
				else
				{
					ZendeLiaMessageBox.Show(this, "Could not find the file \"Designer.pdf\".", "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"Designer.pdf\""), ex.ToString()));
				ErrorHandler.Show(String.Format(Resources.err_Open, "\"Designer.pdf\""), ex);
			}
		}

		private void bstabHelp_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if (((BackstageViewTabItem)sender).Selected)
			{
				ribbon.HideApplicationButtonContentControl();
				//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
				BeginInvoke(new MethodInvoker(delegate
					{
						Help.ShowHelp(null, _help.HelpNamespace, _help.GetHelpKeyword(this));
					}));
			}
		}

		private void bstabAbout_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if (((BackstageViewTabItem)sender).Selected)
			{
				ribbon.HideApplicationButtonContentControl();
				using (AboutBox f = new AboutBox())
				{
					f.ShowDialog(this, this.Icon);
				}
			}
		}

		private void bstabWhatsNew_SelectedChanged(object sender, BackstageViewItemEventArgs e)
		{
			if (((BackstageViewTabItem)sender).Selected)
			{
				string htmlPath;
				switch (ZendeLiaLicense.AppSplit())
				{
					case dataFacility.FacilityType.Water:
						htmlPath = "https://www.vendor.example/Whats_New/WhatsNew_Water.pdf";
						break;
					case dataFacility.FacilityType.PreTreatment:
						htmlPath = "https://www.vendor.example/Whats_New/WhatsNew_Pretreatment.pdf";
						break;
					default:
						htmlPath = "https://www.vendor.example/Whats_New/WhatsNew_Wastewater.pdf";
						break;
				}
				try
				{
					//if webpage opening is slow, user may select another item and open a screen
					//when the browser opens, the screen that was just opened losed focus and clicking
					//on any form's topmenu will generate many onSelectedChanged events.
					//We have to hook the onSelectedChanged and cust to null.
					backstageView.SelectedTab = null;
					ribbon.HideApplicationButtonContentControl();
					//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
					BeginInvoke(new MethodInvoker(delegate
					{
						Process.Start(htmlPath);
					}));
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(Resources.err_Open, "\"" + htmlPath + "\""), ex.ToString()));
					ErrorHandler.Show(String.Format(Resources.err_Open, htmlPath), ex);
				}
			}
		}

		private void bsbtnExit_ItemClick(object sender, BackstageViewItemEventArgs e)
		{
			ribbon.HideApplicationButtonContentControl();
			//workaround for this bug: "RibbonPopup page anomalies" http://www.devexpress.com/Support/Center/p/Q422943.aspx
			BeginInvoke(new MethodInvoker(delegate
				{
					if (this.DoSaveAllForClose())
					{
						foreach (Form frm in this.MdiChildren)
						{
							frm.Close();
						}
						this.Close();
					}
				}));
		}
		#endregion

		#region private methods
		private void UpdateAppInfo()
		{
			About ai = new About(userVars.serverName, userVars.dbLicenseName, userVars.dbName);
			string strSupportDate = "";
			Color clrSupport = Color.Black;
			dataFacility.FacilityType faciltyType = ZendeLiaLicense.AppSplit();
			ZendeLiaLicense.PackageType packageType = ZendeLiaLicense.PackageType.None;
			switch (faciltyType)
			{
				case dataFacility.FacilityType.WasteWater:
					packageType = ZendeLiaLicense.PackageType.Wastewater;
					break;
				case dataFacility.FacilityType.Water:
					packageType = ZendeLiaLicense.PackageType.Water;
					break;
				case dataFacility.FacilityType.PreTreatment:
					packageType = ZendeLiaLicense.PackageType.Pretreatment;
					break;
			}
			ZendeLiaLicense.KeyCodeMembers validationResult = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode, packageType);
			DateTime expirationDate = validationResult.ExpirationDate;
			string str_li_exprdate_expiration = "";
			switch (validationResult.ExpirationType)
			{
				case ZendeLiaLicense.ExpirationType.Purchase:
					break;
				case ZendeLiaLicense.ExpirationType.Renewable:
					str_li_exprdate_expiration = " (Renewable";
					break;
				case ZendeLiaLicense.ExpirationType.Evaluation:
					str_li_exprdate_expiration = " (Evaluation";
					break;
			}
			string str_li_exprdate_status = "";
			switch (validationResult.ValidationResult)
			{
				case ZendeLiaLicense.KeyCodeValidation.Expired:
					str_li_exprdate_status = "Expired)";
					clrSupport = Color.Red;
					break;
				case ZendeLiaLicense.KeyCodeValidation.Grace:
					str_li_exprdate_status = "Grace)";
					clrSupport = Color.DarkOrange;
					break;
				case ZendeLiaLicense.KeyCodeValidation.Invalid:
					break;
				case ZendeLiaLicense.KeyCodeValidation.Valid:
					break;
			}
			strSupportDate = expirationDate.ToString(userVars.dateFormat);
			if (!string.IsNullOrEmpty(str_li_exprdate_expiration))
			{
				strSupportDate += str_li_exprdate_expiration;
			}
			if (!string.IsNullOrEmpty(str_li_exprdate_status))
			{
				if (string.IsNullOrEmpty(str_li_exprdate_expiration))
				{
					strSupportDate += " (" + str_li_exprdate_status;
				}
				else
				{
					strSupportDate += " - " + str_li_exprdate_status;
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(str_li_exprdate_expiration))
				{
					strSupportDate += ")";
				}
			}

			string licenseNumber;
			if (!string.IsNullOrEmpty(userVars.strKeyCode))
				licenseNumber = userVars.strKeyCode.Substring(0, 6);
			else
				licenseNumber = "";
			lblLicenseData.Text = licenseNumber;
			lblLicenseData.ToolTip = "Keycode (click to change)";

			lblSupportData.ForeColor = clrSupport;
			lblSupportData.Text = strSupportDate;
			lblSupportData.ToolTip = "Support expiration for license #" + licenseNumber;

			lblFeaturesData.Text = ai.Other;
			lblFeaturesData.ToolTip = "Licensed features for Charts";

			lblCurrentUserData.Text = ai.User;
			lblCurrentUserData.ToolTip = "Name of currently logged-in user";

			lblVersionData.Text = ai.Version;
			lblVersionData.ToolTip = "Installed version of Charts";

			//database engine information
			switch (userVars.providerType)
			{
				case DBProviderType.Pervasive:
					lblDBEngineData.ToolTip = "Pervasive Engine Version";
					string strDbEngine = ai.DbEngineVersion;
					if (!string.IsNullOrEmpty(strDbEngine))
					{
						var parts = strDbEngine.Split(',').ToList();
						if (parts.Count == 1)
						{
							lblDBEngine.Text = "Pervasive:";
						}
						else
						{
							lblDBEngine.Text = "Pervasive (server):";
						}
						if (parts.Count > 0)
						{
							System.Version engineVersion = new System.Version(parts[0]);
							if (engineVersion.Major < 7)
									strDbEngine = "Btrieve";
							else if (engineVersion.Major == 7 && engineVersion.Minor < 50)
								strDbEngine = "SQL";
							else if (engineVersion.Major == 7 && engineVersion.Minor >= 50 && engineVersion.Minor < 90)
								strDbEngine = "2000";
							else if (engineVersion.Major == 7 && engineVersion.Minor >= 90)
								strDbEngine = "2000i";
							else if (engineVersion.Major == 8)
								strDbEngine = "SQL 8";
							else if (engineVersion.Major == 9)
								strDbEngine = "PSQL 9";
							else if (engineVersion.Major == 10)
								strDbEngine = "PSQL Summit v10";
							else if (engineVersion.Major == 11)
								strDbEngine = "PSQL 11";
							else
								strDbEngine = "(unknown)";
							lblDBEngineData.Text = string.Format("{0} ({1})", strDbEngine, engineVersion);
						}
						if (parts.Count > 1)
						{
							lblDBEngine.Text = "Pervasive(local):";
							System.Version engineVersion = new System.Version(parts[1]);
							if (engineVersion.Major < 7)
								strDbEngine = "Btrieve";
							else if (engineVersion.Major == 7 && engineVersion.Minor < 50)
								strDbEngine = "SQL";
							else if (engineVersion.Major == 7 && engineVersion.Minor >= 50 && engineVersion.Minor < 90)
								strDbEngine = "2000";
							else if (engineVersion.Major == 7 && engineVersion.Minor >= 90)
								strDbEngine = "2000i";
							else if (engineVersion.Major == 8)
								strDbEngine = "SQL 8";
							else if (engineVersion.Major == 9)
								strDbEngine = "PSQL 9";
							else if (engineVersion.Major == 10)
								strDbEngine = "PSQL Summit v10";
							else if (engineVersion.Major == 11)
								strDbEngine = "PSQL 11";
							else
								strDbEngine = "(unknown)";
							lblDBEngineData.Text = string.Format("{0} ({1})", strDbEngine, engineVersion);
						}
					}
					else
					{
						lblDBEngine.Text = "Pervasive:";
						lblDBEngineData.Text = "";
					}
					break;

				case DBProviderType.SqlServer:
					lblDBEngine.Text = "Sql Server Version:";
					lblDBEngineData.ToolTip = "Sql Server Engine Version";
					strDbEngine = ai.DbEngineVersion;
					if (!string.IsNullOrEmpty(strDbEngine))
					{
						System.Version engineVersion;
						try
						{
							engineVersion = new System.Version(strDbEngine);
							strDbEngine = "(unknown)";
							switch (engineVersion.Major)
							{
								case 8:
									strDbEngine = "SQL Server 2000";
									break;
								case 9:
									strDbEngine = "SQL Server 2005";
									break;
								case 10:
									if (engineVersion.Minor > 0)
										strDbEngine = "SQL Server 2008 R2";
									else
										strDbEngine = "SQL Server 2008";
									break;
								case 11:
									strDbEngine = "SQL Server 2012";
									break;
								case 12:
									strDbEngine = "SQL Server 2014";
									break;
								case 13:
									strDbEngine = "SQL Server 2016";
									break;
							}
							lblDBEngineData.Text = string.Format("{0} ({1})", strDbEngine, engineVersion);
						}
						catch (Exception)
						{
							lblDBEngineData.Text = "(unknown)";
						}
					}
					break;
			}

			bool hasAccess = dataUser.GetSecurityType(DBSecuritySection.DBAdmin) == DBAdminType.Access;

			lblServerDBData.Text = string.Format("{0}/{1}", userVars.serverName, userVars.dbName);
			lblServerDBData.ToolTip = "Server/Database" + (hasAccess ? " (click to open Properties)" : " (no access)");
		}
		#endregion

		#region Toolbar Events
		private void rbtnOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			dataCharts dc = new dataCharts();
			DataRow[] rows = dc.GetSelectedItems(this, null);
			if (rows != null)
			{
				foreach (DataRow row in rows)
				{
					OpenChart((int)row["ChartID"]);
				}
			}
		}

		private void rbtnNew_ItemClick(object sender, ItemClickEventArgs e)
		{
			NewChart();
		}

		private void rbtnSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			//NOTE: skip save when there's no chart loaded
			if (this.ActiveMdiChild is frmChart && ((frmChart)this.ActiveMdiChild).Chart != null)
			{
				((frmChart)this.ActiveMdiChild).SaveChart();
			}
		}

		private void rbtnSaveAs_ItemClick(object sender, ItemClickEventArgs e)
		{
			//NOTE: skip save when there's no chart loaded
			if (this.ActiveMdiChild is frmChart && ((frmChart)this.ActiveMdiChild).Chart != null)
			{
				((frmChart)this.ActiveMdiChild).SaveChartAs();
			}
		}

		private void rbtnProperties_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.ActiveMdiChild is frmChart)
			{
				((frmChart)this.ActiveMdiChild).ShowProperties(false);
			}
		}

		private void rbtnAdvancedProperties_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.ActiveMdiChild is frmChart)
			{
				((frmChart)this.ActiveMdiChild).ShowProperties(true);
			}
		}

		private void rdateStartDate_KeyDown(object sender, KeyEventArgs e)
		{
			DateEdit de = sender as DateEdit;
			if (de != null)
			{
				if (e.KeyCode == Keys.V && e.Control || (e.KeyCode == Keys.Insert && e.Shift))
				{
					try
					{
						string text = Clipboard.GetText();
						if (!string.IsNullOrEmpty(text))
						{
							DateTime dt = new DateTime(new TypedDateTime(text).Value);
							if (dt != default(DateTime))
							{
								de.EditValue = dt;
								e.SuppressKeyPress = true;
							}
						}
					}
					catch (Exception)
					{ }
				}
			}
		}

		private void rdateStartDate_HiddenEditor(object sender, ItemClickEventArgs e)
		{
			//exit from date edit will process the chart's daterange
			if (this.ActiveMdiChild is frmChart)
			{
				if (_blockRefresh)
				{
					_blockRefresh = false;
					return;
				}
				frmChart frm = (frmChart)this.ActiveMdiChild;
				frm.Chart.StartDate = (DateTime)rdateStartDate.EditValue;
				DateTime start;
				DateTime end;
				frm.Chart.GetDateRange(false, out start, out end);
				rdateStartDate.EditValue = frm.Chart.StartDate = start;
				rdateEndDate.EditValue = frm.Chart.EndDate = end;
				frm.RefreshChart();
			}
		}

		private void rdateStartDate_QueryPopUp(object sender, CancelEventArgs e)
		{
			frmChart frm = this.ActiveMdiChild as frmChart;
			if (frm != null)
			{
				_blockRefresh = true;
				e.Cancel = true;
				//NOTE: when this popup of custom range occurs we would like to do stuff with ranges
				bool custom = frm.Chart.IsCustomRange();
				DevExpress.XtraBars.ViewInfo.BarLinkViewInfo li = typeof(BarItemLink).GetProperty("LinkViewInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ribbon.Manager.ActiveEditItemLink, null) as DevExpress.XtraBars.ViewInfo.BarLinkViewInfo;
				Point point = ribbon.PointToScreen(li.Bounds.Location);
				//NOTE: offset to align daterange's combo to popup form left edge
				Point pop = new Point(point.X + (li.Bounds.Width - ribbon.Manager.ActiveEditItemLink.Width) - (ribbon.Margin.Left + ribbon.Margin.Right), point.Y + li.Bounds.Height);
				using (frmCalendar f = new frmCalendar(custom, frm.Chart.StartDate, frm.Chart.EndDate, pop, false))
				{
					if (f.ShowDialog(this, null) == DialogResult.OK)
					{
						frm.Chart.StartDate = f.StartDate;
						if (custom)
						{
							frm.Chart.EndDate = f.EndDate;
							rdateStartDate.EditValue = f.StartDate;
							rdateEndDate.EditValue = f.EndDate;
						}
						else
						{
							DateTime start;
							DateTime end;
							frm.Chart.GetDateRange(false, out start, out end);
							rdateStartDate.EditValue = frm.Chart.StartDate = start;
							rdateEndDate.EditValue = frm.Chart.EndDate = end;
						}
						frm.Chart.RefreshChart();
					}
				}
			}
		}
		#endregion
	}
}
