/*
 * Handles the main window's ribbon button clicks: each handler either launches a separate
 * executable from the startup folder, opens an in-process form or list, or prints labels for
 * selected rows, and most of them first check the user's permission for a security section. The
 * external-program launchers share one click throttle through _clickBlock and _clickTimer. Three
 * of them first scan the running processes, so that an instance owned by the current user for the
 * current facility type is brought forward instead of started again. The in-process screens share
 * the _FacName field: it goes in as the starting facility, is read back afterwards, and
 * SetServerDBFacStatusLabel then refreshes the status label.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace ZendeLia
{
	public partial class frmOperator10 : RibbonForm
	{
		#region Menu - Main

		/// <summary>
		/// Brings forward or starts DataView.exe. The throttle is set before the permission check,
		/// so for the throttle period after any click, a denied one included, further clicks on
		/// this or any other throttled button return at once. This method never clears _clickBlock
		/// itself; clickTimer_Tick is the handler wired to run after 2000 ms.
		/// </summary>
		private void rbtnDataView_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (_clickBlock)
				return; //prevents flurry of clicks
			_clickBlock = true;
			// A new Timer is created on each accepted click, and its 2000 ms interval is the
			// earliest point at which clickTimer_Tick can run.
			_clickTimer = new Timer();
			_clickTimer.Interval = 2000;
			_clickTimer.Tick += clickTimer_Tick;
			_clickTimer.Start();

			// Only the exact NoAccess level blocks here; every other level lets the launch go
			// ahead.
			if (dataUserSecurity.GetSecurityType(SecuritySection.DataViews) == SecurityType.NoAccess)
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "DataViews", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			try {
				// ProcessName carries no .exe extension and Equals compares ordinally with case,
				// so only processes named exactly DataView are examined.
				foreach (Process p in Process.GetProcesses())
				{
					if (p.ProcessName.Equals("DataView"))
					{
						//determine whether this program instance belongs to current user
						dataFacility.FacilityType facType = ZendeLiaLicense.AppSplit(false);
						// The facility type becomes a title suffix with a leading space. Contains
						// is case-sensitive, so for Water the suffix " Water" matches a title such
						// as "DataView Water" but not one containing " Wastewater". For any other
						// facility type appName stays empty, no running instance can match, and a
						// new one is started.
						string appName = "";
						if (facType == dataFacility.FacilityType.WasteWater)
							appName = " Wastewater";
						else if (facType == dataFacility.FacilityType.Water)
							appName = " Water";
						else if (facType == dataFacility.FacilityType.PreTreatment)
							appName = " Pretreatment";

						string? owner = ProcessEx.GetProcessOwner(p);
						if (owner != null && owner.Equals(ZendeLiaLicense.DomainUserName, StringComparison.OrdinalIgnoreCase))
						{
							if (!String.IsNullOrEmpty(appName) && p.MainWindowTitle.Contains(appName))
							{
								// FindWindow with a null class looks up a top-level window by its
								// exact title. The handler returns even when no handle is found,
								// so a matching process never leads to a second launch.
								IntPtr hWnd = NativeMethods.FindWindow(null, p.MainWindowTitle);
								if (!hWnd.Equals(IntPtr.Zero))
									NativeMethods.SetForegroundWindow(hWnd);
								return; //found this app already running, exit
							}
						}
					}
				}

				//DataView app is not running
				string dataAppPath = Path.Combine(Application.StartupPath, "DataView.exe");
				// A missing executable only produces an informational message; nothing is written
				// to the error log.
				if (File.Exists(dataAppPath))
				{
					// The argument string starts with 0; with the login prompt enabled the current
					// login name is appended in quotes, e.g. login op1 gives 0 "op1".
					string arg = "0"; //standalone mode
					if (ZendeLiaLicense.UseLoginPrompt)
						arg = arg + " \"" + userVars.LoginList.GetUsername() + "\"";

					// Disposing the Process object releases only this handle; the started program
					// keeps running.
					using (Process PC = new Process()) {
						PC.StartInfo = new ProcessStartInfo(dataAppPath, arg);
						// The conditions short-circuit: the window is focused only when a new
						// process started, is still alive, and reached an idle message loop within
						// 60 seconds. MainWindowTitle is read after that wait so the window has
						// had time to appear.
						if (PC.Start() && !PC.HasExited && PC.WaitForInputIdle(60000))
						{
							IntPtr hWnd = NativeMethods.FindWindow(null, PC.MainWindowTitle);
							if (!hWnd.Equals(IntPtr.Zero))
								NativeMethods.SetForegroundWindow(hWnd);
						}
					}
				}
				else {
					ZendeLiaMessageBox.Show(this, "Could not find the executable file:\n" + dataAppPath, "Cannot Open DataView",
							MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

			}
			catch (Exception ex)
			{
				// Exceptions from process enumeration, owner lookup or starting all land here; the
				// log gets the full exception text including the stack trace, and the user sees
				// the resource-formatted message.
				ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(SharedResources.Properties.Resources.err_Open, "DataView.exe"), ex.ToString()));
				ErrorHandler.Show(String.Format(SharedResources.Properties.Resources.err_Open, "\"DataView.exe\""), ex);
			}
		}//eom

		/// <summary>
		/// Same sequence as rbtnDataView_ItemClick for Charts.exe under the Charts security
		/// section. The throttle flag is shared, so a click here also blocks the DataView,
		/// Reporting, OPC/DDE and eDV Viewer buttons for the throttle period.
		/// </summary>
		private void rbtnCharts_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (_clickBlock)
				return; //prevents flurry of clicks
			_clickBlock = true;
			_clickTimer = new Timer();
			_clickTimer.Interval = 2000;
			_clickTimer.Tick += clickTimer_Tick;
			_clickTimer.Start();

			if (dataUserSecurity.GetSecurityType(SecuritySection.Charts) == SecurityType.NoAccess)
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Charts", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try {
				foreach (Process p in Process.GetProcesses())
				{
					// Matches the process name Charts exactly, then applies the same owner and
					// facility-suffix checks as the DataView launcher.
					if (p.ProcessName.Equals("Charts"))
					{
						//determine whether this program instance belongs to current user
						dataFacility.FacilityType facType = ZendeLiaLicense.AppSplit(false);
						string appName = "";
						if (facType == dataFacility.FacilityType.WasteWater)
							appName = " Wastewater";
						else if (facType == dataFacility.FacilityType.Water)
							appName = " Water";
						else if (facType == dataFacility.FacilityType.PreTreatment)
							appName = " Pretreatment";

						string? owner = ProcessEx.GetProcessOwner(p);
						if (owner != null && owner.Equals(ZendeLiaLicense.DomainUserName, StringComparison.OrdinalIgnoreCase))
						{
							if (!String.IsNullOrEmpty(appName) && p.MainWindowTitle.Contains(appName))
							{
								IntPtr hWnd = NativeMethods.FindWindow(null, p.MainWindowTitle);
								if (!hWnd.Equals(IntPtr.Zero))
									NativeMethods.SetForegroundWindow(hWnd);
								return; //found this app already running, exit
							}
						}
					}
				}

				//Charts app is not running
				string chartAppPath = Path.Combine(Application.StartupPath, "Charts.exe");
				if (File.Exists(chartAppPath))
				{
					string arg = "0"; //standalone mode
					if (ZendeLiaLicense.UseLoginPrompt)
						arg = arg + " \"" + userVars.LoginList.GetUsername() + "\"";

					using (Process PC = new Process()) {
						PC.StartInfo = new ProcessStartInfo(chartAppPath, arg);
						if (PC.Start() && !PC.HasExited && PC.WaitForInputIdle(60000))
						{
							IntPtr hWnd = NativeMethods.FindWindow(null, PC.MainWindowTitle);
							if (!hWnd.Equals(IntPtr.Zero))
								NativeMethods.SetForegroundWindow(hWnd);
						}
					}
				}
				else {
					ZendeLiaMessageBox.Show(this, "Could not find the executable file:\n" + chartAppPath, "Cannot Open Charts",
							MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(SharedResources.Properties.Resources.err_Open, "Charts.exe"), ex.ToString()));
				ErrorHandler.Show(String.Format(SharedResources.Properties.Resources.err_Open, "\"Charts.exe\""), ex);
			}
		}//eom

		/// <summary>
		/// Same sequence for Reporting.exe under the ReportUI security section, with two
		/// differences: the idle wait and what goes to the log.
		/// </summary>
		private void rbtnReporting_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (_clickBlock)
				return; //prevents flurry of clicks
			_clickBlock = true;
			_clickTimer = new Timer();
			_clickTimer.Interval = 2000;
			_clickTimer.Tick += clickTimer_Tick;
			_clickTimer.Start();

			if (dataUserSecurity.GetSecurityType(SecuritySection.ReportUI) == SecurityType.NoAccess)
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Reporting", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try {
				foreach (Process p in Process.GetProcesses())
				{
					if (p.ProcessName.Equals("Reporting"))
					{
						//determine whether this program instance belongs to current user
						dataFacility.FacilityType facType = ZendeLiaLicense.AppSplit(false);
						string appName = "";
						if (facType == dataFacility.FacilityType.WasteWater)
							appName = " Wastewater";
						else if (facType == dataFacility.FacilityType.Water)
							appName = " Water";
						else if (facType == dataFacility.FacilityType.PreTreatment)
							appName = " Pretreatment";

						string? owner = ProcessEx.GetProcessOwner(p);
						if (owner != null && owner.Equals(ZendeLiaLicense.DomainUserName, StringComparison.OrdinalIgnoreCase))
						{
							if (!String.IsNullOrEmpty(appName) && p.MainWindowTitle.Contains(appName))
							{
								IntPtr hWnd = NativeMethods.FindWindow(null, p.MainWindowTitle);
								if (!hWnd.Equals(IntPtr.Zero))
									NativeMethods.SetForegroundWindow(hWnd);
								return; //found this app already running, exit
							}
						}
					}
				}

				//Reporting app is not running
				string repAppPath = Path.Combine(Application.StartupPath, "Reporting.exe");
				if (File.Exists(repAppPath))
				{
					string arg = "0"; //standalone mode
					if (ZendeLiaLicense.UseLoginPrompt)
						arg = arg + " \"" + userVars.LoginList.GetUsername() + "\"";

					using (Process PC = new Process()) {
						PC.StartInfo = new ProcessStartInfo(repAppPath, arg);
						// WaitForInputIdle with no argument has no time limit, so the UI thread
						// stays blocked until the new Reporting process goes idle or the call
						// fails.
						if (PC.Start() && !PC.HasExited && PC.WaitForInputIdle()) {
							IntPtr hWnd = NativeMethods.FindWindow(null, PC.MainWindowTitle);
							if (!hWnd.Equals(IntPtr.Zero))
								NativeMethods.SetForegroundWindow(hWnd);
						}
					}
				}
				else {
					ZendeLiaMessageBox.Show(this, "Could not find the executable file:\n" + repAppPath, "Cannot Open Reporting",
							MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

			}
			catch (Exception ex)
			{
				// Only ex.Message is logged here, so the entry has no stack trace, whereas the
				// DataView, Charts and OPC/DDE launchers write ex.ToString().
				ErrorHandler.WriteError(string.Format("{0} - {1}", String.Format(SharedResources.Properties.Resources.err_Open, "reporting.exe"), ex.Message));
				ErrorHandler.Show(String.Format(SharedResources.Properties.Resources.err_Open, "\"reporting.exe\""), ex);
			}
		}//eom

		/// <summary>
		/// Opens the shared frmLP instance as an MDI child. Wastewater and Water facilities work
		/// with ordinary locations; every other facility type, pretreatment included, uses
		/// pretreatment sampling points.
		/// </summary>
		private void rbtnLP_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			dataLocation.LocType locType = ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.WasteWater || ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.Water ? dataLocation.LocType.Location : dataLocation.LocType.PreSampPoint;

			if (dataUserSecurity.GetSecurityType(SecuritySection.LocationParameter) > SecurityType.NoAccess)
			{
				frmLP.Instance.MdiParent = this;
				frmLP.Instance.FacName = _FacName;
				frmLP.Instance.LocationType = locType;
				frmLP.Instance.ZendeLiaForm_AddToStatusBar += ZendeLia_AddFormStatusBarIcon;
				frmLP.Instance.ZendeLiaForm_RemoveFromStatusBar += ZendeLia_RemoveFormStatusBarIcon;
				// When the form closes, its facility is copied back into _FacName, so the next
				// screen opens on whatever facility was chosen here.
				frmLP.Instance.FormClosing += (s, ea) => _FacName = frmLP.Instance.FacName;
				frmLP.Instance.Show();
				frmLP.Instance.BringToFront();
				// Show is non-modal, so this refresh runs at once and reflects the facility passed
				// in, not any later choice made in the form.
				SetServerDBFacStatusLabel();
			}
			else
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Location/Parameter", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom

		/// <summary>
		/// Shows the location list for the current facility with the same location-type mapping as
		/// rbtnLP_ItemClick. _FacName is updated only when AllowFacChange is set after ShowItems
		/// returns, so a list that does not allow switching leaves the current facility untouched.
		/// </summary>
		private void rbtnLocations_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.LocationParameter) > SecurityType.NoAccess)
			{
				dataLocation.LocType locType = ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.WasteWater || ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.Water ? dataLocation.LocType.Location : dataLocation.LocType.PreSampPoint;
				dataLocation data = new dataLocation(_FacName!, locType);
				data.ShowItems(this);
				if (data.AllowFacChange)
					_FacName = data.FacName;
				SetServerDBFacStatusLabel();
			}
			else
			{
					string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Location", ZendeLiaLicense.UserName);
					ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom

		/// <summary>
		/// Modal dialog with no permission check in this handler. Its facility is copied back every
		/// time it closes, whether or not the user changed it, and the status label is refreshed
		/// after the dialog is disposed.
		/// </summary>
		private void rbtnOperatorLog_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (frmOperatorLog frm = new frmOperatorLog(_FacName!))
			{
				FormEx.ShowDialog(frm, this);
				_FacName = frm.FacName;
			}
			SetServerDBFacStatusLabel();
		}//eom

		/// <summary>
		/// Same modal pattern for the data notes viewer: facility in, facility always read back,
		/// label refreshed.
		/// </summary>
		private void rbtnNotesViewer_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (frmDataNotesViewer frm = new frmDataNotesViewer(_FacName!))
			{
				FormEx.ShowDialog(frm, this);
				_FacName = frm.FacName;
			}
			SetServerDBFacStatusLabel();
		}//eom

		/// <summary>
		/// Same modal pattern for the logged-documents dialog opened in its Report mode.
		/// </summary>
		private void rbtnLoggedDocs_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (frmLoggedDocuments frm = new frmLoggedDocuments(_FacName!, LoggedDocType.Report))
			{
				FormEx.ShowDialog(frm, this);
				_FacName = frm.FacName;
			}
			SetServerDBFacStatusLabel();
		}//eom

		#endregion

		#region Menu - Setup & Field

		/// <summary>
		/// Stock parameter list. It is gated by the LocationParameter section, so one permission
		/// controls the location, location/parameter and parameter screens.
		/// </summary>
		private void rbtnParameters_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.LocationParameter) > SecurityType.NoAccess)
			{
				dataParameter data = new dataParameter(_FacName!);
				data.ShowItems(this);
				if (data.AllowFacChange)
					_FacName = data.FacName;
				SetServerDBFacStatusLabel();
			}
			else
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Stock Parameter", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom

		/// <summary>
		/// Process setup list; same show, adopt-facility-if-allowed, refresh sequence as the other
		/// setup lists.
		/// </summary>
		private void rbtnProcesses_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.ProcessSetup) > SecurityType.NoAccess)
			{
				dataProcess data = new dataProcess(_FacName!);
				data.ShowItems(this);
				if (data.AllowFacChange)
					_FacName = data.FacName;
				SetServerDBFacStatusLabel();
			}
			else
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Process Setup", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom

		/// <summary>
		/// Process history list under its own ProcessHistory section, following the same list
		/// sequence.
		/// </summary>
		private void rbtnProcessHistory_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.ProcessHistory) > SecurityType.NoAccess)
			{
				dataSectionHistory data = new dataSectionHistory(_FacName!);
				data.ShowItems(this);
				if (data.AllowFacChange)
					_FacName = data.FacName;
				SetServerDBFacStatusLabel();
			}
			else
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Process History", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom

		/// <summary>
		/// Chemical list for the current facility, opened with the ChemicalType.Chemical variant.
		/// </summary>
		private void rbtnChemicals_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.Chemical) > SecurityType.NoAccess)
			{
				dataChemical data = new dataChemical(_FacName!, dataChemical.ChemicalType.Chemical);
				data.ShowItems(this);
				if (data.AllowFacChange)
					_FacName = data.FacName;
				SetServerDBFacStatusLabel();
			}
			else
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Chemical", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom

		/// <summary>
		/// Formula list as a modal dialog; unlike the setup lists, its facility is read back
		/// unconditionally rather than through AllowFacChange.
		/// </summary>
		private void rbtnFormulas_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.Formula) > SecurityType.NoAccess)
			{
				using (frmFormulaList frm = new frmFormulaList(_FacName!))
				{
					FormEx.ShowDialog(frm, this);
					_FacName = frm.FacName;
				}
				SetServerDBFacStatusLabel();
			}
			else
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Formula", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom

		/// <summary>
		/// Alpha code list with no permission check in this handler; the facility is adopted only
		/// when the list allows a change.
		/// </summary>
		private void rbtnAlphaCodes_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			dataAlphaCode data = new dataAlphaCode(_FacName!);
			data.ShowItems(this);
			if (data.AllowFacChange)
				_FacName = data.FacName;
			SetServerDBFacStatusLabel();
		}//eom

		/// <summary>
		/// Labels list opened modally with false as its constructor flag; the facility is neither
		/// passed in nor read back, and the status label is not refreshed.
		/// </summary>
		private void rbtnLabelsList_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using (frmLabelsList frm = new frmLabelsList(false))
			{
				FormEx.ShowDialog(frm, this);
			}
		}//eom

		/// <summary>
		/// Each print handler follows one pattern: pick rows from a selection list, adopt a
		/// facility change if the list allowed it, then pass the rows to PrintLabels. An empty
		/// selection prints nothing but still keeps the facility change.
		/// </summary>
		private void rbtnPrintFacilityLabels_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			dataFacility data = new dataFacility(_FacName!);
			DataRow[] rows = data.GetSelectedItems(this, null);
			if (data.AllowFacChange)
				_FacName = data.FacName;
			if (rows.Length != 0)
				PrintLabels(PrintLabelsSection.Facility, rows);
		}//eom

		private void rbtnPrintLocationLabels_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Pretreatment facilities select sampling points; every other facility type selects
			// ordinary locations.
			dataLocation data = new dataLocation(_FacName!, ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment ? dataLocation.LocType.PreSampPoint : dataLocation.LocType.Location);
			DataRow[] rows = data.GetSelectedItems(this, null);
			if (data.AllowFacChange)
				_FacName = data.FacName;
			if (rows.Length != 0)
				PrintLabels(PrintLabelsSection.Location, rows);
		}//eom

		private void rbtnPrintParameterLabels_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			dataParameter data = new dataParameter(_FacName!);
			DataRow[] rows = data.GetSelectedItems(this, null);
			if (data.AllowFacChange)
				_FacName = data.FacName;
			if (rows.Length != 0)
				PrintLabels(PrintLabelsSection.Parameter, rows);
		}//eom

		private void rbtnPrintLocParLabels_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Location/parameter pairs use the same pretreatment-versus-location choice as the
			// location labels.
			dataLP data = new dataLP(_FacName!, ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment ? dataLocation.LocType.PreSampPoint : dataLocation.LocType.Location);
			DataRow[] rows = data.GetSelectedItems(this, null);
			if (data.AllowFacChange)
				_FacName = data.FacName;
			if (rows.Length != 0)
				PrintLabels(PrintLabelsSection.LP, rows);
		}//eom

		/// <summary>
		/// Keeps at most one sampling window through _frmSampling: a live form is activated and
		/// raised, otherwise a new one is created and shown.
		/// </summary>
		private void rbtnSamplingEvents_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.SamplingEvents) == SecurityType.NoAccess) {
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Sampling Events", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else {
				// The IsDisposed test also treats a form that is still referenced but already
				// disposed as gone, so a fresh one is built.
				if (_frmSampling == null || _frmSampling.IsDisposed) {
					_frmSampling = new frmSampling();
					// Clearing the field on close lets the next click create a new form instead of
					// activating a closed one.
					_frmSampling.FormClosed += (object? s, FormClosedEventArgs ea) => {
						_frmSampling = null; // Ensure it's set to null when closed
					};
					// This handler sets no MdiParent, so the form opens as its own top-level
					// window rather than inside the main window.
					_frmSampling.Show();
				}
				else {
					_frmSampling.Activate();
					_frmSampling.BringToFront(); // Bring the form to front if it's already open
				}
			}
		}//eom

		/// <summary>
		/// DataPort synchronisation list for the current facility, gated by the Dataport section,
		/// with the usual adopt-facility-if-allowed step.
		/// </summary>
		private void rbtnSelectLPs_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.Dataport) > SecurityType.NoAccess)
			{
				dataDataPortSync data = new dataDataPortSync(_FacName!);
				data.ShowItems(this);
				if (data.AllowFacChange)
					_FacName = data.FacName;
				SetServerDBFacStatusLabel();
			}
			else
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "DataPort", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom

		/// <summary>
		/// Starts OpcDdeInterface.exe with the user name as the argument string. There is no
		/// running-instance scan, so each accepted click outside the throttle window starts another
		/// copy.
		/// </summary>
		private void rbtnOPCDDE_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (_clickBlock)
				return; //prevents flurry of clicks
			_clickBlock = true;
			_clickTimer = new Timer();
			_clickTimer.Interval = 2000;
			_clickTimer.Tick += clickTimer_Tick;
			_clickTimer.Start();

			// The denied branch here sits in an if/else instead of returning early; the throttle
			// is already set either way.
			if (dataUserSecurity.GetSecurityType(SecuritySection.OpcDde) == SecurityType.NoAccess)
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "OPC/DDE", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				try {
					string opcAppPath = Path.Combine(Application.StartupPath, "OpcDdeInterface.exe");
					if (File.Exists(opcAppPath))
					{
						string usr = ZendeLiaLicense.UserName;
						Process.Start(opcAppPath, usr);
					}
					else
					{
						ZendeLiaMessageBox.Show(this, "Could not find the executable file:\n" + opcAppPath, "Cannot Open OPC/DDE",
						 MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				catch (Exception ex)
				{
					ErrorHandler.WriteError(String.Format("{0} - {1}", String.Format(SharedResources.Properties.Resources.err_Open, "OpcDdeInterface.exe"), ex.ToString()));
					ErrorHandler.Show(String.Format(SharedResources.Properties.Resources.err_Open, "\"OpcDdeInterface.exe\""), ex);
				}
			}
		}//eom

		/// <summary>
		/// Starts eDVViewer.exe with no arguments and no permission check in this handler, behind
		/// the shared click throttle.
		/// </summary>
		private void rbtnEDVViewer_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (_clickBlock)
				return; //prevents flurry of clicks
			_clickBlock = true;
			_clickTimer = new Timer();
			_clickTimer.Interval = 2000;
			_clickTimer.Tick += clickTimer_Tick;
			_clickTimer.Start();

			try {
				string appPath = Path.Combine(Application.StartupPath, "eDVViewer.exe");
				if (File.Exists(appPath))
				{
					Process.Start(appPath);
				}
				else
				{
					ZendeLiaMessageBox.Show(this, "Could not find the executable file:\n" + appPath, "Cannot Open eDV Viewer",
					 MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				// The log gets a fixed text plus ex.Message, while the user sees the
				// resource-formatted message.
				ErrorHandler.WriteError(String.Format("Error opening eDV Viewer - {0}", ex.Message));
				ErrorHandler.Show(String.Format(SharedResources.Properties.Resources.err_Open, "\"eDVViewer.exe\""), ex);
			}
		}
		#endregion Menu - Setup & Field

		#region Menu - Utilities

		/// <summary>
		/// Both install buttons hand a named .prc file to InstallDataPortSoftware; only the file
		/// name differs.
		/// </summary>
		private void rbtnInstallZendeLiaFolder_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			InstallDataPortSoftware("ZendeLia.prc");
		}

		private void rbtnInstallOP10App_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			InstallDataPortSoftware("Operator10.prc");
		}

		/// <summary>
		/// Writes the DataApp entry into OP10.reg in the startup folder, then installs the
		/// Operator10 conduit. The conduit is installed only when that write succeeds.
		/// </summary>
		private void rbtnInstallHotSync_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			//first write to the OP10.reg file
			string dataAppStr = String.Format("\"ImportUtility.exe \\\"{0},{1}\\\"\"", userVars.serverName, userVars.dbName);
			string filePath = Path.Combine(Application.StartupPath, "OP10.reg");
			// WritePrivateProfileString writes an INI-style entry, with the registry path as the
			// section and the quoted "DataApp" as the key. For server SRV and database DB the
			// value is "ImportUtility.exe \"SRV,DB\"", with the outer quotes and escaped inner
			// quotes kept, as a .reg string value expects.
			if (NativeMethods.WritePrivateProfileString(@"HKEY_LOCAL_MACHINE\Software\DataPort\OP10", "\"DataApp\"", dataAppStr, filePath))
			{
				//installation
				ConduitSetup.InstallConduit(ConduitSetup.DataPortConduitType.Operator10);
			}
			else
			{
				string msg = "HotSync installation failed: could not update OP10.reg file.";
				ZendeLiaMessageBox.Show(this, msg, "Installation Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}//eom
		#endregion Menu - Utilities
		#region Menu - Admin

		/// <summary>
		/// Opens the shared frmBioApplication instance as an MDI child under the Bio_Applications
		/// section. It follows the frmLP pattern: the facility goes in, it is copied back on
		/// closing, and the label is refreshed right after the non-modal Show.
		/// </summary>
		private void rbtnApplications_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.Bio_Applications) > SecurityType.NoAccess)
			{
				frmBioApplication.Instance.MdiParent = this;
				frmBioApplication.Instance.FacName = _FacName;
				frmBioApplication.Instance.ZendeLiaForm_AddToStatusBar += ZendeLia_AddFormStatusBarIcon;
				frmBioApplication.Instance.ZendeLiaForm_RemoveFromStatusBar += ZendeLia_RemoveFormStatusBarIcon;
				frmBioApplication.Instance.FormClosing += (s, ea) => _FacName = frmBioApplication.Instance.FacName;
				frmBioApplication.Instance.Show();
				frmBioApplication.Instance.BringToFront();
				SetServerDBFacStatusLabel();
			}
			else
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "Application", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom

		/// <summary>
		/// New-application dialog shown modally with ShowDialog directly. No facility is passed in
		/// or read back, yet the status label is still refreshed after it closes.
		/// </summary>
		private void rbtnNewApplication_ItemClick(Object? sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (dataUserSecurity.GetSecurityType(SecuritySection.Bio_Applications) > SecurityType.NoAccess)
			{
				using (frmBioApplicationAdd frm = new frmBioApplicationAdd()) {
					frm.ShowDialog(this);
				}
				SetServerDBFacStatusLabel();
			}
			else
			{
				string msg = String.Format(SharedResources.Properties.Resources.err_Security, "New Application", ZendeLiaLicense.UserName);
				ZendeLiaMessageBox.Show(this, msg, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}//eom
		#endregion Menu - Admin
	}
}
