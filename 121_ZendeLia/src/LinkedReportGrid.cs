using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid;

namespace ZendeLia
{
	public class LinkedReportGrid : UserControl
	{
		#region ~ private and public members ~

		private Sql _sql;
		private List<GroupReportItem> _reports = new List<GroupReportItem>();
		private CellStyle _styleNoExport;

		private string _facDir;
		private string _facName;
		private bool _addNew;
		private int _groupID;
		private string _groupName;
		private string _description;
		private string _originalName;
		private int _parentID;
		private string _parentName;
		private string _imageName;
		private Color _bgColor = Color.FromArgb(255, 180, 180, 180);
		private ReportGroupType _groupType;

		private IContainer components;
		private C1FlexGrid flexGrid;

		public C1FlexGrid Grid
		{
			get { return flexGrid; }
		}

		public string FacDir
		{
			get { return _facDir; }
			set { _facDir = value; }
		}

		public string FacName
		{
			get { return _facName; }
			set { _facName = value; }
		}

		public bool AddNew
		{
			get { return _addNew; }
			set { _addNew = value; }
		}

		public int GroupID
		{
			get { return _groupID; }
			set { _groupID = value; }
		}

		public string GroupName
		{
			get { return _groupName; }
			set { _groupName = value; }
		}

		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public string OriginalName
		{
			get { return _originalName; }
			set { _originalName = value; }
		}

		public int ParentID
		{
			get { return _parentID; }
			set { _parentID = value; }
		}

		public string ParentName
		{
			get { return _parentName; }
			set { _parentName = value; }
		}

		public string ImageName
		{
			get { return _imageName; }
		}

		public Color BGColor
		{
			get { return _bgColor; }
			set { _bgColor = value; }
		}

		public ReportGroupType GroupType
		{
			get { return _groupType; }
			set { _groupType = value; }
		}

		public int Rows
		{
			get { return flexGrid.Rows.Count - flexGrid.Rows.Fixed; }
		}

		public event EventHandler<ImageChangedEventArgs> ImageChanged;

		#endregion

		#region ~ constructor ~

		public LinkedReportGrid()
		{
			InitializeComponent();
			_sql = new Sql();
			flexGrid.AfterEdit += c1FlexGrid_AfterEdit;
		}

		#endregion

