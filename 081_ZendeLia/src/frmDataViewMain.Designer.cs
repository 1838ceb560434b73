using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using System.Linq;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace ZendeLia
{	
	public partial class frmDataViewMain : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		#region Ribbon Events

		public void ApplySecurityToControls(bool hasDataPermission = false)
		{
			string selectedFacDir = ActiveMdiChild != null ? ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.FacDir : null;
			SecurityType dataViewSecurityType = String.IsNullOrEmpty(selectedFacDir) ? SecurityType.Delete : dataUserSecurity.GetSecurityType(selectedFacDir, SecuritySection.DataViews);

			rbtnOpen.Enabled = true;
			rbtnNew.Enabled = true;
			rbtnSave.Enabled = (ActiveMdiChild != null && dataViewSecurityType >= SecurityType.AddEdit);
			rbtnSaveAs.Enabled = (ActiveMdiChild != null && dataViewSecurityType >= SecurityType.AddEdit);
			rbtnProperties.Enabled = (ActiveMdiChild != null && dataViewSecurityType >= SecurityType.AddEdit);
			rdateStart.Enabled = (ActiveMdiChild != null);
			rdateEnd.Enabled = (ActiveMdiChild != null);
			repositoryItemButtonEdit.Buttons[0].Enabled = (ActiveMdiChild != null && !((frmDataView)ActiveMdiChild).zendeLiaDataGrid.IsCustomRange());
			repositoryItemButtonEdit.Buttons[1].Enabled = (ActiveMdiChild != null && !((frmDataView)ActiveMdiChild).zendeLiaDataGrid.IsCustomRange());
			rmenuDisplayRange.Enabled = (ActiveMdiChild != null);
			rbtnRefresh.Enabled = (ActiveMdiChild != null);
			rbtnCalculate.Enabled = (int)dataUserSecurity.GetSecurityType(FacName, SecuritySection.Calculate) >= (int)SecurityType.AddEdit;

			rbtnPrint.Enabled = (ActiveMdiChild != null);
			if (ActiveMdiChild != null && ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.DataViewType == DataViewType.Hourly)
			{
				rgrpHourlyOptions.Visible = true;
				rmenuHourlyInterval.Enabled = true;
				rchkShowAllHourly.Enabled = true;
			}
			else
			{
				rgrpHourlyOptions.Visible = false;
			}
			rchkIntermittent.Enabled = (ActiveMdiChild != null);

			rmenuResizeColumns.Enabled = (ActiveMdiChild != null && dataViewSecurityType >= SecurityType.AddEdit);
			rgrpArrange.Enabled = (ActiveMdiChild != null);
			if (ActiveMdiChild != null) ((frmDataView)ActiveMdiChild).zendeLiaDataGrid.UpdateUndoRedoStatus();
			else
			{
				rbtnUndo.Enabled = false;
				rbtnRedo.Enabled = false;
			}
			rbtnCut.Enabled = ActiveMdiChild != null & hasDataPermission;
			rbtnCopy.Enabled = ActiveMdiChild != null;
			rbtnPaste.Enabled = ActiveMdiChild != null & hasDataPermission;
			rbtnDelete.Enabled = ActiveMdiChild != null & hasDataPermission;
			rbtnAddData.Enabled = ActiveMdiChild != null & hasDataPermission;
			rbtnReviewData.Enabled = ActiveMdiChild != null;
			rbtnAlphaCode.Enabled = ActiveMdiChild != null & hasDataPermission;
			rmenuQuickNote.Enabled = ActiveMdiChild != null & hasDataPermission;

			rbtnFind.Enabled = ActiveMdiChild != null;
			rbtnFillBlock.Enabled = ActiveMdiChild != null & hasDataPermission;
			rbtnBlockSummary.Enabled = ActiveMdiChild != null;
			rbtnReadBlock.Enabled = ActiveMdiChild != null;
			rbtnImport.Enabled = ActiveMdiChild != null & hasDataPermission;
			rmenuExport.Enabled = ActiveMdiChild != null;
			rmenuEDV.Enabled = true;
			rbtnExportEDV.Enabled = ActiveMdiChild != null && !((frmDataView)ActiveMdiChild).IsHourly();

			rbtnEmail.Enabled = true;
		}

		public void EnableReviewDataButton(bool Enable)
		{
			rbtnReviewData.Enabled = Enable;
		}

		public void UpdateUndoRedoButtons(int undoCount, int redoCount)
		{
			rbtnUndo.Enabled = (undoCount > 0);
			rbtnRedo.Enabled = (redoCount > 0);
		}

		#endregion

		#region Buttons and BarSubItems
		public void CallFindDialog()
		{
			CallFindDialog("");
		}

		public void CallFindDialog(string Text)
		{
			if (ActiveMdiChild != null)
			{
				_frmFind = new frmFind(Text);
				int x = Right - (Width / 2) - (_frmFind.Width / 2);
				int y = Bottom - (Height / 2) - (_frmFind.Height / 2);
				_frmFind.StartPosition = FormStartPosition.Manual;
				_frmFind.Location = new System.Drawing.Point(x, y);
				_frmFind.DoFind += new EventHandler<ZendeLiaFindEventArgs>((s, e) => ((frmDataView)ActiveMdiChild).FindValue(e.Text, false, e.Forward, true));
				_frmFind.Show();
			}
		}

		public void CreateDisplayRangeMenu(DataViewType dvType)
		{
			rmenuDisplayRange.ItemLinks.Clear();
			switch (dvType)
			{
				case DataViewType.Hourly:
					foreach (DVHourlyRange Item in Enum.GetValues(typeof(DVHourlyRange)))
					{
						BarButtonItem rbtnItem = new BarButtonItem(ribbon.Manager, Item.GetDescription());
						rbtnItem.ItemClick += new ItemClickEventHandler(rmenuDisplayRange_ItemClicked);
						rbtnItem.Tag = (int)Item;
						rmenuDisplayRange.ItemLinks.Add(rbtnItem);
					}
					break;
				case DataViewType.Daily:
					foreach (DVDailyRange Item in Enum.GetValues(typeof(DVDailyRange)))
					{
						BarButtonItem rbtnItem = new BarButtonItem(ribbon.Manager, Item.GetDescription());
						rbtnItem.ItemClick += new ItemClickEventHandler(rmenuDisplayRange_ItemClicked);
						rbtnItem.Tag = (int)Item;
						rmenuDisplayRange.ItemLinks.Add(rbtnItem);
					}
					break;
				case DataViewType.Summary:
					foreach (DVSummaryRange Item in Enum.GetValues(typeof(DVSummaryRange)))
					{
						BarButtonItem rbtnItem = new BarButtonItem(ribbon.Manager, Item.GetDescription());
						rbtnItem.ItemClick += new ItemClickEventHandler(rmenuDisplayRange_ItemClicked);
						rbtnItem.Tag = (int)Item;
						rmenuDisplayRange.ItemLinks.Add(rbtnItem);
					}
					break;
			}

			//Update the caption of the rmenuDisplayRange to show the DateRange switch
			var activeMdiChild = ActiveMdiChild as frmDataView;
			if (activeMdiChild != null)
			{
				rmenuDisplayRange.Caption = rmenuDisplayRange.ItemLinks[activeMdiChild.zendeLiaDataGrid.DVDisplayRangeIndex].Caption;
			}
		}
		#endregion

		#region "Helper Functions"

		private void mdiChildForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Form frmClosed = (Form)sender;
			if (_childForms.Contains(frmClosed)) _childForms.Remove(frmClosed);
		}

		private void dataView_Disposed(object sender, EventArgs e)
		{
			if (!this.Disposing)
			{
				//Last Form closed so fix the UI 
				ApplySecurityToControls(false);
			}
		}

		private bool ActiveMDIHasSelection()
		{
			bool hasSelection = false;
			if (ActiveMdiChild != null)
			{
				hasSelection = ((frmDataView)ActiveMdiChild).GridHasSelection();
			}
			return hasSelection;
		}


		private string GetSaveNameAndPath(DVExportType ExportType)
		{
			string filter = null;
			string defaultExt = null;
			string retString = null;
			switch (ExportType)
			{
				case DVExportType.eDVText:
					filter = "eDV Files (*.edv)|*.edv";
					defaultExt = "edv";
					break;
				case DVExportType.eDVXML:
					filter = "eDV Files (*.edv)|*.edv";
					defaultExt = "edv";
					break;
				case DVExportType.eDVXMLTemplate:
					filter = "eDV Templates (*.edvt)|*.edvt";
					defaultExt = "edvt";
					break;
				case DVExportType.CSV:
					filter = "CSV Files (*.csv)|*.csv";
					defaultExt = "csv";
					break;
				case DVExportType.Excel:
					filter = "Excel Files (*.xls, *.xlsx)|*.xls;*.xlsx";
					defaultExt = "xls";
					break;
				case DVExportType.PDF:
					filter = "PDF Files (*.pdf)|*.pdf";
					defaultExt = "pdf";
					break;
				case DVExportType.XMLText:
				case DVExportType.XMLDB:
					filter = "XML Files (*.xml)|*.xml";
					defaultExt = "xml";
					break;
			}

			using (SaveFileDialog saveDialog = new SaveFileDialog())
			{
				saveDialog.AddExtension = true;
				saveDialog.CheckFileExists = false;
				saveDialog.CheckPathExists = true;
				saveDialog.CreatePrompt = false;
				saveDialog.DefaultExt = defaultExt;
				saveDialog.Filter = filter;
				saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				saveDialog.RestoreDirectory = false;
				saveDialog.ShowHelp = false;
				saveDialog.Title = "Export DataView";
				saveDialog.ValidateNames = true;
				if (saveDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					retString = saveDialog.FileName;
				}
			}

			return retString;
		}

		#region "DataView Handling"

		private bool DoSaveAllForClose()
		{
			SaveItemList sil = new SaveItemList();

			List<frmDataView> unsavedForms = new List<frmDataView>();
			foreach (frmDataView dv in this.MdiChildren.OfType<frmDataView>())
			{
				if (dv.zendeLiaDataGrid.DataViewID == -1)
				{
					//Any DataViews that never been saved won't be part of the "Save" display
					unsavedForms.Add(dv);
				}
				else
				{
					sil.AddItem(dv.zendeLiaDataGrid.DataViewID, dv.zendeLiaDataGrid.DataViewName, "", dv.zendeLiaDataGrid.IsDirty, true);
				}
			}

			//Unless sil.Count is greater than 0, don't display Save prompt
			if (sil.UnsavedCount == 0 && unsavedForms.Count > 0)
			{
				string unsavedWarnMsg = string.Format("There are {0} New DataViews open that have not been saved.\nThese must be saved individually.", unsavedForms.Count);
				DialogResult unsavedResult = ZendeLiaMessageBox.Show(this, "Do you wish to discard them and close?", unsavedWarnMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, true);

				if (unsavedResult == DialogResult.Yes)
				{
					//User chose to discard so remove dirty bit for all forms
					foreach (frmDataView dv in this.MdiChildren.OfType<frmDataView>())
					{
						dv.zendeLiaDataGrid.IsDirty = false;
					}
				}
				return unsavedResult == DialogResult.Yes;
			}

			//only show one dialog for all DataView windows
			if (sil.UnsavedCount > 0)
			{
				using (frmCloseAll frmDVCloseAll = new frmCloseAll(sil))
				{
					//set up the text of the dialog
					frmDVCloseAll.InfoText = "Select the DataViews you wish to save";
					//Check unsaved count
					if (unsavedForms.Count > 0)
					{
						frmDVCloseAll.ShowWarning = true;
						frmDVCloseAll.WarningText = string.Format("There are {0} DataViews open that will not be saved automatically and must be saved individually.", unsavedForms.Count);
					}

					//Enumerate the return value of the dialog
					switch (FormEx.ShowDialog(frmDVCloseAll, this, this.Icon))
					{
						#region Yes

						case System.Windows.Forms.DialogResult.Yes:
							//Save all data
							foreach (frmDataView dv in this.MdiChildren.OfType<frmDataView>())
							{
								if (frmDVCloseAll.ItemList.Any(x => x.ID.Equals(dv.zendeLiaDataGrid.DataViewID)) &&
									frmDVCloseAll.ItemList[dv.zendeLiaDataGrid.DataViewID].DoSave)
								{
									dv.SaveDataView(null, true);
								}
								dv.zendeLiaDataGrid.IsDirty = false;
							}
							break;
						#endregion
						#region No

						case System.Windows.Forms.DialogResult.No:
							//User clicked "No" so remove dirty bit for all forms
							foreach (frmDataView dv in this.MdiChildren.OfType<frmDataView>())
							{
								dv.zendeLiaDataGrid.IsDirty = false;
							}
							break;
						#endregion
						#region Cancel

						case System.Windows.Forms.DialogResult.Cancel:
							return false;
							#endregion
					}
				}
			}
			return true;
		}

		private void RefreshAllMdiChildren()
		{
			foreach (Form childForm in this.MdiChildren)
			{
				childForm.Refresh();
			}
		}
		#endregion

		#region Ribbon Page Recent Data Views

		private void LoadRecentDataViews()
		{
			recentLabelToday.Visible = false;
			recentLabelYesterday.Visible = false;
			recentLabelThisWeek.Visible = false;
			recentLabelLastWeek.Visible = false;
			recentLabelOlder.Visible = false;
			
			object recentDataViews = dataUserInfo.GetItemData(dataUserInfo.Category.System, "RecentDataViews");
			if (recentDataViews is Stack<Tuple<int, DateTime>>)
			{
				_recentStack = (Stack<Tuple<int, DateTime>>)recentDataViews;
				if (_recentStack.Count > 0)
				{
					using (Sql sql = new Sql())
					{
						foreach (Tuple<int, DateTime> tItem in _recentStack)
						{
							AddRecentEntry(tItem.Item1, tItem.Item2, sql);
						}
					}
				}
			}
		}

		private void AddRecentEntry(int DVID, DateTime LastOpened = default(DateTime), Sql sql = null)
		{
			if (LastOpened == default(DateTime)) LastOpened = DateTime.Today;
			var mySql = (sql == null) ? new Sql() : sql;
			const string query = "SELECT DVName, DVType FROM DataView WHERE DataViewID = @dvID";

			var dtResult = mySql.ReadDataTable(query, new SqlParams("@dvID", DVID, SqlDbType.Int));
			if (dtResult.Rows.Count > 0)
			{
				if (_recentStack.FirstOrDefault(x => x.Item1.Equals(DVID)) == null)
				{
					_recentStack.Push(new Tuple<int, DateTime>(DVID, LastOpened));
				}
				var rpvi = recentItemControl.MainPanel.Items.OfType<RecentPinItem>().FirstOrDefault(p => p.Name.Equals(DVID.ToString()));
				if (rpvi != null) recentItemControl.MainPanel.Items.Remove(rpvi);
				var recentItem = new RecentPinItem();
				recentItem.Name = DVID.ToString();
				recentItem.Caption = dtResult.Rows[0]["DVName"].ToString();
				var defaultType = (DataViewType)(int)dtResult.Rows[0]["DVType"];
				recentItem.Description = defaultType.GetDescription();
				switch (defaultType)
				{
					case DataViewType.Hourly:
						recentItem.Glyph = ZendeLiaImaging.GetOffice2013Image32("time");
						break;
					case DataViewType.Daily:
						recentItem.Glyph = ZendeLiaImaging.GetOffice2013Image32("today");
						break;
					case DataViewType.Summary:
						recentItem.Glyph = ZendeLiaImaging.GetOffice2013Image32("summary");
						break;
				}
				recentItem.ItemClick += recentDataView_ItemClick;

				if (LastOpened.Date.Equals(DateTime.Today))
				{
					recentLabelToday.Visible = true;
					recentItemControl.MainPanel.Items.Insert(recentItemControl.MainPanel.Items.IndexOf(recentLabelToday) + 1, recentItem);
				}
				else if (LastOpened.Date.Equals(DateTime.Today.AddDays(-1)))
				{
					recentLabelYesterday.Visible = true;
					recentItemControl.MainPanel.Items.Insert(recentItemControl.MainPanel.Items.IndexOf(recentLabelYesterday) + 1, recentItem);
				}
				else if (LastOpened.Date < DateTime.Today.AddDays(-1) && LastOpened.Date >= DateTimeEx.FirstOfWeek(DateTime.Today).Date)
				{
					recentLabelThisWeek.Visible = true;
					recentItemControl.MainPanel.Items.Insert(recentItemControl.MainPanel.Items.IndexOf(recentLabelThisWeek) + 1, recentItem);
				}
				else if (LastOpened.Date < DateTimeEx.FirstOfWeek(DateTime.Today).Date && LastOpened.Date >= DateTimeEx.FirstOfWeek(DateTime.Today).AddDays(-7).Date)
				{
					recentLabelLastWeek.Visible = true;
					recentItemControl.MainPanel.Items.Insert(recentItemControl.MainPanel.Items.IndexOf(recentLabelLastWeek) + 1, recentItem);
				}
				else
				{
					recentLabelOlder.Visible = true;
					recentItemControl.MainPanel.Items.Insert(recentItemControl.MainPanel.Items.IndexOf(recentLabelOlder) + 1, recentItem);
				}
			}

			if (sql == null) mySql.Dispose();
		}

		private void recentDataView_ItemClick(object sender, RecentItemEventArgs e)
		{
			RecentPinItem Item = sender as RecentPinItem;

			if (Item != null)
			{
				//First see if the DataView is currently open in the MDI.
				foreach (Form childForm in this.MdiChildren)
				{
					if (childForm.Text.Equals(Item.Caption))
					{
						backstageView.Close();
						childForm.Activate();
						return;
					}
				}

				int DVID;
				if (int.TryParse(Item.Name, out DVID) && DVID > 0)
				{
					backstageView.Close();
					OpenDataView(DVID);
				}
				else
				{
					string retDl = string.Format("This shortcut to DataView '{0}' appears to be broken.\n\nWould you like to remove it?", Item.Caption);
					if (ZendeLiaMessageBox.Show(this, retDl, "Link is Broken", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						recentItemControl.MainPanel.Items.Remove(Item);
						backstageView.Close();
					}
				}
			}
		}
		#endregion
		#endregion
		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