		#region ~ OVERRIDES ~

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (_sql != null)
				{
					_sql.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region ~ public methods ~

		/// <summary>
		/// Initialize report list from database
		/// Do not edit report list
		/// </summary>
		public void Init()
		{
			Init(false);
		}

		/// <summary>
		/// Initialize report list from database
		/// Option to allow or prohibit editing of report list
		/// </summary>
		/// <param name="ReadOnly"></param>
		public void Init(bool ReadOnly)
		{
			this.LoadDataFromDatabase();
			this.ConstructGrid();
			if (ReadOnly)
			{
				flexGrid.AllowEditing = false;
				flexGrid.SelChange += c1FlexGrid_SelChange;
				flexGrid.Select(0, 0);
			}
		}

		/// <summary>
		/// Insert new reports records into grid
		/// </summary>
		public void AddReport()
		{
			if (_sql != null && _sql.ConnectionOpen)
			{
				var reports = new dataReporting(dataFacility.FacilityName(_facDir, _sql));
				var rows = reports.GetSelectedItems(FindForm(), null);
				if (rows.Length > 0)
				{
					foreach (var row in rows)
					{
						int reportID = (int)row["ReportID"];
						if (!_reports.Any(x => x.ReportID.Equals(reportID)))
						{
							var report = new GroupReportItem();
							report.ReportID = reportID;
							report.SortOrder = _reports.Count;
							report.FacName = row["FacName"] as string;
							report.ReportName = row["ReportName"] as string;
							report.ReportEditor = row["Editor"] as string;
							report.ReportType = row["ReportType"] as string;
							report.ReportDescription = row["Description"] as string;
							report.Print = true;
							report.Export = false;
							if (!string.IsNullOrEmpty(report.ReportEditor))
							{
								baseReport br = baseReport.GetReportInstance(report.ReportEditor);
								if (br != null)
								{
									report.CanExport = br.CanExport;
									br.Dispose();
								}
							}
							_reports.Add(report);
						}
					}
					this.ConstructGrid();
				}
			}
		}

		/// <summary>
		/// Remove selected reports from grid
		/// </summary>
		public void RemoveSelectedReports()
		{
			if (_sql != null && _sql.ConnectionOpen)
			{
				if (flexGrid.Selection.IsValid)
				{
					for (int r = flexGrid.Selection.r2 - 1; r >= flexGrid.Selection.r1 - 1; r--)
					{
						_reports.RemoveAt(r);
					}
					for (int i = 0; i < _reports.Count; i++)
					{
						_reports[i].SortOrder = i;
					}
					this.ConstructGrid();
				}
			}
		}

		/// <summary>
		/// Move selected reports up in the list
		/// </summary>
		public void MoveSelectedReportsUp()
		{
			var selection = flexGrid.Selection;
			if (selection.r1 - 1 > 0)
			{
				for (int r = flexGrid.Selection.r1 - 1; r <= flexGrid.Selection.r2 - 1; r++)
				{
					var temp = _reports[r];
					temp.SortOrder--;
					_reports[r] = _reports[r - 1];
					_reports[r].SortOrder++;
					_reports[r - 1] = temp;
				}
				selection.r1--;
				selection.r2--;
			}
			this.ConstructGrid();
			flexGrid.Select(selection);
		}

		/// <summary>
		/// Move selected reports down in the list
		/// </summary>
		public void MoveSelectedReportsDown()
		{
			var selection = flexGrid.Selection;
			if (selection.r2 - 1 < _reports.Count - 1)
			{
				for (int r = flexGrid.Selection.r2 - 1; r >= flexGrid.Selection.r1 - 1; r--)
				{
					var temp = _reports[r];
					temp.SortOrder++;
					_reports[r] = _reports[r + 1];
					_reports[r].SortOrder--;
					_reports[r + 1] = temp;
				}
				selection.r1++;
				selection.r2++;
			}
			this.ConstructGrid();
			flexGrid.Select(selection);
		}

		/// <summary>
		/// Save report changes to database
		/// </summary>
		public bool Save()
		{
			if (_sql != null && _sql.ConnectionOpen)
			{
				if (string.IsNullOrEmpty(_facDir) && string.IsNullOrEmpty(_facName))
				{
					return false;
				}

				if (string.IsNullOrEmpty(_facDir))
				{
					_facDir = dataFacility.FacilityDir(_facName, _sql);
				}

				#region ~ Keep/Update Report Group data ~
				
				switch (_groupType)
				{
					#region ~ Root Group ~
					
					case ReportGroupType.Folder:

						if (_addNew || !_originalName.Equals(_groupName))
						{
							string cmd = "SELECT COUNT(*) FROM ReportGroups WHERE FacDir = @facDir AND GroupName = @groupName AND ParentGroupID = 0";
							var param = new SqlParams(new ZendeLiaSqlParam("@facDir", _facDir, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@groupName", _groupName, SqlDbType.VarChar));
							int count = _sql.ReadInt(cmd, param);
							if (count > 0)
							{
								ZendeLiaMessageBox.Show(FindForm(),
													  PrivateResources.GetResourceString("|A [0]|.txt_ReportFolder[0]| with that name already exists."),
													  "Name must be unique",
													  MessageBoxButtons.OK,
													  MessageBoxIcon.Asterisk);
								return false;
							}
						}

						if (_addNew)
						{
							bool result;

							string cmd = "INSERT INTO ReportGroups (ParentGroupID, FacDir, GroupName, Description, ImageName, BGColor) VALUES (0, @facDir, @groupName, @description, NULL, @bgColor)";
							var param = new SqlParams(new ZendeLiaSqlParam("@facDir", _facDir, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@groupName", _groupName, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@description", _description, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@bgColor", ColorTranslator.ToHtml(_bgColor), SqlDbType.VarChar));
							result = true && _sql.Execute(cmd, param);
							if (result)
							{
								this._groupID = _sql.ReadInt(GlobalVars.IdentitySQL);
							}
							if (!result)
							{
								ZendeLiaMessageBox.Show(FindForm(),
													  PrivateResources.GetResourceString("|Failed to insert record for new [0]|.txt_ReportFolder[0]|."),
													  "Insert Failed",
													  MessageBoxButtons.OK,
													  MessageBoxIcon.Error);
								return false;
							}
						}
						else
						{
							string cmd = "UPDATE ReportGroups SET FacDir = @facDir, GroupName = @groupName, Description = @description, ImageName = NULL, BGColor = @bgColor WHERE GroupID = @groupID";
							var param = new SqlParams(new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(_facName, _sql), SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@groupName", _groupName, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@description", _description, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@bgColor", ColorTranslator.ToHtml(_bgColor), SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@groupID", _groupID, SqlDbType.Int));
							if (!_sql.Execute(cmd, param))
							{
								ZendeLiaMessageBox.Show(FindForm(),
													  PrivateResources.GetResourceString("|Failed to update record for new [0]|.txt_ReportFolder[0]|."),
													  "Update Failed",
													  MessageBoxButtons.OK,
													  MessageBoxIcon.Error);
								return false;
							}
						}

						break;
					
					#endregion

					#region ~ Report Set ~
					
					case ReportGroupType.ReportSet:

						if (_addNew || !_originalName.Equals(_groupName))
						{
							string cmd = "SELECT COUNT(*) FROM ReportGroups WHERE GroupName = @groupName AND ParentGroupID = @groupID";
							var param = new SqlParams(new ZendeLiaSqlParam("@groupName", _groupName, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@groupID", _parentID, SqlDbType.Int));
							int count = _sql.ReadInt(cmd, param);
							if (count > 0)
							{
								ZendeLiaMessageBox.Show(FindForm(),
													  PrivateResources.GetResourceString("|A [0]|.txt_ReportSet[0]| with that name already exists."),
													  "Name must be unique",
													  MessageBoxButtons.OK,
													  MessageBoxIcon.Asterisk);
								return false;
							}
						}

						if (_addNew)
						{
							bool result;

							string cmd = "INSERT INTO ReportGroups (ParentGroupID, FacDir, GroupName, Description, ImageName, BGColor) VALUES (@groupID, @facDir, @groupName, @description, @imgName, NULL)";
							var param = new SqlParams(new ZendeLiaSqlParam("@groupID", _parentID, SqlDbType.Int),
																	  new ZendeLiaSqlParam("@facDir", _facDir, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@groupName", _groupName, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@description", _description, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@imgName", _imageName, SqlDbType.VarChar));
							result = true && _sql.Execute(cmd, param);
							if (result)
							{
								this._groupID = _sql.ReadInt(GlobalVars.IdentitySQL);
							}
							if (result)
							{
								foreach (var report in _reports)
								{
									cmd = "INSERT INTO ReportGroupLinks (GroupID, ReportID, SortOrder, Action) VALUES (@groupID, @reportID, @sort, @action)";
									TileAction ta = 0;
									if (report.Print)
									{
										ta |= TileAction.Print;
									}
									if (report.Export)
									{
										ta |= TileAction.Export;
									}
									param = new SqlParams(new ZendeLiaSqlParam("@groupID", _groupID, SqlDbType.Int),
														  new ZendeLiaSqlParam("@reportID", report.ReportID, SqlDbType.Int),
														  new ZendeLiaSqlParam("@sort", report.SortOrder, SqlDbType.Int),
														  new ZendeLiaSqlParam("@action", (int)ta, SqlDbType.Int));
									if (!_sql.Execute(cmd, param))
									{
										ZendeLiaMessageBox.Show(FindForm(),
															  "Failed to insert report link record.",
															  "Insert Failed",
															  MessageBoxButtons.OK,
															  MessageBoxIcon.Error);
									}
								}
							}
							else
							{
								ZendeLiaMessageBox.Show(FindForm(),
													  PrivateResources.GetResourceString("|Failed to insert record for new [0]|.txt_ReportSet[0]|."),
													  "Insert Failed",
													  MessageBoxButtons.OK,
													  MessageBoxIcon.Error);
								return false;
							}
						}
						else
						{
							string cmd = "UPDATE ReportGroups SET GroupName = @groupName, Description = @description, ImageName = @imgName, BGColor = NULL WHERE GroupID = @groupID";
							var param = new SqlParams(new ZendeLiaSqlParam("@groupName", _groupName, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@description", _description, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@imgName", _imageName, SqlDbType.VarChar),
																	  new ZendeLiaSqlParam("@groupID", _groupID, SqlDbType.Int));
							if (_sql.Execute(cmd, param))
							{
								cmd = "DELETE FROM ReportGroupLinks WHERE GroupID = @groupID";
								if (_sql.Execute(cmd, new SqlParams("@groupID", _groupID, SqlDbType.Int)))
								{
									foreach (var report in _reports)
									{
										cmd = "INSERT INTO ReportGroupLinks (GroupID, ReportID, SortOrder, Action) VALUES (@groupID, @reportID, @sort, @action)";
										TileAction ta = 0;
										if (report.Print)
										{
											ta |= TileAction.Print;
										}
										if (report.Export)
										{
											ta |= TileAction.Export;
										}
										param = new SqlParams(new ZendeLiaSqlParam("@groupID", _groupID, SqlDbType.Int),
															  new ZendeLiaSqlParam("@reportID", report.ReportID, SqlDbType.Int),
															  new ZendeLiaSqlParam("@sort", report.SortOrder, SqlDbType.Int),
															  new ZendeLiaSqlParam("@action", (int)ta, SqlDbType.Int));
										if (!_sql.Execute(cmd, param))
										{
											ZendeLiaMessageBox.Show(FindForm(),
																  "Failed to insert report link record.",
																  "Insert Failed",
																  MessageBoxButtons.OK,
																  MessageBoxIcon.Error);
										}
									}
								}
							}
							else
							{
								ZendeLiaMessageBox.Show(FindForm(),
													  "|Failed to update record for [0]|.txt_ReportSet[0]|.",
													  "Update Failed",
													  MessageBoxButtons.OK,
													  MessageBoxIcon.Error);
								return false;
							}
						}
						
						break;

					#endregion
				}

				#endregion
			}
			return true;
		}

		/// <summary>
		/// Change image for report folder or report set
		/// </summary>
		/// <param name="ImageName"></param>
		/// <returns></returns>
		public Image ChangeImage(string ImageName)
		{
			_imageName = ImageName;
			if (string.IsNullOrEmpty(ImageName))
			{
				return null;
			}
			return QuareRen.QuareRen.GetImage(ImageName, new Size(32, 32));
		}

		#endregion

		#region ~ private methods and event handlers ~

		private void c1FlexGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			int row = e.Row - flexGrid.Rows.Fixed;
			var report = _reports[row];
			// Print column
			if (e.Col == flexGrid.Cols.IndexOf("Print"))
			{
				report.Print = Convert.ToBoolean(flexGrid[e.Row, e.Col]);
			}
			// Export column
			else if (e.Col == flexGrid.Cols.IndexOf("Export"))
			{
				report.Export = Convert.ToBoolean(flexGrid[e.Row, e.Col]);
			}
		}

		/// <summary>
		/// disables multi-celled selection when editing is prohibited
		/// </summary>
		private void c1FlexGrid_SelChange(object sender, EventArgs e)
		{
			flexGrid.Select(new CellRange());
		}

		/// <summary>
		/// Initialize report list from database
		/// </summary>
		private void LoadDataFromDatabase()
		{
			if (_sql != null && _sql.ConnectionOpen)
			{
				#region ~ If adding new report set or report folder ~
				
				if (_addNew)
				{
					// only does something for add new report set
					if (_groupType == ReportGroupType.ReportSet)
					{
						var dt = _sql.ReadDataTable("SELECT FacDir, GroupName FROM ReportGroups WHERE GroupID = @groupID",
													new SqlParams("@groupID", _parentID, SqlDbType.Int));
						
						if (dt.Rows.Count > 0)
						{
							_parentName = dt.Rows[0]["GroupName"] as string;
							_facDir = dt.Rows[0]["FacDir"] as string;
							_facName = dataFacility.FacilityName(_facDir, _sql);
						}
					}
					_imageName = "ZendeLia_A";
					if (ImageChanged != null)
					{
						var image = QuareRen.QuareRen.GetImage(_imageName, new Size(32, 32));
						if (image != null)
						{
							ImageChanged(this, new ImageChangedEventArgs(image));
						}
					}
				}
				
				#endregion
				// Link Grid Editing
				else
				{
					string cmd = "SELECT ParentGroupID, FacDir, GroupName, Description, ImageName, BGColor FROM ReportGroups WHERE GroupID = @groupID";
					var dt = _sql.ReadDataTable(cmd, new SqlParams("@groupID", _groupID, SqlDbType.Int));
					
					if (dt.Rows.Count > 0)
					{
						if (!(dt.Rows[0]["ParentGroupID"] is DBNull))
						{
							_parentID = (int)dt.Rows[0]["ParentGroupID"];
						}
						_originalName = _groupName = dt.Rows[0]["GroupName"] as string;
						_description = dt.Rows[0]["Description"] as string;
						_imageName = dt.Rows[0]["ImageName"] as string;
						if (dt.Rows[0]["BGColor"] is DBNull)
						{
							_bgColor = Color.FromArgb(255, 199, 216, 237);
						}
						else
						{
							_bgColor = ColorTranslator.FromHtml((string)dt.Rows[0]["BGColor"]);
						}

						#region ~ Image ~
						
						if (!string.IsNullOrEmpty(_imageName) && ImageChanged != null)
						{
							var image = QuareRen.QuareRen.GetImage(_imageName, new Size(32, 32));
							if (image != null)
							{
								ImageChanged(this, new ImageChangedEventArgs(image));
							}
						}
						else
						{
							_imageName = "ZendeLia_A";
							if (ImageChanged != null)
							{
								var image = QuareRen.QuareRen.GetImage(_imageName, new Size(32, 32));
								if (image != null)
								{
									ImageChanged(this, new ImageChangedEventArgs(image));
								}
							}
						}
						
						#endregion

						if (!(dt.Rows[0]["FacDir"] is DBNull))
						{
							_facDir = dt.Rows[0]["FacDir"] as string;
							_facName = dataFacility.FacilityName(dt.Rows[0]["FacDir"].ToString(), _sql);
						}

						#region ~ Reports ~
						
						if (_groupType == ReportGroupType.ReportSet)
						{
							cmd = "SELECT t0.ReportID, t3.FacName, t0.ReportName, t0.ReportType, t0.Description, t1.Action, t1.SortOrder FROM Reports AS t0 INNER JOIN ReportGroupLinks AS t1 ON t1.ReportID = t0.ReportID INNER JOIN ReportGroups AS t2 ON t2.GroupID = t1.GroupID INNER JOIN Facility AS t3 ON t3.Directory = t0.FacDir WHERE t2.GroupID = @groupID ORDER BY t1.SortOrder";
							
							dt = _sql.ReadDataTable(cmd, new SqlParams("@groupID", _groupID, SqlDbType.Int));
							if (dt.Rows.Count > 0)
							{
								foreach (DataRow row in dt.Rows)
								{
									GroupReportItem report = new GroupReportItem();
									report.ReportID = (int)row["ReportID"];
									report.SortOrder = (int)row["SortOrder"];
									report.FacName = row["FacName"] as string;
									report.ReportName = row["ReportName"] as string;
									report.ReportType = row["ReportType"] as string;
									report.ReportDescription = row["Description"] as string;
									int action = (int)row["Action"];
									report.Print = (action & (int)TileAction.Print) == (int)TileAction.Print;
									report.Export = (action & (int)TileAction.Export) == (int)TileAction.Export;
									object obj = _sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @reportID",
																		new SqlParams("@reportID", row["ReportID"], SqlDbType.Int));
									
									if (obj is string result)
									{
										try
										{
											var xml = new XmlDocument();
											xml.LoadXml(result);
											var node = xml.SelectSingleNode("CyvaRix/Properties/Editor");
											if (node != null)
											{
												report.ReportEditor = node.InnerText;
											}
										}
										catch (Exception ex)
										{
											ErrorHandler.WriteError($"Failed to read XML report data for '{report.ReportName}' from database:\n{ex}");
										}
									}

									if (!string.IsNullOrEmpty(report.ReportEditor))
									{
										baseReport br = baseReport.GetReportInstance(report.ReportEditor);
										if (br != null)
										{
											report.CanExport = br.CanExport;
											br.Dispose();
										}
									}
									_reports.Add(report);
								}
							}
						}
						
						#endregion
					}
				}
			}
		}

		/// <summary>
		/// Reset and reconstruct report grid
		/// </summary>
		private void ConstructGrid()
		{
			// clear grid
			flexGrid.Cols.Count = 0;
			flexGrid.Rows.Count = 0;

			flexGrid.Cols.Add(6);

			// fixed row
			Row header = flexGrid.Rows.Add();
			header.DataType = typeof(string);
			header.AllowDragging = false;
			header.AllowEditing = false;
			header.AllowMerging = false;
			header.TextAlign = TextAlignEnum.CenterTop;
			header.TextAlignFixed = TextAlignEnum.CenterTop;
			flexGrid.Rows.Fixed = 1;

			if (!flexGrid.Styles.Contains("NoExport"))
			{
				_styleNoExport = flexGrid.Styles.Add("NoExport");
				_styleNoExport.Display = DisplayEnum.None;
			}

			// add items
			foreach (var report in _reports)
			{
				if (!report.CanExport)
				{
					report.Export = false;
				}
				flexGrid.AddItem(report.FacName, report.ReportName, report.ReportType, report.ReportDescription, report.Print, report.Export);
			}

			#region ~ column names ~

			flexGrid.Cols[0].Name = "FacName";
			flexGrid.Cols[0].Caption = "Facility Name";
			flexGrid.Cols[0].AllowEditing = false;

			flexGrid.Cols[1].Name = "ReportName";
			flexGrid.Cols[1].Caption = "Report Name";
			flexGrid.Cols[1].AllowEditing = false;

			flexGrid.Cols[2].Name = "ReportType";
			flexGrid.Cols[2].Caption = "Report Type";
			flexGrid.Cols[2].AllowEditing = false;

			flexGrid.Cols[3].Name = "Description";
			flexGrid.Cols[3].Caption = "Report Description";
			flexGrid.Cols[3].AllowEditing = false;

			flexGrid.Cols[4].Name = "Print";
			flexGrid.Cols[4].Caption = "Print";
			flexGrid.Cols[4].AllowEditing = true;
			flexGrid.Cols[4].DataType = typeof(bool);

			flexGrid.Cols[5].Name = "Export";
			flexGrid.Cols[5].Caption = "Export";
			flexGrid.Cols[5].AllowEditing = true;
			flexGrid.Cols[5].DataType = typeof(bool);
			
			#endregion

			#region ~ apply styles ~

			foreach (var report in _reports)
			{
				for (int r = 1; r < flexGrid.Rows.Count; r++)
				{
					if (flexGrid.Rows[r]["ReportName"] as string == report.ReportName && !report.CanExport)
					{
						flexGrid.SetCellStyle(r, flexGrid.Cols.IndexOf("Export"), _styleNoExport);
					}
				}
			}
			
			#endregion

			flexGrid.AutoSizeCols(10);
		}

		private void InitializeComponent()
		{
			flexGrid = new C1FlexGrid();
			((ISupportInitialize)flexGrid).BeginInit();
			SuspendLayout();
			// 
			// c1FlexGrid
			// 
			flexGrid.AllowDragging = AllowDraggingEnum.Rows;
			flexGrid.AllowSorting = AllowSortingEnum.None;
			flexGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			flexGrid.ColumnInfo = "10,1,0,0,0,95,Columns:";
			flexGrid.Dock = DockStyle.Fill;
			flexGrid.KeyActionTab = KeyActionEnum.MoveAcross;
			flexGrid.Location = new Point(0, 0);
			flexGrid.Name = "c1FlexGrid";
			flexGrid.Rows.DefaultSize = 19;
			flexGrid.SelectionMode = SelectionModeEnum.RowRange;
			flexGrid.Size = new Size(300, 300);
			flexGrid.TabIndex = 0;
			flexGrid.VisualStyle = VisualStyle.Office2007Blue;
			// 
			// LinkedReportGrid
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(flexGrid);
			Name = "LinkedReportGrid";
			Size = new Size(300, 300);
			((ISupportInitialize)flexGrid).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
