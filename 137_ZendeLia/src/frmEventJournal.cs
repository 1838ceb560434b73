/*
 * Runs a two-level event journal screen: a grid of journal events sits above tabbed detail panes,
 * and one of those tabs holds a grid of actions for the selected event. Choosing an event reloads
 * the actions grid through RefreshBegin and the RefreshFetchData handler, and it binds both detail
 * panes to the grids' selected binding sources. Lookup buttons fill fields from picker lists and
 * push the values at once, while BoundControl_Format turns values red when the database has no
 * matching entry. Each action can link one document: an RTF copied from a template, a logged
 * document or an external file. OpenRTFDocument and GetVariables fill template variables with
 * event, facility and pretreatment data and write the result back to the RTF file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1TrueDBGrid;
using ZendeLia.SharedResources.Properties;

namespace ZendeLia
{
	/// <summary>
	/// Form for browsing and editing journal events and their actions; the designer-built controls
	/// are created in InitializeComponent and wired up in the Load handler.
	/// </summary>
	public class frmEventJournal : ZendeLiaForm
	{
		/// <summary>
		/// True only while OpenRTFDocument has the RTF editor open, so the help handler can show
		/// the template-editor topic instead of the tab topics.
		/// </summary>
		private bool _editingTemplate;
		/// <summary>
		/// Container for designer components such as the tooltip; it is disposed in Dispose.
		/// </summary>
		private IContainer components = null;
		private ZendeLiaToolStrip toolStripMain;
		private SplitContainer splitContainer1;
		private ZendeLiaGrid gridEvents;
		private ZendeLiaBindingNavigator navEvents;
		private ToolStripButton bindingNavigatorAddNewItem;
		private ToolStripLabel bindingNavigatorCountItem;
		private ToolStripButton bindingNavigatorDeleteItem;
		private ToolStripButton bindingNavigatorMoveFirstItem;
		private ToolStripButton bindingNavigatorMovePreviousItem;
		private ToolStripSeparator bindingNavigatorSeparator;
		private ToolStripTextBox bindingNavigatorPositionItem;
		private ToolStripSeparator bindingNavigatorSeparator1;
		private ToolStripButton bindingNavigatorMoveNextItem;
		private ToolStripButton bindingNavigatorMoveLastItem;
		private ToolStripSeparator bindingNavigatorSeparator2;
		private ZendeLiaTabControl tabControl;
		private TabPage tabPage_EventDetail;
		private TabPage tabPage_ActionDetail;
		private TableLayoutPanel tableLayoutPanel_EventDetail;
		private Label lblEventDate;
		private ZendeLiaTextBox atbEventDate;
		private Label lblFullName;
		private Label lblEventType;
		private Label lblResponseReq;
		private Label lblResponseAct;
		private Label lblCompletionReq;
		private Label lblCompletionAct;
		private ZendeLiaTextBox atbFullName;
		private ZendeLiaTextBox atbEventType;
		private ZendeLiaTextBox atbResponseReq;
		private ZendeLiaTextBox atbResponseAct;
		private ZendeLiaTextBox atbCompletionReq;
		private ZendeLiaTextBox atbCompletionAct;
		private Label lblDueDate;
		private TextBox txtDueDate;
		private Label lblStatus;
		private CheckBox chkbxViolation;
		private TextBox txtViolation;
		private ComboBox cmbStatus;
		private Label lblCreatedBy;
		private Label lblAssignedTo;
		private ZendeLiaTextBox atbCreatedBy;
		private ZendeLiaTextBox atbAssignedTo;
		private Label lblEventComments;
		private TextBox txtEventComments;
		private SplitContainer splitContainer3;
		/// <summary>
		/// Lists the actions of the single selected event; its Tag holds that event's DataRowView
		/// while exactly one event is selected, and null otherwise.
		/// </summary>
		private ZendeLiaGrid gridActions;
		private ZendeLiaBindingNavigator navActions;
		private ToolStripButton bindingNavigatorAddNewItem1;
		private ToolStripLabel bindingNavigatorCountItem1;
		private ToolStripButton bindingNavigatorDeleteItem1;
		private ToolStripButton bindingNavigatorMoveFirstItem1;
		private ToolStripButton bindingNavigatorMovePreviousItem1;
		private ToolStripSeparator bindingNavigatorSeparator3;
		private ToolStripTextBox bindingNavigatorPositionItem1;
		private ToolStripSeparator bindingNavigatorSeparator4;
		private ToolStripButton bindingNavigatorMoveNextItem1;
		private ToolStripButton bindingNavigatorMoveLastItem1;
		private ToolStripSeparator bindingNavigatorSeparator5;
		private TableLayoutPanel tableLayoutPanel2;
		private Label lblDateTime;
		private Label lblActionType;
		private Label lblByUser;
		private Label lblDocument;
		private ZendeLiaTextBox atbActionDateTime;
		private ZendeLiaTextBox atbActionType;
		private ZendeLiaTextBox atbByUser;
		private ZendeLiaTextBox atbDocument;
		private Button btnEditDocument;
		private Button btnPrintDocument;
		private Label lblDocumentType;
		private Button btnOpenDocument;
		private ZendeLiaToolStrip toolStripActions;
		private Label lblActionComments;
		private TextBox txtActionComments;
		private ToolTip toolTip;

		/// <summary>
		/// InitializeComponent creates and lays out every control and hooks the form's Load, Shown,
		/// FormClosing and HelpRequested events.
		/// </summary>
		public frmEventJournal()
		{
			InitializeComponent();
		}

		#region Events

		/// <summary>
		/// Runs once before the form is first shown, setting up lookups, icons, both grids and the
		/// detail bindings in that order.
		/// </summary>
		private void frmEventJournal_Load(object sender, EventArgs e)
		{
			this.help.SetHelpKeyword(this, "Event_Journal.htm");

			// The status choices are the JournalStatus enum names, so BoundControl_Format can
			// later test a stored Status string against this list.
			this.cmbStatus.Items.Clear();
			this.cmbStatus.Items.AddRange(Enum.GetNames(typeof(JournalStatus)));
			this.cmbStatus.SelectedIndex = 0;

			// The document buttons get their icons at run time from shared resources rather than
			// from the designer.
			this.btnOpenDocument.Image = Resources.OpenFolder_16x;
			this.btnEditDocument.Image = Resources.edit;
			this.btnPrintDocument.Image = Resources.Printer_16x;

			// init journal event grid
			dataJournalEvents dataEvents = new dataJournalEvents();
			// Both grids allow adding, editing, removing and multi-selecting rows; the data
			// classes then configure columns and data loading for each grid.
			gridEvents.ZendeLia_AllowAddRows = true;
			gridEvents.ZendeLia_AllowEditRows = true;
			gridEvents.ZendeLia_AllowRemoveRows = true;
			gridEvents.ZendeLia_AllowMultiSelect = true;
			// The data class must be given its grid before InitGrid(true) is called, because
			// InitGrid works on that grid.
			dataEvents.grid = this.gridEvents;
			dataEvents.InitGrid(true);

			// init actions grid
			dataJournalActions dataActions = new dataJournalActions();
			gridActions.ZendeLia_AllowAddRows = true;
			gridActions.ZendeLia_AllowEditRows = true;
			gridActions.ZendeLia_AllowRemoveRows = true;
			gridActions.ZendeLia_AllowMultiSelect = true;
			dataActions.grid = this.gridActions;
			dataActions.InitGrid(true);

			// Binding comes last, after both InitGrid calls, so the selected-binding sources it
			// binds to belong to fully set up grids.
			BindDetailFields();

			return;
		}

		/// <summary>
		/// Restores the saved grid layout and both splitter positions, keyed by this form's Name;
		/// FormClosing saves the same items under the same keys.
		/// </summary>
		private void frmEventJournal_Shown(object sender, EventArgs e)
		{
			LoadLayout(this.Name);
			SplitContainerEx.LoadPosition(this.splitContainer1);
			SplitContainerEx.LoadPosition(this.splitContainer3);

			return;
		}

		/// <summary>
		/// Saves splitter positions and grid layout so the next Shown event can restore them.
		/// </summary>
		private void frmEventJournal_FormClosing(object sender, FormClosingEventArgs e)
		{
			SplitContainerEx.SavePosition(this.splitContainer1);
			SplitContainerEx.SavePosition(this.splitContainer3);
			SaveLayout(this.Name);

			return;
		}

		/// <summary>
		/// Picks a help topic by context: the template editor topic while an RTF edit is in
		/// progress, then the topic for the selected tab, then the general journal topic.
		/// </summary>
		private void frmEventJournal_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// _editingTemplate is set by OpenRTFDocument around the editor call, so F1 pressed
			// inside the editor lands here.
			if (_editingTemplate)
			{
				Help.ShowHelp(this, this.help.HelpNamespace, HelpNavigator.Topic, "dataJournalTemplates.htm#Template_Editor");
				hlpevent.Handled = true;
				return;
			}

			// With a tab selected the event is marked handled even when neither known tab matches.
			if (this.tabControl.SelectedTab != null)
			{
				if (this.tabControl.SelectedTab == this.tabPage_EventDetail)
				{
					Help.ShowHelp(this, this.help.HelpNamespace, HelpNavigator.Topic, "Event_Journal_Detail.htm");
				}
				else if (this.tabControl.SelectedTab == this.tabPage_ActionDetail)
				{
					Help.ShowHelp(this, this.help.HelpNamespace, HelpNavigator.Topic, "dataJournalActions.htm");
				}
				hlpevent.Handled = true;
				return;
			}
			Help.ShowHelp(this, this.help.HelpNamespace, HelpNavigator.Topic, "Event_Journal.htm");

			return;
		}

		/// <summary>
		/// Keeps the detail panes and the actions grid in step with the event selection; only a
		/// single selected event is shown in detail.
		/// </summary>
		private void gridEvents_SelectionChanged(object sender, SelectionEventArgs e)
		{
			// Cleared before the deferred body runs, so nothing reads a stale event row from the
			// Tag in between.
			this.gridActions.Tag = null;

			this.InvokeEx<frmEventJournal>(x =>
			{
				// With zero or several events selected the event fields are emptied, because the
				// binding shows only one row.
				if (gridEvents.ZendeLia_SelectedRows.Count != 1)
					ClearDetailControls(false);

				if (gridEvents.ZendeLia_SelectedRows.Count == 1)
				{
					DataRowView DataRow = (DataRowView)gridEvents.ZendeLia_SelectedRows[0];
					// Rows with Security 3 or more enable the event detail panel; for example a
					// row with Security 2 leaves all its fields disabled, so they can be seen but
					// not changed.
					bool boundData = ((int)DataRow["Security"] >= 3);
					this.tableLayoutPanel_EventDetail.Enabled = boundData;

					// The actions grid remembers its parent event row and reloads with that
					// EventID.
					this.gridActions.Tag = DataRow;
					int eventid = (int)DataRow["EventID"];
					// RefreshBegin with a concrete id loads that event's actions; passing null
					// instead lets gridActions_RefreshFetchData supply the id.
					gridActions.RefreshBegin(eventid);
				}
				else
				{
					// No single event: the Tag is cleared, 0 is passed as the event id, and the
					// event panel is disabled.
					this.gridActions.Tag = null;
					gridActions.RefreshBegin(0);
					this.tableLayoutPanel_EventDetail.Enabled = false;
				}

				// The status strip shows a title line and the grid's record count on a second
				// line.
				toolStripMain.ZendeLia_StatusText = "Event Journal\n" + gridEvents.ZendeLia_CountItem;
			});

			return;
		}

		/// <summary>
		/// Updates the action detail pane and which document buttons show, based on the selected
		/// action's DocumentType.
		/// </summary>
		private void gridActions_SelectionChanged(object sender, SelectionEventArgs e)
		{
			this.InvokeEx<frmEventJournal>(x =>
			{
				if (gridActions.ZendeLia_SelectedRows.Count == 1)
				{
					splitContainer3.Panel2.Enabled = true;
					DataRowView dataRow = (DataRowView)gridActions.ZendeLia_SelectedRows[0];

					// Like the event panel, the action panel is enabled only when the action row's
					// Security is 3 or more; this overrides the true set just above.
					bool boundData = ((int)dataRow["Security"] >= 3);
					this.splitContainer3.Panel2.Enabled = boundData;

					// The stored integer is cast to JournalDocumentType; each case sets the
					// document box, the type label and the visibility of Open, Edit and Print.
					switch ((JournalDocumentType)(int)dataRow["DocumentType"])
					{
						case JournalDocumentType.Action:
							// An Action row with an empty Document is treated like having no
							// document, so Edit and Print stay hidden until a file exists.
							if (!string.IsNullOrEmpty(dataRow["Document"] as string))
							{
								atbDocument.Text = dataRow["Template"] as string;
								lblDocumentType.Text = "(Action Document)";
								btnOpenDocument.Visible = false;
								btnEditDocument.Visible = true;
								btnPrintDocument.Visible = true;
							}
							else
							{
								this.atbDocument.Text = "";
								this.lblDocumentType.Text = "(No Document)";
								this.btnOpenDocument.Visible = false;
								this.btnEditDocument.Visible = false;
								this.btnPrintDocument.Visible = false;
							}
							break;
						// Logged documents show their Template text (the description saved when
						// linked) and can only be opened, not edited or printed here.
						case JournalDocumentType.Logged:
							this.atbDocument.Text = dataRow["Template"] as string;
							this.lblDocumentType.Text = "(Logged Document)";
							this.btnOpenDocument.Visible = true;
							this.btnEditDocument.Visible = false;
							this.btnPrintDocument.Visible = false;
							break;
						// External documents show the stored full path, which
						// btnOpenDocument_Click opens directly.
						case JournalDocumentType.External:
							this.atbDocument.Text = dataRow["Document"] as string;
							this.lblDocumentType.Text = "(External Document)";
							this.btnOpenDocument.Visible = true;
							this.btnEditDocument.Visible = false;
							this.btnPrintDocument.Visible = false;
							break;
						// Any other value, including None, hides all document buttons.
						default:
							this.atbDocument.Text = "";
							this.lblDocumentType.Text = "(No Document)";
							this.btnOpenDocument.Visible = false;
							this.btnEditDocument.Visible = false;
							this.btnPrintDocument.Visible = false;
							break;
					}
				}
				else
				{
					// With zero or several actions selected only the action fields are cleared
					// (ActionOnly true), keeping the event fields intact.
					ClearDetailControls(true);
					this.btnOpenDocument.Visible = false;
					this.btnEditDocument.Visible = false;
					this.btnPrintDocument.Visible = false;
					this.splitContainer3.Panel2.Enabled = false;
				}

				// Shows the action count under the "Actions" title, like the event status strip.
				toolStripActions.ZendeLia_StatusText = "Actions\n" + gridActions.ZendeLia_CountItem;
			});

			return;
		}

		/// <summary>
		/// Supplies the event id when the actions grid is refreshed with a null argument, as the
		/// document handlers do after a database update.
		/// </summary>
		private void gridActions_RefreshFetchData(object sender, RefreshEventArgs e)
		{
			// An explicit argument such as the id or 0 passed from gridEvents_SelectionChanged is
			// left alone; only null is replaced by the first selected event's EventID.
			if (e.Argument == null && gridEvents.ZendeLia_SelectedRows.Count > 0)
			{
				DataRowView dataRow = (DataRowView)gridEvents.ZendeLia_SelectedRows[0];
				e.Argument = dataRow["EventID"];
			}

			return;
		}

		/// <summary>
		/// Lets the user pick an industry by full name for the selected event; the facility name
		/// from the event row scopes the picker.
		/// </summary>
		private void atbFullName_OnButtonClick(object sender, EventArgs e)
		{
			// Reads row 0 of the event selection without checking the count; the button sits in
			// the event panel, which is enabled only with one event selected.
			string facdir = (string)((DataRowView)gridEvents.ZendeLia_SelectedRows[0])["FacName"];

			DataRow preind = new dataPreIndustry(facdir).GetSelectedItem(this);
			if (preind != null)
			{
				atbFullName.Text = preind["FullName"] as string;
				// WriteValue pushes the new text into the bound row at once instead of waiting for
				// the control to lose focus and validate.
				atbFullName.DataBindings[0].WriteValue();
			}

			return;
		}

		/// <summary>
		/// Picks an event type from the facility's list and sets it on the selected event.
		/// </summary>
		private void atbEventType_OnButtonClick(object sender, EventArgs e)
		{
			DataRowView dataRow = (DataRowView)gridEvents.ZendeLia_SelectedRows[0];
			string facdir = (string)dataRow["FacName"];
			
			DataRow eventType = new dataJournalEventTypes(facdir).GetSelectedItem(this);
			if (eventType != null)
			{
				atbEventType.Text = eventType["EventName"] as string;

				// The chosen type's default comments are copied only when the event has no
				// comments yet, so text the user typed is never overwritten.
				if (string.IsNullOrEmpty(dataRow["Comments"] as string))
				{
					dataRow["Comments"] = eventType["Comments"] as string;
				}

				// Written last, after the Comments column may have changed, so both values reach
				// the row before the binding refreshes.
				atbEventType.DataBindings[0].WriteValue();
			}

			return;
		}

		/// <summary>
		/// Picks the creating user; AllowFacChange = false keeps the picker on the event's
		/// facility.
		/// </summary>
		private void atbCreatedBy_OnButtonClick(object sender, EventArgs e)
		{
			string facdir = (string)((DataRowView)gridEvents.ZendeLia_SelectedRows[0])["FacName"];

			// GetSelectedItem returns null when the user cancels, which leaves the field
			// untouched.
			DataRow user = new dataJournalUsers(facdir) { AllowFacChange = false }.GetSelectedItem(this);
			if (user != null)
			{
				atbCreatedBy.Text = user["UserName"] as string;
				atbCreatedBy.DataBindings[0].WriteValue();
			}

			return;
		}

		private void atbAssignedTo_OnButtonClick(object sender, EventArgs e)
		{
			string facdir = (string)((DataRowView)gridEvents.ZendeLia_SelectedRows[0])["FacName"];

			DataRow user = new dataJournalUsers(facdir) { AllowFacChange = false }.GetSelectedItem(this);
			if (user != null)
			{
				atbAssignedTo.Text = user["UserName"] as string;
				atbAssignedTo.DataBindings[0].WriteValue();
			}

			return;
		}

		/// <summary>
		/// Owner-draws the status items so the red fore color set by BoundControl_Format marks an
		/// unknown status in the closed box.
		/// </summary>
		private void cmbStatus_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (sender is ComboBox)
			{
				var box = (ComboBox)sender;
				// While the list is dropped down, items are drawn black, so a red fore color from
				// an unknown status does not recolor every choice.
				var clr = box.DroppedDown ? Color.Black : box.ForeColor;
				// Index -1 (no item, as after ClearDetailControls) draws an empty string instead
				// of indexing the Items list.
				var txt = (e.Index >= 0) ? box.Items[e.Index].ToString() : "";

				e.DrawBackground();

				using (var brush = new SolidBrush(clr))
					e.Graphics.DrawString(txt, box.Font, brush, e.Bounds.X, e.Bounds.Y);
			}

			return;
		}

		/// <summary>
		/// Pushes the check state into the row on each click so BindingComplete fires and the
		/// violation text box follows right away.
		/// </summary>
		private void chkbxViolation_Click(object sender, EventArgs e)
		{
			chkbxViolation.DataBindings[0].WriteValue();
		}

		/// <summary>
		/// Attached to the binding in BindDetailFields; it runs after each push or pull, so the
		/// text box enable state tracks both row changes and clicks.
		/// </summary>
		private void chkbxViolation_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
			txtViolation.Enabled = chkbxViolation.Checked;
		}

		/// <summary>
		/// Picks an action type for the selected action, still scoped by the selected event's
		/// facility.
		/// </summary>
		private void atbActionType_OnButtonClick(object sender, EventArgs e)
		{
			string facdir = (string)((DataRowView)gridEvents.ZendeLia_SelectedRows[0])["FacName"];

			DataRow actionType = new dataJournalActionTypes(facdir) { AllowFacChange = false }.GetSelectedItem(this);
			if (actionType != null)
			{
				atbActionType.Text = actionType["ActionName"] as string;
				atbActionType.DataBindings[0].WriteValue();
			}

			return;
		}

		/// <summary>
		/// Picks the user who performed the action, using the same user list as the event's Created
		/// By and Assigned To.
		/// </summary>
		private void atbByUser_OnButtonClick(object sender, EventArgs e)
		{
			string facdir = (string)((DataRowView)gridEvents.ZendeLia_SelectedRows[0])["FacName"];

			DataRow user = new dataJournalUsers(facdir) { AllowFacChange = false }.GetSelectedItem(this);
			if (user != null)
			{
				atbByUser.Text = user["UserName"] as string;
				atbByUser.DataBindings[0].WriteValue();
			}

			return;
		}

		/// <summary>
		/// Replaces the document linked to the selected action: confirm when one exists, ask for a
		/// type, then create or link the document and save it to JournalActions.
		/// </summary>
		private void atbDocument_OnButtonClick(object sender, EventArgs e)
		{
			// Does nothing without a selected action; reads row 0 of the selection.
			if (gridActions.ZendeLia_SelectedRows.Count > 0)
			{
				DataRowView dataRow = (DataRowView)gridActions.ZendeLia_SelectedRows[0];
				// The confirmation is asked only when a document is already linked; an empty
				// Document goes straight to the type dialog.
				if (!string.IsNullOrEmpty(dataRow["Document"] as string))
				{
					JournalDocumentType docType = (JournalDocumentType)(int)dataRow["DocumentType"];
					string message = "";
					switch (docType)
					{
						case JournalDocumentType.Action:
							message = "Delete Action Document?";
							break;
						case JournalDocumentType.Logged:
							message = "Delete link to Logged Document?";
							break;
						case JournalDocumentType.External:
							message = "Delete link to External Document?";
							break;
					}

					// A linked document whose type is None gets no message, so no confirmation is
					// asked for it.
					if (!string.IsNullOrEmpty(message))
					{
						DialogResult answer = ZendeLiaMessageBox.Show(this,
							"Do you wish to replace the existing document link with a new one?",
							message,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question);

						if (answer == DialogResult.No)
							return;
					}
				}

				// frmJournalDocType returns the chosen type; cancelling it ends the handler with
				// no change.
				using (frmJournalDocType jdt = new frmJournalDocType())
				{
					if (FormEx.ShowDialog(jdt, this) == DialogResult.OK)
					{
						// Each branch updates the same row by ActionID; they differ in
						// DocumentType, what goes in Template, and what is stored as Document.
						JournalDocumentType newType = jdt.DocumentType;

						switch (newType)
						{
							case JournalDocumentType.None:
								break;
							case JournalDocumentType.Action:
								// The template list is scoped by the events grid's data class
								// facility, not by the selected event row.
								dataJournalTemplates dt = new dataJournalTemplates(gridEvents.DataClass.FacName);
								DataRow template = dt.GetSelectedItem(this);

								if (template != null)
								{
									atbDocument.Text = template["TemplateName"] as string;
									lblDocumentType.Text = "(Action Document)";

									using (Sql dbi = new Sql())
									{
										if (dbi != null && dbi.ConnectionOpen)
										{
											// create a copy of the RTF with a unique name
											string path = userVars.Storage.GetJournalDocsPath();
											// The new file name is generated unique in the journal
											// docs folder, and Document stores it without the .rtf
											// extension; every reader adds ".rtf" back.
											string newFile = ZendeLiaFile.GetUniqueFileName(path, ".rtf");
											string newFullPath = Path.Combine(path, newFile + ".rtf");
											// The template file is also looked up in the journal
											// docs folder, by its TemplateFile name plus ".rtf".
											string templateFullPath = Path.Combine(path, template["TemplateFile"].ToString() + ".rtf");
											try
											{
												// Copying first means a failed copy returns before
												// the database is touched, so no row points at a
												// missing file.
												File.Copy(templateFullPath, newFullPath);
											}
											catch (Exception fault)
											{
												ErrorHandler.Show("An error occurred while attempting to create the Action Document.", "Cannot create the file.", fault);
												return;
											}

											// Template stores the chosen template's display name,
											// which gridActions_SelectionChanged later shows for
											// Action documents.
											string s = "UPDATE JournalActions SET DocumentType = @docType, Template = @templateName, Document = @fileName WHERE ActionID = @actionID";
											SqlParams p = new SqlParams(
												new ZendeLiaSqlParam("@docType", (int)JournalDocumentType.Action, SqlDbType.Int),
												new ZendeLiaSqlParam("@templateName", atbDocument.Text, SqlDbType.VarChar),
												new ZendeLiaSqlParam("@fileName", newFile, SqlDbType.VarChar),
												new ZendeLiaSqlParam("@actionID", dataRow["ActionID"], SqlDbType.Int)
												);

											if (dbi.Execute(s, p))
											{
												// The row is updated in memory too, because
												// OpenRTFDocument reads Document from the selected
												// action row.
												dataRow["Document"] = newFile;
												// First pass, not editing: the copied template's
												// variables are evaluated and written back into the
												// new file; the second pass then opens that
												// filled-in file in the editor.
												OpenRTFDocument(Editing: false, ParseRTFElements: true);
												OpenRTFDocument(Editing: true, ParseRTFElements: true);
												// Null makes gridActions_RefreshFetchData supply the
												// selected EventID, so the actions reload from the
												// database.
												gridActions.RefreshBegin(null);
											}
											else
											{
												ZendeLiaMessageBox.Show(this,
													"Failed to update the journal action record.",
													ZendeLia.SharedResources.Properties.Resources.err_Database,
													MessageBoxButtons.OK,
													MessageBoxIcon.Exclamation);
											}
										}
									}
								}

								break;
							case JournalDocumentType.Logged:
								// LoggedDocType.All offers every logged document of the facility.
								dataLoggedDocs dl = new dataLoggedDocs(gridEvents.DataClass.FacName, LoggedDocType.All);
								DataRow doc = dl.GetSelectedItem(this);

								if (doc != null)
								{
									atbDocument.Text = doc["Description"] as string;
									lblDocumentType.Text = "(Logged Document)";

									using (Sql dbi = new Sql())
									{
										if (dbi != null && dbi.ConnectionOpen)
										{
											// For a logged document Template holds its description
											// and Document holds its FileName, so
											// btnOpenDocument_Click builds the path from the docs
											// folder.
											string s = "UPDATE JournalActions SET DocumentType = @docType, Template = @templateName, Document = @fileName WHERE ActionID = @actionID";
											SqlParams p = new SqlParams(
												new ZendeLiaSqlParam("@docType", (int)JournalDocumentType.Logged, SqlDbType.Int),
												new ZendeLiaSqlParam("@templateName", atbDocument.Text, SqlDbType.VarChar),
												new ZendeLiaSqlParam("@fileName", doc["FileName"], SqlDbType.VarChar),
												new ZendeLiaSqlParam("@actionID", dataRow["ActionID"], SqlDbType.Int)
												);

											if (dbi.Execute(s, p))
											{
												gridActions.RefreshBegin(null);
											}
											else
											{
												ZendeLiaMessageBox.Show(this,
													"Failed to update the journal action record.",
													ZendeLia.SharedResources.Properties.Resources.err_Database,
													MessageBoxButtons.OK,
													MessageBoxIcon.Exclamation);
											}
										}
									}
								}

								break;
							case JournalDocumentType.External:
								// CenterWinDialog is active while the file dialog is shown.
								using (new CenterWinDialog(this))
								{
									using (OpenFileDialog dialog = new OpenFileDialog())
									{
										dialog.Filter = "All Files (*.*)|*.*";
										dialog.InitialDirectory = "C:\\";
										dialog.Multiselect = false;
										dialog.Title = "Select a file to link to this action";

										DialogResult result = dialog.ShowDialog(this);
										if (result == DialogResult.OK)
										{
											atbDocument.Text = dialog.FileName;
											lblDocumentType.Text = "(External Document)";

											using (Sql dbi = new Sql())
											{
												if (dbi != null && dbi.ConnectionOpen)
												{
													// External links store the full selected path in
													// Document and clear Template to NULL.
													string s = "UPDATE JournalActions SET DocumentType = @docType, Template = NULL, Document = @fileName WHERE ActionID = @actionID";
													SqlParams p = new SqlParams(
														new ZendeLiaSqlParam("@docType", (int)JournalDocumentType.External, SqlDbType.Int),
														new ZendeLiaSqlParam("@fileName", dialog.FileName, SqlDbType.VarChar),
														new ZendeLiaSqlParam("@actionID", dataRow["ActionID"], SqlDbType.Int)
														);

													if (dbi.Execute(s, p))
													{
														gridActions.RefreshBegin(null);
													}
													else
													{
														ZendeLiaMessageBox.Show(this,
															"Failed to update the journal action record.",
															ZendeLia.SharedResources.Properties.Resources.err_Database,
															MessageBoxButtons.OK,
															MessageBoxIcon.Exclamation);
													}
												}
											}
										}
									}
								}

								break;
						}
					}
				}
			}

			return;
		}

		/// <summary>
		/// Opens the linked document with its associated program; Action documents are handled by
		/// the edit button instead.
		/// </summary>
		private void btnOpenDocument_Click(object sender, EventArgs e)
		{
			if (gridEvents.ZendeLia_SelectedRows.Count == 1 && gridActions.ZendeLia_SelectedRows.Count == 1)
			{
				DataRowView dataRowAction = (DataRowView)gridActions.ZendeLia_SelectedRows[0];

				JournalDocumentType docType = (JournalDocumentType)(int)dataRowAction["DocumentType"];

				// Logged files live in the journal docs folder as Document plus ".rtf"; a missing
				// file is ignored without a message.
				if (docType == JournalDocumentType.Logged)
				{
					// For example a Document of "abc" resolves to abc.rtf inside the journal docs
					// path.
					string file = Path.Combine(userVars.Storage.GetJournalDocsPath(), (string)dataRowAction["Document"] + ".rtf");
					if (File.Exists(file))
					{
						try
						{
							Process.Start(file);
						}
						catch (Exception ex)
						{
							ErrorHandler.Show(
								"An error occurred while attempting to open the journal document.",
								string.Format("Error Opening '{0}'", dataRowAction["Document"]),
								ex);
						}
					}
				}
				else if (docType == JournalDocumentType.External)
				{
					// External documents store an absolute path, so it is used as is; a file that
					// no longer exists is again ignored.
					string file = dataRowAction["Document"] as string;
					if (File.Exists(file))
					{
						try
						{
							Process.Start(file);
						}
						catch (Exception ex)
						{
							ErrorHandler.Show(
								"An error occurred while attempting to open the file.",
								string.Format("Error Opening '{0}'", dataRowAction["Document"]),
								ex);
						}
					}
				}
			}
			return;
		}

		/// <summary>
		/// Opens the action's RTF in the editor with variables evaluated; both grids need exactly
		/// one selected row, as OpenRTFDocument reads row 0 of each.
		/// </summary>
		private void btnEditDocument_Click(object sender, EventArgs e)
		{
			if (gridEvents.ZendeLia_SelectedRows.Count == 1 && gridActions.ZendeLia_SelectedRows.Count == 1)
			{
				OpenRTFDocument(Editing: true, ParseRTFElements: true);
			}
		}

		/// <summary>
		/// Prints the action's RTF, either through the shell print verb or through the
		/// ZendeLiaLLPrint wrapper, depending on the user setting.
		/// </summary>
		private void btnPrintDocument_Click(object sender, EventArgs e)
		{
			if (gridActions.ZendeLia_SelectedRows.Count == 1)
			{
				DataRowView dataRow = (DataRowView)gridActions.ZendeLia_SelectedRows[0];
				string rtfDocument = dataRow["Document"] as string;
				if (!string.IsNullOrEmpty(rtfDocument))
				{
					string path = userVars.Storage.GetJournalDocsPath();
					string fullpath = Path.Combine(path, rtfDocument + ".rtf");

					if (File.Exists(fullpath))
					{
						// printRTFByAssociation hands the file to the program registered for RTF
						// printing, with the docs folder as working directory.
						if (userVars.printRTFByAssociation)
						{
							try
							{
								ProcessStartInfo procStartInfo = new ProcessStartInfo();
								procStartInfo.FileName = fullpath;
								procStartInfo.UseShellExecute = true;
								procStartInfo.Verb = "print";
								procStartInfo.WindowStyle = ProcessWindowStyle.Normal;
								procStartInfo.WorkingDirectory = path;
								Process p = new Process();
								p.StartInfo = procStartInfo;
								p.Start();
							}
							catch (Exception fault)
							{
								ErrorHandler.Show("Failed to print the action document.", "Print Failed", fault);
							}
						}
						else
						{
							// Otherwise the RTF text is read and passed to ZendeLiaLLPrint, which
							// adds one line and prints.
							using (ZendeLiaLLPrint Llist = new ZendeLiaLLPrint())
							{
								using (StreamReader readerRTF = new StreamReader(fullpath))
								{
									// The license is checked against the current package and major
									// release; whether it is an evaluation license is passed as
									// the last Open argument.
									var LicenseInfo = ZendeLiaLicense.KeyCodeValidate(userVars.strKeyCode,
										ZendeLiaLicense.ActualPackageType, (UInt16)ZendeLiaLicense.ActualReleaseMajor);
	
									// Print runs only when Open returns true.
									if (Llist.Open(this.Handle, "", readerRTF.ReadToEnd(), combit.ListLabel20.LlOrientation.Portrait, false,
										(LicenseInfo.ExpirationType == ZendeLiaLicense.ExpirationType.Evaluation) ? true : false))
									{
										Llist.AddLine();
										Llist.Print();
									}
								}
							}
						}
					}
				}
			}

			return;
		}
		#endregion

		/// <summary>
		/// Binds every detail control to the selected row of its grid; binding sources follow the
		/// grid selection, so controls change with it.
		/// </summary>
		private void BindDetailFields()
		{
			// The true argument enables formatting, which date fields need to show and parse typed
			// date values.
			atbEventDate.DataBindings.Add(
				"Text", gridEvents.ZendeLia_SelectedBindingSource, "EventDate", true);

			// Lookup-backed fields also get BoundControl_Format, which checks the value against
			// its lookup table each time it is formatted for display.
			atbFullName.DataBindings.Add("Text", gridEvents.ZendeLia_SelectedBindingSource, "FullName")
				.Format += BoundControl_Format;

			atbEventType.DataBindings.Add("Text", gridEvents.ZendeLia_SelectedBindingSource, "EventType")
				.Format += BoundControl_Format;

			atbCreatedBy.DataBindings.Add("Text", gridEvents.ZendeLia_SelectedBindingSource, "CreatedBy")
				.Format += BoundControl_Format;

			atbAssignedTo.DataBindings.Add("Text", gridEvents.ZendeLia_SelectedBindingSource, "AssignedTo")
				.Format += BoundControl_Format;

			cmbStatus.DataBindings.Add("Text", gridEvents.ZendeLia_SelectedBindingSource, "Status")
				.Format += BoundControl_Format;

			// The checkbox's BindingComplete keeps txtViolation enabled only while a violation is
			// recorded.
			chkbxViolation.DataBindings.Add(
				"Checked", gridEvents.ZendeLia_SelectedBindingSource, "HasViolation", true)
				.BindingComplete += chkbxViolation_BindingComplete;

			txtViolation.DataBindings.Add("Text", gridEvents.ZendeLia_SelectedBindingSource, "ViolationText");

			atbResponseReq.DataBindings.Add(
				"Text", gridEvents.ZendeLia_SelectedBindingSource, "ResponseReq", true);

			atbResponseAct.DataBindings.Add(
				"Text", gridEvents.ZendeLia_SelectedBindingSource, "ResponseAct", true);

			atbCompletionReq.DataBindings.Add(
				"Text", gridEvents.ZendeLia_SelectedBindingSource, "CompletionReq", true);

			atbCompletionAct.DataBindings.Add(
				"Text", gridEvents.ZendeLia_SelectedBindingSource, "CompletionAct", true);

			txtDueDate.DataBindings.Add(
				"Text", gridEvents.ZendeLia_SelectedBindingSource, "DueDate", true);

			txtEventComments.DataBindings.Add("Text", gridEvents.ZendeLia_SelectedBindingSource, "Comments");

			// Action fields bind to the actions grid, so they change with the action selection
			// rather than the event selection.
			atbActionDateTime.DataBindings.Add(
				"Text", gridActions.ZendeLia_SelectedBindingSource, "ActionDate", true);

			atbActionType.DataBindings.Add("Text", gridActions.ZendeLia_SelectedBindingSource, "ActionType")
				.Format += BoundControl_Format;

			atbByUser.DataBindings.Add("Text", gridActions.ZendeLia_SelectedBindingSource, "ByUser")
				.Format += BoundControl_Format;

			txtActionComments.DataBindings.Add("Text", gridActions.ZendeLia_SelectedBindingSource, "Comments");
		}

		/// <summary>
		/// Colors a lookup field red when its bound value has no match, using a COUNT query against
		/// the table for that field.
		/// </summary>
		private void BoundControl_Format(object sender, ConvertEventArgs e)
		{
			// Needs a selected event with a non-empty FacDir; otherwise colors are left as they
			// were. Action fields are also checked against the event's FacDir.
			if (gridEvents.ZendeLia_SelectedRows.Count > 0)
			{
				DataRowView dataRow = (DataRowView)gridEvents.ZendeLia_SelectedRows[0];
				string facdir = dataRow["FacDir"] as string;

				if (!string.IsNullOrEmpty(facdir))
				{
					// The same two parameters serve every shared-table query; the industry query
					// builds its own single parameter instead.
					string data = e.Value.ToString();
					SqlParams parms = new SqlParams(
						new ZendeLiaSqlParam("@facDir", facdir, SqlDbType.VarChar),
						new ZendeLiaSqlParam("@value", data, SqlDbType.VarChar)
						);

					// check value against bound data
					if (((Binding)sender).Control == atbFullName)
					{
						// Industries live in a per-facility table named from FacDir, so the
						// facility goes into the table name rather than a parameter.
						using (Sql dbi = new Sql())
						{
							if (dbi != null && dbi.ConnectionOpen)
							{
								// For example a FacDir of "FAC01" queries FAC01_PreIndustry.
								string s = string.Format("SELECT COUNT(*) FROM {0}_PreIndustry WHERE FullName = @fullName", facdir);

								int count = dbi.ReadInt(s, new SqlParams("@fullName", data, SqlDbType.VarChar));
								// A count of 0 marks the name red; otherwise the inner box takes
								// the outer control's fore color.
								atbFullName.InnerBox.ForeColor = (count == 0) ? Color.Red : atbFullName.ForeColor;
							}
						}
					}
					else if (((Binding)sender).Control == atbEventType)
					{
						using (Sql dbi = new Sql())
						{
							if (dbi != null && dbi.ConnectionOpen)
							{
								string s = "SELECT COUNT(*) FROM JournalEventTypes WHERE FacDir = @facDir AND EventName = @value";

								int count = dbi.ReadInt(s, parms);
								atbEventType.InnerBox.ForeColor = (count == 0) ? Color.Red : atbEventType.ForeColor;
							}
						}
					}
					else if (((Binding)sender).Control == atbCreatedBy)
					{
						using (Sql dbi = new Sql())
						{
							if (dbi != null && dbi.ConnectionOpen)
							{
								string s = "SELECT COUNT(*) FROM JournalUsers WHERE FacDir = @facDir AND UserName = @value";

								int count = dbi.ReadInt(s, parms);
								atbCreatedBy.InnerBox.ForeColor = (count == 0) ? Color.Red : atbCreatedBy.ForeColor;
							}
						}
					}
					else if (((Binding)sender).Control == atbAssignedTo)
					{
						using (Sql dbi = new Sql())
						{
							if (dbi != null && dbi.ConnectionOpen)
							{
								string s = "SELECT COUNT(*) FROM JournalUsers WHERE FacDir = @facDir AND UserName = @value";

								int count = dbi.ReadInt(s, parms);
								atbAssignedTo.InnerBox.ForeColor = (count == 0) ? Color.Red : atbAssignedTo.ForeColor;
							}
						}
					}
					else if (((Binding)sender).Control == cmbStatus)
					{
						// Status needs no query: the value is checked against the enum names
						// loaded into the combo box.
						if (cmbStatus.Items.Contains(data))
						{
							cmbStatus.SelectedIndex = cmbStatus.Items.IndexOf(data);
							// A fresh ComboBox supplies the default fore color, undoing any
							// earlier red; it is disposed right away.
							using (ComboBox diff = new ComboBox())
								cmbStatus.ForeColor = diff.ForeColor;
						}
						else
						{
							cmbStatus.ForeColor = Color.Red;
						}
					}
					else if (((Binding)sender).Control == atbActionType)
					{
						// Action types and users are checked in shared tables filtered by FacDir,
						// like event types.
						using (Sql dbi = new Sql())
						{
							if (dbi != null && dbi.ConnectionOpen)
							{
								string s = "SELECT COUNT(*) FROM JournalActionTypes WHERE FacDir = @facDir AND ActionName = @value";

								int count = dbi.ReadInt(s, parms);
								atbActionType.InnerBox.ForeColor = (count == 0) ? Color.Red : atbActionType.ForeColor;
							}
						}
					}
					else if (((Binding)sender).Control == atbByUser)
					{
						using (Sql dbi = new Sql())
						{
							if (dbi != null && dbi.ConnectionOpen)
							{
								string s = "SELECT COUNT(*) FROM JournalUsers WHERE FacDir = @facDir AND UserName = @value";

								int count = dbi.ReadInt(s, parms);
								atbByUser.InnerBox.ForeColor = (count == 0) ? Color.Red : atbByUser.ForeColor;
							}
						}
					}
				}
			}

			return;
		}

		/// <summary>
		/// Blanks the detail controls; ActionOnly true clears just the action pane, false clears
		/// both panes.
		/// </summary>
		private void ClearDetailControls(bool ActionOnly)
		{
			// Event data
			if (ActionOnly == false)
			{
				this.atbEventDate.Text = "";
				this.atbFullName.Text = "";
				this.atbEventType.Text = "";
				this.atbCreatedBy.Text = "";
				this.atbAssignedTo.Text = "";
				this.cmbStatus.SelectedIndex = -1;
				this.chkbxViolation.Checked = false;
				this.txtViolation.Text = "";
				this.atbResponseReq.Text = "";
				this.atbResponseAct.Text = "";
				this.atbCompletionReq.Text = "";
				this.atbCompletionAct.Text = "";
				this.txtDueDate.Text = "";
				this.txtEventComments.Text = "";
			}

			// Action Data
			this.atbActionDateTime.Text = "";
			// Action fields are always cleared, including the document label, whose text
			// gridActions_SelectionChanged otherwise sets.
			this.atbActionType.Text = "";
			this.atbByUser.Text = "";
			this.atbDocument.Text = "";
			this.lblDocumentType.Text = "";
			this.txtActionComments.Text = "";
		}

		#region RTF

		/// <summary>
		/// Loads the action's RTF, fills template variables and either writes the evaluated text
		/// back or opens the RTF editor first; both grids must have a selected row.
		/// </summary>
		private void OpenRTFDocument(bool Editing, bool ParseRTFElements)
		{
			DataRowView dataRowEvent = (DataRowView)gridEvents.ZendeLia_SelectedRows[0];
			DataRowView dataRowAction = (DataRowView)gridActions.ZendeLia_SelectedRows[0];
			// The file is Document plus ".rtf" in the journal docs folder; a missing file makes
			// the call do nothing.
			string file = Path.Combine(userVars.Storage.GetJournalDocsPath(), (string)dataRowAction["Document"] + ".rtf");

			if (File.Exists(file))
			{
				// When the user prefers file association and an edit is asked for, the RTF opens
				// in the external program and no variables are filled in.
				if (userVars.printRTFByAssociation & Editing)
				{
					try
					{
						Process.Start(file);
					}
					catch (Exception fault)
					{
						ErrorHandler.Show(string.Format("Could not open the file '{0}'", file), "Cannot Open File", fault);
					}
				}
				else
				{
					// Otherwise a ListLabel20 engine is set up with fixed options before the
					// variables are defined.
					using (combit.ListLabel20.ListLabel LL = new combit.ListLabel20.ListLabel())
					{
						LL.Core.LlSetOptionString(combit.ListLabel20.LlOptionString.LicensingInfo, "LICENSING_INFO_PLACEHOLDER");
						LL.Core.LlSetOption(combit.ListLabel20.LlOption.NoNoTableCheck, 1);
						LL.Core.LlSetOption(combit.ListLabel20.LlOption.SortVariables, 1);
						LL.Core.LlSetOption(combit.ListLabel20.LlOption.AddVarsToFields, 1);
						LL.Core.LlSetOption(combit.ListLabel20.LlOption.ConvertCRLF, 1);
						LL.Core.LlSetOption(combit.ListLabel20.LlOption.Metric, 0);
						LL.Core.LlSetOption(combit.ListLabel20.LlOption.Units, 2);
						LL.Core.LlXSetParameter(combit.ListLabel20.LlExtensionType.Export, "", "Export.Mail.ShowDialog", "1");
						LL.Core.LlSetOption(combit.ListLabel20.LlOption.IncrementalPreview, 0);
						LL.Core.LlSetOption(combit.ListLabel20.LlOption.ShowPredefVars, 0);
						LL.Core.LlSetOption(combit.ListLabel20.LlOption.HelpAvailable, 0);

						// GetVariables returns an empty set when a row is missing or the database
						// is unavailable; no variables are defined then.
						Dictionary<string, string> variables = GetVariables(dataRowEvent.Row, dataRowAction.Row);
						if (variables.Count > 0)
						{
							LL.Core.LlDefineVariableStart();
							foreach (KeyValuePair<string, string> pair in variables)
							{
								LL.Core.LlDefineVariableExt(pair.Key, pair.Value, combit.ListLabel20.LlFieldType.Text);
							}
						}

						// The RTF is loaded as ASCII into an engine RTF object, and the result is
						// written back as ASCII too.
						IntPtr rtfObject = LL.Core.LlRTFCreateObject();
						string rtfText = "";
						using (StreamReader reader = new StreamReader(file, Encoding.ASCII))
						{
							rtfText = reader.ReadToEnd();
						}
						LL.Core.LlRTFSetText(rtfObject, rtfText);

						// Set just before the editor may open so F1 inside it shows the template
						// editor help; reset below once the editor returns.
						_editingTemplate = Editing;
						// Without editing, the text is taken at once; with editing, only when the
						// editor returns zero or more, so a negative result leaves the file as it
						// was.
						if (!Editing || LL.Core.LlRTFEditObject(rtfObject, this.Handle, IntPtr.Zero, combit.ListLabel20.LlProject.List, true) >= 0)
						{
							// Evaluated mode replaces variables with their values, Raw keeps the
							// variable fields; ParseRTFElements picks between them.
							string result = LL.Core.LlRTFGetText(rtfObject, combit.ListLabel20.LlRTFTextMode.RTF,
								ParseRTFElements ? combit.ListLabel20.LlRTFContentMode.Evaluated : combit.ListLabel20.LlRTFContentMode.Raw);
							// An empty result never overwrites the file.
							if (!string.IsNullOrEmpty(result))
							{
								using (StreamWriter writer = new StreamWriter(file, false, Encoding.ASCII))
								{
									writer.Write(result);
								}
							}
						}
						_editingTemplate = false;
					}
				}
			}
		}

		/// <summary>
		/// Returns every variable name that GetVariables can produce, each mapped to itself, plus
		/// real DataDir and today's date; the set is empty when no connection opens.
		/// </summary>
		public static Dictionary<string, string> GetDesignerVariables()
		{
			using (Sql dbi = new Sql())
			{
				Dictionary<string, string> pairsDesigner = new Dictionary<string, string>();

				if (dbi != null && dbi.ConnectionOpen)
				{
					// DataDir is the database path and Date is today in the user's date format.
					pairsDesigner.Add("DataDir", dbi.DbPath);
					pairsDesigner.Add("Date", DateTime.Today.ToString(userVars.dateFormat));

					// Each remaining value is its own key, so a template shows the variable names
					// where data would go.
					pairsDesigner.Add("Event.Date.Event", "Event.Date.Event");
					pairsDesigner.Add("Event.EventType", "Event.EventType");
					pairsDesigner.Add("Event.Remark", "Event.Remark");
					pairsDesigner.Add("Event.Date.Response_Req", "Event.Date.Response_Req");
					pairsDesigner.Add("Event.Date.Response_Act", "Event.Date.Response_Act");
					pairsDesigner.Add("Event.Date.Completion_Req", "Event.Date.Completion_Req");
					pairsDesigner.Add("Event.Date.Completion_Act", "Event.Date.Completion_Act");
					pairsDesigner.Add("Event.Date.DueDate", "Event.Date.DueDate");
					pairsDesigner.Add("Event.Status", "Event.Status");
					pairsDesigner.Add("Event.Violation", "Event.Violation");
					pairsDesigner.Add("Event.ViolationType", "Event.ViolationType");
					pairsDesigner.Add("Event.User.CreatedBy", "Event.User.CreatedBy");
					pairsDesigner.Add("Event.User.AssignedTo", "Event.User.AssignedTo");

					pairsDesigner.Add("Action.DateTime", "Action.DateTime");
					pairsDesigner.Add("Action.ActionType", "Action.ActionType");
					pairsDesigner.Add("Action.Remark", "Action.Remark");
					pairsDesigner.Add("Action.Document.Type", "Action.Document.Type");
					pairsDesigner.Add("Action.Document.Template", "Action.Document.Template");
					pairsDesigner.Add("Action.Document.Path", "Action.Document.Path");
					pairsDesigner.Add("User.Name", "User.Name");
					
					pairsDesigner.Add("Facility.Name", "Facility.Name");
					pairsDesigner.Add("Facility.Address", "Facility.Address");
					pairsDesigner.Add("Facility.City", "Facility.City");
					pairsDesigner.Add("Facility.ST", "Facility.ST");
					pairsDesigner.Add("Facility.Zip", "Facility.Zip");
					pairsDesigner.Add("Facility.Country", "Facility.Country");
					pairsDesigner.Add("Facility.Type", "Facility.Type");
					pairsDesigner.Add("Facility.ID", "Facility.ID");

					pairsDesigner.Add("PreTreatment.Ind.ID", "PreTreatment.Ind.ID");
					pairsDesigner.Add("PreTreatment.Ind.Active", "PreTreatment.Ind.Active");
					pairsDesigner.Add("PreTreatment.Ind.Name", "PreTreatment.Ind.Name");
					pairsDesigner.Add("PreTreatment.Ind.Address", "PreTreatment.Ind.Address");
					pairsDesigner.Add("PreTreatment.Contact.Name", "PreTreatment.Contact.Name");
					pairsDesigner.Add("PreTreatment.Contact.Title", "PreTreatment.Contact.Title");
					pairsDesigner.Add("PreTreatment.Contact.Phone", "PreTreatment.Contact.Phone");
					pairsDesigner.Add("PreTreatment.Contact.Address", "PreTreatment.Contact.Address");
					pairsDesigner.Add("PreTreatment.Contact.Email", "PreTreatment.Contact.Email");
					pairsDesigner.Add("PreTreatment.Contact.Fax", "PreTreatment.Contact.Fax");
					pairsDesigner.Add("PreTreatment.Contact.Remark", "PreTreatment.Contact.Remark");
					pairsDesigner.Add("PreTreatment.Ind.Permit.Number", "PreTreatment.Ind.Permit.Number");
					pairsDesigner.Add("PreTreatment.Ind.Permit.Date", "PreTreatment.Ind.Permit.Date");
					pairsDesigner.Add("PreTreatment.Ind.Permit.Effective", "PreTreatment.Ind.Permit.Effective");
					pairsDesigner.Add("PreTreatment.Ind.Permit.Fee", "PreTreatment.Ind.Permit.Fee");
					pairsDesigner.Add("PreTreatment.Ind.Type.Number", "PreTreatment.Ind.Type.Number");
					pairsDesigner.Add("PreTreatment.Ind.Type.Name", "PreTreatment.Ind.Type.Name");
					pairsDesigner.Add("PreTreatment.Ind.Plan.Spill", "PreTreatment.Ind.Plan.Spill");
					pairsDesigner.Add("PreTreatment.Ind.Plan.Solvent", "PreTreatment.Ind.Plan.Solvent");
					pairsDesigner.Add("PreTreatment.Ind.Plan.TOMP", "PreTreatment.Ind.Plan.TOMP");
					pairsDesigner.Add("PreTreatment.Water.Water_Acct", "PreTreatment.Water.Water_Acct");
					pairsDesigner.Add("PreTreatment.Water.Sewer_Acct", "PreTreatment.Water.Sewer_Acct");
					pairsDesigner.Add("PreTreatment.Water.Drainage", "PreTreatment.Water.Drainage");
					pairsDesigner.Add("PreTreatment.Ind.Process.Batch", "PreTreatment.Ind.Process.Batch");
					pairsDesigner.Add("PreTreatment.Ind.Process.Cont", "PreTreatment.Ind.Process.Cont");
					pairsDesigner.Add("PreTreatment.Ind.Remarks", "PreTreatment.Ind.Remarks");
					pairsDesigner.Add("PreTreatment.Sampling.1", "PreTreatment.Sampling.1");
					pairsDesigner.Add("PreTreatment.Sampling.2", "PreTreatment.Sampling.2");
					pairsDesigner.Add("PreTreatment.Sampling.3", "PreTreatment.Sampling.3");
					pairsDesigner.Add("PreTreatment.Sampling.4", "PreTreatment.Sampling.4");
					pairsDesigner.Add("PreTreatment.Sampling.5", "PreTreatment.Sampling.5");
					pairsDesigner.Add("PreTreatment.Sampling.6", "PreTreatment.Sampling.6");
					pairsDesigner.Add("PreTreatment.Sampling.7", "PreTreatment.Sampling.7");
					pairsDesigner.Add("PreTreatment.Sampling.8", "PreTreatment.Sampling.8");
					pairsDesigner.Add("PreTreatment.Sampling.9", "PreTreatment.Sampling.9");
					pairsDesigner.Add("PreTreatment.Sampling.10", "PreTreatment.Sampling.10");
					pairsDesigner.Add("PreTreatment.NAICS.1", "PreTreatment.NAICS.1");
					pairsDesigner.Add("PreTreatment.NAICS.2", "PreTreatment.NAICS.2");
					pairsDesigner.Add("PreTreatment.NAICS.3", "PreTreatment.NAICS.3");
					pairsDesigner.Add("PreTreatment.NAICS.4", "PreTreatment.NAICS.4");
					pairsDesigner.Add("PreTreatment.NAICS.5", "PreTreatment.NAICS.5");
					pairsDesigner.Add("PreTreatment.NAICS.6", "PreTreatment.NAICS.6");
					pairsDesigner.Add("PreTreatment.NAICS.7", "PreTreatment.NAICS.7");
					pairsDesigner.Add("PreTreatment.NAICS.8", "PreTreatment.NAICS.8");
					pairsDesigner.Add("PreTreatment.NAICS.9", "PreTreatment.NAICS.9");
					pairsDesigner.Add("PreTreatment.NAICS.10", "PreTreatment.NAICS.10");
					pairsDesigner.Add("PreTreatment.Ind.NAICS", "PreTreatment.Ind.NAICS");

					pairsDesigner.Add("BioSolids.Owner.ID", "BioSolids.Owner.ID");
					pairsDesigner.Add("BioSolids.Owner.Name", "BioSolids.Owner.Name");
					pairsDesigner.Add("BioSolids.Owner.Address", "BioSolids.Owner.Address");
					pairsDesigner.Add("BioSolids.Owner.Phone", "BioSolids.Owner.Phone");
					pairsDesigner.Add("BioSolids.Contact.Name", "BioSolids.Contact.Name");
					pairsDesigner.Add("BioSolids.Contact.Address", "BioSolids.Contact.Address");
					pairsDesigner.Add("BioSolids.Contact.Phone", "BioSolids.Contact.Phone");
					pairsDesigner.Add("BioSolids.ContractDate", "BioSolids.ContractDate");
					pairsDesigner.Add("BioSolids.Remarks", "BioSolids.Remarks");
					pairsDesigner.Add("BioSolids.Site.1", "BioSolids.Site.1");
					pairsDesigner.Add("BioSolids.Site.2", "BioSolids.Site.2");
					pairsDesigner.Add("BioSolids.Site.3", "BioSolids.Site.3");
					pairsDesigner.Add("BioSolids.Site.4", "BioSolids.Site.4");
					pairsDesigner.Add("BioSolids.Site.5", "BioSolids.Site.5");
					pairsDesigner.Add("BioSolids.Site.6", "BioSolids.Site.6");
					pairsDesigner.Add("BioSolids.Site.7", "BioSolids.Site.7");
					pairsDesigner.Add("BioSolids.Site.8", "BioSolids.Site.8");
					pairsDesigner.Add("BioSolids.Site.9", "BioSolids.Site.9");
					pairsDesigner.Add("BioSolids.Site.10", "BioSolids.Site.10");
				}

				return pairsDesigner;
			}
		}

		/// <summary>
		/// Builds the name-to-text map used to fill action document templates from one event row
		/// and one action row, adding facility and pretreatment data read from the database.
		/// </summary>
		public static Dictionary<string, string> GetVariables(DataRow Event, DataRow Action)
		{
			Dictionary<string, string> pairs = new Dictionary<string, string>();

			// A null or column-less row, or a closed connection, yields an empty dictionary
			// instead of partial data.
			if (Event == null || Event.ItemArray.Length < 1 || Action == null || Action.ItemArray.Length < 1)
			{
				return pairs;
			}

			using (Sql dbi = new Sql())
			{
				if (dbi != null && dbi.ConnectionOpen)
				{
					// FacDir picks the facility record and prefixes the per-facility tables used
					// below.
					string fac = Event["FacDir"].ToString();

					pairs.Add("DataDir", dbi.DbPath);

					// Date falls back in order: the action date, then the event date, then today;
					// a blank action date with a set event date uses the event date.
					TypedDateTime a = (TypedDateTime)Action["ActionDate"];
					TypedDateTime e = (TypedDateTime)Event["EventDate"];
					if (!a.IsBlank())
					{
						pairs.Add("Date", a.ToString(userVars.dateFormat));
					}
					else if (!e.IsBlank())
					{
						pairs.Add("Date", e.ToString(userVars.dateFormat));
					}
					else
					{
						pairs.Add("Date", DateTime.Today.ToString(userVars.dateFormat));
					}

					// Event dates are formatted with the user's date format; other event columns
					// are taken as text.
					pairs.Add("Event.Date.Event", e.ToString(userVars.dateFormat));
					pairs.Add("Event.EventType", Event["EventType"].ToString());
					pairs.Add("Event.Remark", Event["Comments"].ToString());
					pairs.Add("Event.Date.Response_Req", ((TypedDateTime)Event["ResponseReq"]).ToString(userVars.dateFormat));
					pairs.Add("Event.Date.Response_Act", ((TypedDateTime)Event["ResponseAct"]).ToString(userVars.dateFormat));
					pairs.Add("Event.Date.Completion_Req", ((TypedDateTime)Event["CompletionReq"]).ToString(userVars.dateFormat));
					pairs.Add("Event.Date.Completion_Act", ((TypedDateTime)Event["CompletionAct"]).ToString(userVars.dateFormat));
					pairs.Add("Event.Date.DueDate", ((TypedDateTime)Event["DueDate"]).ToString(userVars.dateFormat));
					pairs.Add("Event.Status", Event["Status"].ToString());
					// Boolean columns become "X" when true and an empty string when false, a
					// checkbox style used throughout.
					pairs.Add("Event.Violation", (bool)Event["HasViolation"] ? "X" : "");
					pairs.Add("Event.ViolationType", Event["ViolationText"].ToString());
					pairs.Add("Event.User.CreatedBy", Event["CreatedBy"].ToString());
					pairs.Add("Event.User.AssignedTo", Event["AssignedTo"].ToString());

					pairs.Add("Action.DateTime", ((TypedDateTime)Action["ActionDate"]).ToString(userVars.dateFormat));
					pairs.Add("Action.ActionType", Action["ActionType"].ToString());
					pairs.Add("Action.Remark", Action["Comments"].ToString());

					// Any document type other than Logged or External is reported as "Action
					// Document".
					JournalDocumentType actionDocType = (JournalDocumentType)(int)Action["DocumentType"];
					string doctype = "Action Document";
					switch (actionDocType)
					{
						case JournalDocumentType.Logged:
							doctype = "Logged Document";
							break;
						case JournalDocumentType.External:
							doctype = "External Document";
							break;
					}
					pairs.Add("Action.Document.Type", doctype);
					pairs.Add("Action.Document.Template", Action["Template"].ToString());
					pairs.Add("Action.Document.Path", Action["Document"].ToString());
					pairs.Add("User.Name", Action["ByUser"].ToString());

					// Starts as an empty table, so a blank FacDir falls through to the placeholder
					// branch without a query.
					DataTable dtFac = new DataTable();
					if (!string.IsNullOrEmpty(fac))
					{
						dtFac = dbi.ReadDataTable("SELECT * FROM Facility WHERE Directory = @facDir", new SqlParams("@facDir", fac, SqlDbType.VarChar));
					}

					// facility information
					if (dtFac.Rows.Count > 0)
					{
						// Only the first matching facility row is used.
						DataRow r = dtFac.Rows[0];
						pairs.Add("Facility.Name", r["FacName"].ToString());
						// Address1 to Address3 are appended when they hold strings and joined with
						// no separator; DBNull parts are skipped.
						string address = "";
						if (r["Address1"] is string)
							address += (string)r["Address1"];
						if (r["Address2"] is string)
							address += (string)r["Address2"];
						if (r["Address3"] is string)
							address += (string)r["Address3"];
						pairs.Add("Facility.Address", address);
						pairs.Add("Facility.City", r["City"].ToString());
						pairs.Add("Facility.ST", r["State"].ToString());
						pairs.Add("Facility.Zip", r["Zip"].ToString());
						pairs.Add("Facility.Country", r["Country"].ToString());

						// The facility type comes from the license's application split, not from
						// the facility row; any other value reads "Basic".
						dataFacility.FacilityType ft = ZendeLiaLicense.AppSplit(false);
						string ftdesc = "Basic";
						switch (ft)
						{
							case dataFacility.FacilityType.WasteWater:
								ftdesc = "WasteWater";
								break;
							case dataFacility.FacilityType.Water:
								ftdesc = "Water";
								break;
							case dataFacility.FacilityType.PreTreatment:
								ftdesc = "PreTreatment";
								break;
						}
						pairs.Add("Facility.Type", ftdesc);
						// The ID is FacDir from its sixth character on, so "FAC0042" gives "042".
						pairs.Add("Facility.ID", fac.Substring(5));
					}
					else
					{
						// Without a facility row each value repeats its key, matching
						// GetDesignerVariables.
						pairs.Add("Facility.Name", "Facility.Name");
						pairs.Add("Facility.Address", "Facility.Address");
						pairs.Add("Facility.City", "Facility.City");
						pairs.Add("Facility.ST", "Facility.ST");
						pairs.Add("Facility.Zip", "Facility.Zip");
						pairs.Add("Facility.Country", "Facility.Country");
						pairs.Add("Facility.Type", "Facility.Type");
						pairs.Add("Facility.ID", "Facility.ID");
					}

					// pretreatment
					string indName = "";
					DataTable dtPre = new DataTable();
					// The industry is looked up by the event's FullName only when that column is
					// not DBNull.
					if (Event["FullName"] is DBNull == false)
					{
						dtPre = dbi.ReadDataTable(
							string.Format("SELECT * FROM {0}_PreIndustry WHERE FullName = @fullName", fac),
							new SqlParams("@fullName", Event["FullName"], SqlDbType.VarChar));
					}

					if (dtPre.Rows.Count > 0)
					{
						DataRow r = dtPre.Rows[0];

						// IndustryName links the industry to its sampling points and NAICS rows
						// below; it stays empty when no industry row is found.
						indName = (string)r["IndustryName"];
						pairs.Add("PreTreatment.Ind.ID", indName);
						pairs.Add("PreTreatment.Ind.Active", (bool)r["Active"] ? "X" : "");
						pairs.Add("PreTreatment.Ind.Name", r["FullName"].ToString());
						pairs.Add("PreTreatment.Ind.Address", r["Address"].ToString());

						// PrimaryContact is a zero-based index into numbered column groups; a
						// negative index adds no contact entries.
						if (r["PrimaryContact"] is DBNull == false)
						{
							short pc = (short)r["PrimaryContact"];
							if (pc >= 0)
							{
								// Index 0 selects columns Contact1_Name, Contact1_Title and so on.
								string contact = string.Format("Contact{0}", pc + 1);
								pairs.Add("PreTreatment.Contact.Name", r[contact + "_Name"].ToString());
								pairs.Add("PreTreatment.Contact.Title", r[contact + "_Title"].ToString());
								pairs.Add("PreTreatment.Contact.Phone", r[contact + "_Phone"].ToString());
								pairs.Add("PreTreatment.Contact.Address", r[contact + "_Address"].ToString());
								pairs.Add("PreTreatment.Contact.Email", r[contact + "_Email"].ToString());
								pairs.Add("PreTreatment.Contact.Fax", r[contact + "_Fax"].ToString());
								pairs.Add("PreTreatment.Contact.Remark", r[contact + "_Remark"].ToString());
							}
						}
						else
						{
							pairs.Add("PreTreatment.Contact.Name", "PreTreatment.Contact.Name");
							pairs.Add("PreTreatment.Contact.Title", "PreTreatment.Contact.Title");
							pairs.Add("PreTreatment.Contact.Phone", "PreTreatment.Contact.Phone");
							pairs.Add("PreTreatment.Contact.Address", "PreTreatment.Contact.Address");
							pairs.Add("PreTreatment.Contact.Email", "PreTreatment.Contact.Email");
							pairs.Add("PreTreatment.Contact.Fax", "PreTreatment.Contact.Fax");
							pairs.Add("PreTreatment.Contact.Remark", "PreTreatment.Contact.Remark");
						}

						pairs.Add("PreTreatment.Ind.Permit.Number", r["PermitNumber"].ToString());

						// Permit dates are stored as strings and parsed before formatting; a value
						// that is empty or not a string yields an empty date.
						string date;
						if (!string.IsNullOrEmpty(r["PermitDate"] as string))
						{
							date = r["PermitDate"].ToString().ToDateTime().ToString(userVars.dateFormat);
						}
						else
						{
							date = "";
						}
						pairs.Add("PreTreatment.Ind.Permit.Date", date);

						if (!string.IsNullOrEmpty(r["PermitEffDate"] as string))
						{
							date = r["PermitEffDate"].ToString().ToDateTime().ToString(userVars.dateFormat);
						}
						else
						{
							date = "";
						}
						pairs.Add("PreTreatment.Ind.Permit.Effective", date);

						pairs.Add("PreTreatment.Ind.Permit.Fee", r["PermitFee"].ToString());

						// The stored type code is shown one higher, with a name: 1 gives "2"
						// Non-Categorical, 4 gives "5" Other, and 0, a non-short value or any
						// unknown code gives "1" Categorical.
						short indType = 0;
						if (r["Type"] is short)
							indType = (short)r["Type"];
						switch (indType)
						{
							case 1:
								pairs.Add("PreTreatment.Ind.Type.Number", "2");
								pairs.Add("PreTreatment.Ind.Type.Name", "Non-Categorical");
								break;
							case 2:
								pairs.Add("PreTreatment.Ind.Type.Number", "3");
								pairs.Add("PreTreatment.Ind.Type.Name", "Non-Significant");
								break;
							case 3:
								pairs.Add("PreTreatment.Ind.Type.Number", "4");
								pairs.Add("PreTreatment.Ind.Type.Name", "Fat/Oil/Grease (FOG)");
								break;
							case 4:
								pairs.Add("PreTreatment.Ind.Type.Number", "5");
								pairs.Add("PreTreatment.Ind.Type.Name", "Other");
								break;
							default:
								pairs.Add("PreTreatment.Ind.Type.Number", "1");
								pairs.Add("PreTreatment.Ind.Type.Name", "Categorical");
								break;
						}

						pairs.Add("PreTreatment.Ind.Plan.Spill", (bool)r["Spill"] ? "X" : "");
						pairs.Add("PreTreatment.Ind.Plan.Solvent", (bool)r["Solvent"] ? "X" : "");
						pairs.Add("PreTreatment.Ind.Plan.TOMP", (bool)r["TOMP"] ? "X" : "");
						pairs.Add("PreTreatment.Water.Water_Acct", r["WaterAccount"].ToString());
						pairs.Add("PreTreatment.Water.Sewer_Acct", r["SewerAccount"].ToString());
						pairs.Add("PreTreatment.Water.Drainage", r["Drainage"].ToString());

						// Process flows print with two decimals, for example 3.5 as "3.50", and
						// blanks stay empty.
						TypedData pb = new TypedData(r["ProcessBatch"]);
						pairs.Add("PreTreatment.Ind.Process.Batch", (pb.IsBlank()) ? "" : pb.ToString("F2"));
						pb = new TypedData(r["ProcessCont"]);
						pairs.Add("PreTreatment.Ind.Process.Cont", (pb.IsBlank()) ? "" : pb.ToString("F2"));
						pairs.Add("PreTreatment.Ind.Remarks", r["Remarks"].ToString());
					}
					else
					{
						// No industry found: all pretreatment values repeat their keys, as in the
						// designer list.
						pairs.Add("PreTreatment.Ind.ID", "PreTreatment.Ind.ID");
						pairs.Add("PreTreatment.Ind.Active", "PreTreatment.Ind.Active");
						pairs.Add("PreTreatment.Ind.Name", "PreTreatment.Ind.Name");
						pairs.Add("PreTreatment.Ind.Address", "PreTreatment.Ind.Address");
						pairs.Add("PreTreatment.Contact.Name", "PreTreatment.Contact.Name");
						pairs.Add("PreTreatment.Contact.Title", "PreTreatment.Contact.Title");
						pairs.Add("PreTreatment.Contact.Phone", "PreTreatment.Contact.Phone");
						pairs.Add("PreTreatment.Contact.Address", "PreTreatment.Contact.Address");
						pairs.Add("PreTreatment.Contact.Email", "PreTreatment.Contact.Email");
						pairs.Add("PreTreatment.Contact.Fax", "PreTreatment.Contact.Fax");
						pairs.Add("PreTreatment.Contact.Remark", "PreTreatment.Contact.Remark");
						pairs.Add("PreTreatment.Ind.Permit.Number", "PreTreatment.Ind.Permit.Number");
						pairs.Add("PreTreatment.Ind.Permit.Date", "PreTreatment.Ind.Permit.Date");
						pairs.Add("PreTreatment.Ind.Permit.Effective", "PreTreatment.Ind.Permit.Effective");
						pairs.Add("PreTreatment.Ind.Permit.Fee", "PreTreatment.Ind.Permit.Fee");
						pairs.Add("PreTreatment.Ind.Type.Number", "PreTreatment.Ind.Type.Number");
						pairs.Add("PreTreatment.Ind.Type.Name", "PreTreatment.Ind.Type.Name");
						pairs.Add("PreTreatment.Ind.Plan.Spill", "PreTreatment.Ind.Plan.Spill");
						pairs.Add("PreTreatment.Ind.Plan.Solvent", "PreTreatment.Ind.Plan.Solvent");
						pairs.Add("PreTreatment.Ind.Plan.TOMP", "PreTreatment.Ind.Plan.TOMP");
						pairs.Add("PreTreatment.Water.Water_Acct", "PreTreatment.Water.Water_Acct");
						pairs.Add("PreTreatment.Water.Sewer_Acct", "PreTreatment.Water.Sewer_Acct");
						pairs.Add("PreTreatment.Water.Drainage", "PreTreatment.Water.Drainage");
						pairs.Add("PreTreatment.Ind.Process.Batch", "PreTreatment.Ind.Process.Batch");
						pairs.Add("PreTreatment.Ind.Process.Cont", "PreTreatment.Ind.Process.Cont");
						pairs.Add("PreTreatment.Ind.Remarks", "PreTreatment.Ind.Remarks");
					}

					// sampling points for industry (pretreatment)
					DataTable dt = new DataTable();
					// Sampling points are read only when both a facility and an industry are
					// known.
					if (!string.IsNullOrEmpty(fac) && !string.IsNullOrEmpty(indName))
					{
						// LocType 8 rows are the location entries handled here, and
						// dt_patch_LocDetail is called with PreSampPoint for them.
						string s = string.Format("SELECT Description, Detail FROM {0}_Location WHERE LocType = 8", fac);
						dt = dbi.ReadDataTable(s);
						dataLocation.dt_patch_LocDetail(dt, dataLocation.LocType.PreSampPoint, true);
						// PreIndustry is not in the SELECT list, so the patch step supplies it;
						// single quotes are doubled for the filter, so O'Neil becomes O''Neil.
						DataRow[] r = dt.Select(string.Format("PreIndustry = '{0}'", indName.Replace("'", "''")));
						// Exactly ten Sampling keys are always added: matches fill from the first,
						// and the rest get empty strings.
						for (int i = 0; i < 10; i++)
						{
							if (r.Length > i)
							{
								pairs.Add("PreTreatment.Sampling." + (i + 1).ToString(), r[i]["Description"].ToString());
							}
							else
							{
								pairs.Add("PreTreatment.Sampling." + (i + 1).ToString(), "");
							}
						}
					}
					else
					{
						// Without facility or industry the ten sampling values repeat their keys.
						for (int i = 1; i <= 10; i++)
							pairs.Add("PreTreatment.Sampling." + i.ToString(), "PreTreatment.Sampling." + i.ToString());
					}

					// pretreatment NAICS info
					dt = new DataTable();
					if (!string.IsNullOrEmpty(fac) && !string.IsNullOrEmpty(indName))
					{
						// Type 0 rows of the per-facility PreInd2 table hold the industry's NAICS
						// codes in Text2.
						string s = string.Format("SELECT Text2 FROM {0}_PreInd2 WHERE Type = 0 AND IndustryName = @indName", fac);
						dt = dbi.ReadDataTable(s, new SqlParams("@indName", indName, SqlDbType.VarChar));
					}

					// Collects the non-empty codes into one comma-separated list for
					// PreTreatment.Ind.NAICS.
					string naics = "";
					if (dt.Rows.Count > 0)
					{
						// add individual rows
						for (int i = 0; i < 10; i++)
						{
							// Up to ten rows feed both the numbered keys and the combined list;
							// for Text2 values "111", "" and "222" the list is "111, 222".
							if (dt.Rows.Count > i)
							{
								string codes = dt.Rows[i]["Text2"].ToString();
								if (!string.IsNullOrEmpty(codes))
								{
									if (!string.IsNullOrEmpty(naics))
										naics += ", ";
									naics += codes;
								}
								pairs.Add("PreTreatment.NAICS." + (i + 1).ToString(), codes);
							}
							else
							{
								pairs.Add("PreTreatment.NAICS." + (i + 1).ToString(), "");
							}
						}
					}
					else
					{
						// replicate existing variable formats
						for (int i = 1; i <= 10; i++)
							pairs.Add("PreTreatment.NAICS." + i.ToString(), "PreTreatment.NAICS." + i.ToString());
					}
					// Added on every path; with no NAICS rows it stays empty while the numbered
					// keys hold their own names.
					pairs.Add("PreTreatment.Ind.NAICS", naics);

					// biosolids
					pairs.Add("BioSolids.Owner.ID", (string.IsNullOrEmpty(indName)) ? "BioSolids.Owner.ID" : "");
					// Like Owner.ID above, each biosolids value is its key name when no industry
					// was found and empty otherwise; no biosolids data is read here.
					pairs.Add("BioSolids.Owner.Name", (string.IsNullOrEmpty(indName)) ? "BioSolids.Owner.Name" : "");
					pairs.Add("BioSolids.Owner.Address", (string.IsNullOrEmpty(indName)) ? "BioSolids.Owner.Address" : "");
					pairs.Add("BioSolids.Owner.Phone", (string.IsNullOrEmpty(indName)) ? "BioSolids.Owner.Phone" : "");
					pairs.Add("BioSolids.Contact.Name", (string.IsNullOrEmpty(indName)) ? "BioSolids.Contact.Name" : "");
					pairs.Add("BioSolids.Contact.Address", (string.IsNullOrEmpty(indName)) ? "BioSolids.Contact.Address" : "");
					pairs.Add("BioSolids.Contact.Phone", (string.IsNullOrEmpty(indName)) ? "BioSolids.Contact.Phone" : "");
					pairs.Add("BioSolids.ContractDate", (string.IsNullOrEmpty(indName)) ? "BioSolids.ContractDate" : "");
					pairs.Add("BioSolids.Remarks", (string.IsNullOrEmpty(indName)) ? "BioSolids.Remarks" : "");
					for (int i = 1; i <= 10; i++)
						pairs.Add("BioSolids.Site." + i.ToString(), (string.IsNullOrEmpty(indName)) ? "BioSolids.Site." + i.ToString() : "");

					// replace line breaks with pilcrows
					pairs = pairs.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Replace("\r\n", "¶"));
				}
			}

			// Before returning, every value had its CR-LF pairs turned into pilcrows, so
			// multi-line text stays on one line; each key is added only once, since Dictionary.Add
			// would throw on a duplicate.
			return pairs;
		}
		#endregion

		/// <summary>
		/// Disposes the designer container, and so the tooltip, before the base form releases its
		/// own resources.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose (disposing);
		}

		/// <summary>
		/// Designer-built layout: a status strip on top, then a horizontal split with the events
		/// grid and its navigator above and the Event Detail and Action Detail tabs below; the
		/// action tab splits again into the actions grid and its fields. The event handlers used by
		/// this form are hooked up here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEventJournal));
			this.toolStripMain = new ZendeLia.ZendeLiaToolStrip();
			this.splitContainer1 = new SplitContainer();
			this.gridEvents = new ZendeLia.ZendeLiaGrid();
			this.navEvents = new ZendeLia.ZendeLiaBindingNavigator();
			this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
			this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
			this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tabControl = new ZendeLia.ZendeLiaTabControl();
			this.tabPage_EventDetail = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel_EventDetail = new System.Windows.Forms.TableLayoutPanel();
			this.lblEventDate = new System.Windows.Forms.Label();
			this.atbEventDate = new ZendeLia.ZendeLiaTextBox();
			this.lblFullName = new System.Windows.Forms.Label();
			this.lblEventType = new System.Windows.Forms.Label();
			this.atbFullName = new ZendeLia.ZendeLiaTextBox();
			this.atbEventType = new ZendeLia.ZendeLiaTextBox();
			this.lblResponseReq = new System.Windows.Forms.Label();
			this.atbResponseReq = new ZendeLia.ZendeLiaTextBox();
			this.lblResponseAct = new System.Windows.Forms.Label();
			this.atbResponseAct = new ZendeLia.ZendeLiaTextBox();
			this.lblCompletionReq = new System.Windows.Forms.Label();
			this.atbCompletionReq = new ZendeLia.ZendeLiaTextBox();
			this.lblCompletionAct = new System.Windows.Forms.Label();
			this.atbCompletionAct = new ZendeLia.ZendeLiaTextBox();
			this.lblCreatedBy = new System.Windows.Forms.Label();
			this.atbCreatedBy = new ZendeLia.ZendeLiaTextBox();
			this.lblAssignedTo = new System.Windows.Forms.Label();
			this.atbAssignedTo = new ZendeLia.ZendeLiaTextBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cmbStatus = new System.Windows.Forms.ComboBox();
			this.lblDueDate = new System.Windows.Forms.Label();
			this.txtDueDate = new System.Windows.Forms.TextBox();
			this.chkbxViolation = new System.Windows.Forms.CheckBox();
			this.txtViolation = new System.Windows.Forms.TextBox();
			this.lblEventComments = new System.Windows.Forms.Label();
			this.txtEventComments = new System.Windows.Forms.TextBox();
			this.tabPage_ActionDetail = new System.Windows.Forms.TabPage();
			this.splitContainer3 = new SplitContainer();
			this.gridActions = new ZendeLia.ZendeLiaGrid();
			this.navActions = new ZendeLia.ZendeLiaBindingNavigator();
			this.bindingNavigatorAddNewItem1 = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorCountItem1 = new System.Windows.Forms.ToolStripLabel();
			this.bindingNavigatorDeleteItem1 = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveFirstItem1 = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMovePreviousItem1 = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorPositionItem1 = new System.Windows.Forms.ToolStripTextBox();
			this.bindingNavigatorSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.bindingNavigatorMoveNextItem1 = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorMoveLastItem1 = new System.Windows.Forms.ToolStripButton();
			this.bindingNavigatorSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripActions = new ZendeLia.ZendeLiaToolStrip();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblDateTime = new System.Windows.Forms.Label();
			this.lblActionType = new System.Windows.Forms.Label();
			this.lblByUser = new System.Windows.Forms.Label();
			this.lblDocument = new System.Windows.Forms.Label();
			this.atbActionDateTime = new ZendeLia.ZendeLiaTextBox();
			this.atbActionType = new ZendeLia.ZendeLiaTextBox();
			this.atbByUser = new ZendeLia.ZendeLiaTextBox();
			this.atbDocument = new ZendeLia.ZendeLiaTextBox();
			this.btnEditDocument = new System.Windows.Forms.Button();
			this.btnPrintDocument = new System.Windows.Forms.Button();
			this.lblDocumentType = new System.Windows.Forms.Label();
			this.btnOpenDocument = new System.Windows.Forms.Button();
			this.lblActionComments = new System.Windows.Forms.Label();
			this.txtActionComments = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEvents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navEvents)).BeginInit();
			this.navEvents.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPage_EventDetail.SuspendLayout();
			this.tableLayoutPanel_EventDetail.SuspendLayout();
			this.tabPage_ActionDetail.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridActions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navActions)).BeginInit();
			this.navActions.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripMain
			// 
			this.toolStripMain.ZendeLia_IsStatus = true;
			this.toolStripMain.ZendeLia_StatusText = "Event Journal";
			this.toolStripMain.BackColor = System.Drawing.SystemColors.Info;
			this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.toolStripMain.Location = new System.Drawing.Point(0, 0);
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.Padding = new System.Windows.Forms.Padding(7);
			this.toolStripMain.Size = new System.Drawing.Size(674, 30);
			this.toolStripMain.Stretch = true;
			this.toolStripMain.TabIndex = 0;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.Location = new System.Drawing.Point(0, 30);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.gridEvents);
			this.splitContainer1.Panel1.Controls.Add(this.navEvents);
			this.splitContainer1.Panel1MinSize = 100;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tabControl);
			this.splitContainer1.ShowSplitterGrips = false;
			this.splitContainer1.Size = new System.Drawing.Size(674, 528);
			this.splitContainer1.SplitterDistance = 175;
			this.splitContainer1.TabIndex = 1;
			// 
			// gridEvents
			// 
			this.gridEvents.ZendeLia_ID = null;
			this.gridEvents.AllowColSelect = false;
			this.gridEvents.AllowFilter = false;
			this.gridEvents.AllowRowSelect = false;
			this.gridEvents.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
			this.gridEvents.AllowSort = false;
			this.gridEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEvents.FilterBar = true;
			this.gridEvents.GroupByCaption = "Drag a column header here to group by that column";
			this.gridEvents.Images.Add(((System.Drawing.Image)(resources.GetObject("gridEvents.Images"))));
			this.gridEvents.Location = new System.Drawing.Point(0, 25);
			this.gridEvents.MaintainRowCurrency = true;
			this.gridEvents.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple;
			this.gridEvents.Name = "gridEvents";
			this.gridEvents.PreviewInfo.Location = new System.Drawing.Point(0, 0);
			this.gridEvents.PreviewInfo.Size = new System.Drawing.Size(0, 0);
			this.gridEvents.PreviewInfo.ZoomFactor = 75;
			this.gridEvents.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridEvents.PrintInfo.PageSettings")));
			this.gridEvents.PrintDataSet = null;
			this.gridEvents.RecordSelectors = false;
			this.gridEvents.Size = new System.Drawing.Size(674, 150);
			this.gridEvents.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation;
			this.gridEvents.TabIndex = 1;
			this.gridEvents.Text = "|.dataJournalEvents_Text";
			this.gridEvents.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2010Blue;
			this.gridEvents.WrapCellPointer = true;
			this.gridEvents.SelectionChanged += new System.EventHandler<ZendeLia.SelectionEventArgs>(this.gridEvents_SelectionChanged);
			this.gridEvents.PropBag = resources.GetString("gridEvents.PropBag");
			// 
			// navEvents
			// 
			this.navEvents.AddNewItem = this.bindingNavigatorAddNewItem;
			this.navEvents.AttachGrid = this.gridEvents;
			this.navEvents.CountItem = this.bindingNavigatorCountItem;
			this.navEvents.CountItemFormat = "0 records";
			this.navEvents.DeleteItem = this.bindingNavigatorDeleteItem;
			this.navEvents.DelItem = null;
			this.navEvents.EditItem = null;
			this.navEvents.GridRefresh = null;
			this.navEvents.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.navEvents.Grouping = null;
			this.navEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem});
			this.navEvents.Location = new System.Drawing.Point(0, 0);
			this.navEvents.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
			this.navEvents.MoveLastItem = this.bindingNavigatorMoveLastItem;
			this.navEvents.MoveNextItem = this.bindingNavigatorMoveNextItem;
			this.navEvents.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
			this.navEvents.Name = "navEvents";
			this.navEvents.NewItem = null;
			this.navEvents.PositionItem = this.bindingNavigatorPositionItem;
			this.navEvents.Print = null;
			this.navEvents.Size = new System.Drawing.Size(674, 25);
			this.navEvents.Stretch = true;
			this.navEvents.TabIndex = 0;
			this.navEvents.Text = "zendeLiaBindingNavigator1";
			this.navEvents.Tools = null;
			// 
			// bindingNavigatorAddNewItem
			// 
			this.bindingNavigatorAddNewItem.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem.Image")));
			this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			this.bindingNavigatorAddNewItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorAddNewItem.Text = "Add new";
			// 
			// bindingNavigatorCountItem
			// 
			this.bindingNavigatorCountItem.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
			this.bindingNavigatorCountItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorCountItem.Size = new System.Drawing.Size(55, 22);
			this.bindingNavigatorCountItem.Text = "0 records";
			this.bindingNavigatorCountItem.ToolTipText = "Total number of items";
			// 
			// bindingNavigatorDeleteItem
			// 
			this.bindingNavigatorDeleteItem.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem.Image")));
			this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
			this.bindingNavigatorDeleteItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorDeleteItem.Text = "Delete";
			// 
			// bindingNavigatorMoveFirstItem
			// 
			this.bindingNavigatorMoveFirstItem.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem.Image")));
			this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
			this.bindingNavigatorMoveFirstItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveFirstItem.Text = "Move first";
			// 
			// bindingNavigatorMovePreviousItem
			// 
			this.bindingNavigatorMovePreviousItem.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem.Image")));
			this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
			this.bindingNavigatorMovePreviousItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMovePreviousItem.Text = "Move previous";
			// 
			// bindingNavigatorSeparator
			// 
			this.bindingNavigatorSeparator.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
			this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 25);
			// 
			// bindingNavigatorPositionItem
			// 
			this.bindingNavigatorPositionItem.AccessibleName = "Position";
			this.bindingNavigatorPositionItem.AutoSize = false;
			this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
			this.bindingNavigatorPositionItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
			this.bindingNavigatorPositionItem.Text = "0";
			this.bindingNavigatorPositionItem.ToolTipText = "Current position";
			// 
			// bindingNavigatorSeparator1
			// 
			this.bindingNavigatorSeparator1.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
			this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// bindingNavigatorMoveNextItem
			// 
			this.bindingNavigatorMoveNextItem.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem.Image")));
			this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
			this.bindingNavigatorMoveNextItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveNextItem.Text = "Move next";
			// 
			// bindingNavigatorMoveLastItem
			// 
			this.bindingNavigatorMoveLastItem.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem.Image")));
			this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
			this.bindingNavigatorMoveLastItem.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveLastItem.Text = "Move last";
			// 
			// bindingNavigatorSeparator2
			// 
			this.bindingNavigatorSeparator2.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
			this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage_EventDetail);
			this.tabControl.Controls.Add(this.tabPage_ActionDetail);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(674, 349);
			this.tabControl.TabIndex = 0;
			// 
			// tabPage_EventDetail
			// 
			this.tabPage_EventDetail.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_EventDetail.Controls.Add(this.tableLayoutPanel_EventDetail);
			this.tabPage_EventDetail.Location = new System.Drawing.Point(4, 23);
			this.tabPage_EventDetail.Name = "tabPage_EventDetail";
			this.tabPage_EventDetail.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_EventDetail.Size = new System.Drawing.Size(666, 322);
			this.tabPage_EventDetail.TabIndex = 0;
			this.tabPage_EventDetail.Text = "Event Detail";
			// 
			// tableLayoutPanel_EventDetail
			// 
			this.tableLayoutPanel_EventDetail.ColumnCount = 7;
			this.tableLayoutPanel_EventDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_EventDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_EventDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_EventDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_EventDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel_EventDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_EventDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblEventDate, 0, 0);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.atbEventDate, 1, 0);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblFullName, 0, 1);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblEventType, 0, 2);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.atbFullName, 1, 1);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.atbEventType, 1, 2);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblResponseReq, 3, 0);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.atbResponseReq, 4, 0);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblResponseAct, 3, 1);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.atbResponseAct, 4, 1);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblCompletionReq, 3, 2);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.atbCompletionReq, 4, 2);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblCompletionAct, 3, 3);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.atbCompletionAct, 4, 3);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblCreatedBy, 0, 3);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.atbCreatedBy, 1, 3);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblAssignedTo, 0, 4);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.atbAssignedTo, 1, 4);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblStatus, 0, 5);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.cmbStatus, 1, 5);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblDueDate, 3, 4);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.txtDueDate, 4, 4);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.chkbxViolation, 0, 6);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.txtViolation, 1, 6);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.lblEventComments, 0, 8);
			this.tableLayoutPanel_EventDetail.Controls.Add(this.txtEventComments, 0, 9);
			this.tableLayoutPanel_EventDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_EventDetail.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel_EventDetail.Name = "tableLayoutPanel_EventDetail";
			this.tableLayoutPanel_EventDetail.RowCount = 12;
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_EventDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_EventDetail.Size = new System.Drawing.Size(660, 316);
			this.tableLayoutPanel_EventDetail.TabIndex = 0;
			// 
			// lblEventDate
			// 
			this.lblEventDate.AutoSize = true;
			this.lblEventDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblEventDate.Location = new System.Drawing.Point(3, 0);
			this.lblEventDate.Name = "lblEventDate";
			this.lblEventDate.Size = new System.Drawing.Size(69, 26);
			this.lblEventDate.TabIndex = 0;
			this.lblEventDate.Text = "Date:";
			this.lblEventDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbEventDate
			// 
			this.atbEventDate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbEventDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbEventDate.Location = new System.Drawing.Point(78, 3);
			this.atbEventDate.Name = "atbEventDate";
			this.atbEventDate.Size = new System.Drawing.Size(130, 20);
			this.atbEventDate.TabIndex = 1;
			// 
			// lblFullName
			// 
			this.lblFullName.AutoSize = true;
			this.lblFullName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFullName.Location = new System.Drawing.Point(3, 26);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(69, 26);
			this.lblFullName.TabIndex = 2;
			this.lblFullName.Text = "Full Name:";
			this.lblFullName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEventType
			// 
			this.lblEventType.AutoSize = true;
			this.lblEventType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblEventType.Location = new System.Drawing.Point(3, 52);
			this.lblEventType.Name = "lblEventType";
			this.lblEventType.Size = new System.Drawing.Size(69, 26);
			this.lblEventType.TabIndex = 4;
			this.lblEventType.Text = "Event Type:";
			this.lblEventType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbFullName
			// 
			this.atbFullName.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbFullName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atbFullName.Location = new System.Drawing.Point(78, 29);
			this.atbFullName.MaxLength = 40;
			this.atbFullName.Name = "atbFullName";
			this.atbFullName.Size = new System.Drawing.Size(300, 20);
			this.atbFullName.TabIndex = 3;
			this.atbFullName.OnButtonClick += new System.EventHandler(this.atbFullName_OnButtonClick);
			// 
			// atbEventType
			// 
			this.atbEventType.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbEventType.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbEventType.Location = new System.Drawing.Point(78, 55);
			this.atbEventType.MaxLength = 30;
			this.atbEventType.Name = "atbEventType";
			this.atbEventType.Size = new System.Drawing.Size(200, 20);
			this.atbEventType.TabIndex = 5;
			this.atbEventType.OnButtonClick += new System.EventHandler(this.atbEventType_OnButtonClick);
			// 
			// lblResponseReq
			// 
			this.lblResponseReq.AutoSize = true;
			this.lblResponseReq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblResponseReq.Location = new System.Drawing.Point(394, 0);
			this.lblResponseReq.Name = "lblResponseReq";
			this.lblResponseReq.Size = new System.Drawing.Size(108, 26);
			this.lblResponseReq.TabIndex = 16;
			this.lblResponseReq.Text = "Response Required:";
			this.lblResponseReq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbResponseReq
			// 
			this.atbResponseReq.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbResponseReq.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbResponseReq.Location = new System.Drawing.Point(508, 3);
			this.atbResponseReq.Name = "atbResponseReq";
			this.atbResponseReq.Size = new System.Drawing.Size(130, 20);
			this.atbResponseReq.TabIndex = 17;
			// 
			// lblResponseAct
			// 
			this.lblResponseAct.AutoSize = true;
			this.lblResponseAct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblResponseAct.Location = new System.Drawing.Point(394, 26);
			this.lblResponseAct.Name = "lblResponseAct";
			this.lblResponseAct.Size = new System.Drawing.Size(108, 26);
			this.lblResponseAct.TabIndex = 18;
			this.lblResponseAct.Text = "Response Actual:";
			this.lblResponseAct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbResponseAct
			// 
			this.atbResponseAct.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbResponseAct.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbResponseAct.Location = new System.Drawing.Point(508, 29);
			this.atbResponseAct.Name = "atbResponseAct";
			this.atbResponseAct.Size = new System.Drawing.Size(130, 20);
			this.atbResponseAct.TabIndex = 19;
			// 
			// lblCompletionReq
			// 
			this.lblCompletionReq.AutoSize = true;
			this.lblCompletionReq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCompletionReq.Location = new System.Drawing.Point(394, 52);
			this.lblCompletionReq.Name = "lblCompletionReq";
			this.lblCompletionReq.Size = new System.Drawing.Size(108, 26);
			this.lblCompletionReq.TabIndex = 20;
			this.lblCompletionReq.Text = "Completion Required:";
			this.lblCompletionReq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbCompletionReq
			// 
			this.atbCompletionReq.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbCompletionReq.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbCompletionReq.Location = new System.Drawing.Point(508, 55);
			this.atbCompletionReq.Name = "atbCompletionReq";
			this.atbCompletionReq.Size = new System.Drawing.Size(130, 20);
			this.atbCompletionReq.TabIndex = 21;
			// 
			// lblCompletionAct
			// 
			this.lblCompletionAct.AutoSize = true;
			this.lblCompletionAct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCompletionAct.Location = new System.Drawing.Point(394, 78);
			this.lblCompletionAct.Name = "lblCompletionAct";
			this.lblCompletionAct.Size = new System.Drawing.Size(108, 26);
			this.lblCompletionAct.TabIndex = 22;
			this.lblCompletionAct.Text = "Completion Actual:";
			this.lblCompletionAct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbCompletionAct
			// 
			this.atbCompletionAct.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbCompletionAct.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbCompletionAct.Location = new System.Drawing.Point(508, 81);
			this.atbCompletionAct.Name = "atbCompletionAct";
			this.atbCompletionAct.Size = new System.Drawing.Size(130, 20);
			this.atbCompletionAct.TabIndex = 23;
			// 
			// lblCreatedBy
			// 
			this.lblCreatedBy.AutoSize = true;
			this.lblCreatedBy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCreatedBy.Location = new System.Drawing.Point(3, 78);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(69, 26);
			this.lblCreatedBy.TabIndex = 6;
			this.lblCreatedBy.Text = "Created By:";
			this.lblCreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbCreatedBy
			// 
			this.atbCreatedBy.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbCreatedBy.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbCreatedBy.Location = new System.Drawing.Point(78, 81);
			this.atbCreatedBy.MaxLength = 30;
			this.atbCreatedBy.Name = "atbCreatedBy";
			this.atbCreatedBy.Size = new System.Drawing.Size(200, 20);
			this.atbCreatedBy.TabIndex = 7;
			this.atbCreatedBy.OnButtonClick += new System.EventHandler(this.atbCreatedBy_OnButtonClick);
			// 
			// lblAssignedTo
			// 
			this.lblAssignedTo.AutoSize = true;
			this.lblAssignedTo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAssignedTo.Location = new System.Drawing.Point(3, 104);
			this.lblAssignedTo.Name = "lblAssignedTo";
			this.lblAssignedTo.Size = new System.Drawing.Size(69, 26);
			this.lblAssignedTo.TabIndex = 8;
			this.lblAssignedTo.Text = "Assigned To:";
			this.lblAssignedTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbAssignedTo
			// 
			this.atbAssignedTo.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbAssignedTo.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbAssignedTo.Location = new System.Drawing.Point(78, 107);
			this.atbAssignedTo.MaxLength = 30;
			this.atbAssignedTo.Name = "atbAssignedTo";
			this.atbAssignedTo.Size = new System.Drawing.Size(200, 20);
			this.atbAssignedTo.TabIndex = 9;
			this.atbAssignedTo.OnButtonClick += new System.EventHandler(this.atbAssignedTo_OnButtonClick);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblStatus.Location = new System.Drawing.Point(3, 130);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(69, 27);
			this.lblStatus.TabIndex = 10;
			this.lblStatus.Text = "Status:";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbStatus
			// 
			this.cmbStatus.Dock = System.Windows.Forms.DockStyle.Left;
			this.cmbStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbStatus.FormattingEnabled = true;
			this.cmbStatus.Location = new System.Drawing.Point(78, 133);
			this.cmbStatus.MaxLength = 20;
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.Size = new System.Drawing.Size(150, 21);
			this.cmbStatus.TabIndex = 11;
			this.cmbStatus.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cmbStatus_DrawItem);
			// 
			// lblDueDate
			// 
			this.lblDueDate.AutoSize = true;
			this.lblDueDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDueDate.Location = new System.Drawing.Point(394, 104);
			this.lblDueDate.Name = "lblDueDate";
			this.lblDueDate.Size = new System.Drawing.Size(108, 26);
			this.lblDueDate.TabIndex = 24;
			this.lblDueDate.Text = "Due Date:";
			this.lblDueDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDueDate
			// 
			this.txtDueDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtDueDate.Location = new System.Drawing.Point(508, 107);
			this.txtDueDate.Name = "txtDueDate";
			this.txtDueDate.ReadOnly = true;
			this.txtDueDate.Size = new System.Drawing.Size(130, 20);
			this.txtDueDate.TabIndex = 25;
			// 
			// chkbxViolation
			// 
			this.chkbxViolation.AutoSize = true;
			this.chkbxViolation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkbxViolation.Location = new System.Drawing.Point(3, 160);
			this.chkbxViolation.Name = "chkbxViolation";
			this.chkbxViolation.Size = new System.Drawing.Size(69, 20);
			this.chkbxViolation.TabIndex = 12;
			this.chkbxViolation.Text = "Violation";
			this.chkbxViolation.UseVisualStyleBackColor = true;
			this.chkbxViolation.Click += new System.EventHandler(this.chkbxViolation_Click);
			// 
			// txtViolation
			// 
			this.txtViolation.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtViolation.Location = new System.Drawing.Point(78, 160);
			this.txtViolation.MaxLength = 20;
			this.txtViolation.Name = "txtViolation";
			this.txtViolation.Size = new System.Drawing.Size(200, 20);
			this.txtViolation.TabIndex = 13;
			// 
			// lblEventComments
			// 
			this.lblEventComments.AutoSize = true;
			this.lblEventComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblEventComments.Location = new System.Drawing.Point(3, 193);
			this.lblEventComments.Name = "lblEventComments";
			this.lblEventComments.Size = new System.Drawing.Size(69, 13);
			this.lblEventComments.TabIndex = 14;
			this.lblEventComments.Text = "Comments:";
			this.lblEventComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEventComments
			// 
			this.tableLayoutPanel_EventDetail.SetColumnSpan(this.txtEventComments, 5);
			this.txtEventComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtEventComments.Location = new System.Drawing.Point(3, 209);
			this.txtEventComments.Multiline = true;
			this.txtEventComments.Name = "txtEventComments";
			this.txtEventComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtEventComments.Size = new System.Drawing.Size(644, 94);
			this.txtEventComments.TabIndex = 15;
			// 
			// tabPage_ActionDetail
			// 
			this.tabPage_ActionDetail.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_ActionDetail.Controls.Add(this.splitContainer3);
			this.tabPage_ActionDetail.Location = new System.Drawing.Point(4, 23);
			this.tabPage_ActionDetail.Name = "tabPage_ActionDetail";
			this.tabPage_ActionDetail.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_ActionDetail.Size = new System.Drawing.Size(666, 322);
			this.tabPage_ActionDetail.TabIndex = 1;
			this.tabPage_ActionDetail.Text = "Action Detail";
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer3.Location = new System.Drawing.Point(3, 3);
			this.splitContainer3.Name = "splitContainer3";
			this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.gridActions);
			this.splitContainer3.Panel1.Controls.Add(this.navActions);
			this.splitContainer3.Panel1.Controls.Add(this.toolStripActions);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.tableLayoutPanel2);
			this.splitContainer3.ShowSplitterGrips = false;
			this.splitContainer3.Size = new System.Drawing.Size(660, 316);
			this.splitContainer3.SplitterDistance = 180;
			this.splitContainer3.TabIndex = 0;
			// 
			// gridActions
			// 
			this.gridActions.ZendeLia_ID = null;
			this.gridActions.AllowColSelect = false;
			this.gridActions.AllowFilter = false;
			this.gridActions.AllowRowSelect = false;
			this.gridActions.AllowRowSizing = C1.Win.C1TrueDBGrid.RowSizingEnum.None;
			this.gridActions.AllowSort = false;
			this.gridActions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridActions.FilterBar = true;
			this.gridActions.GroupByCaption = "Drag a column header here to group by that column";
			this.gridActions.Images.Add(((System.Drawing.Image)(resources.GetObject("gridActions.Images"))));
			this.gridActions.Location = new System.Drawing.Point(0, 55);
			this.gridActions.MaintainRowCurrency = true;
			this.gridActions.MultiSelect = C1.Win.C1TrueDBGrid.MultiSelectEnum.Simple;
			this.gridActions.Name = "gridActions";
			this.gridActions.PreviewInfo.Location = new System.Drawing.Point(0, 0);
			this.gridActions.PreviewInfo.Size = new System.Drawing.Size(0, 0);
			this.gridActions.PreviewInfo.ZoomFactor = 75;
			this.gridActions.PrintInfo.PageSettings = ((System.Drawing.Printing.PageSettings)(resources.GetObject("gridActions.PrintInfo.PageSettings")));
			this.gridActions.PrintDataSet = null;
			this.gridActions.RecordSelectors = false;
			this.gridActions.Size = new System.Drawing.Size(660, 125);
			this.gridActions.TabAction = C1.Win.C1TrueDBGrid.TabActionEnum.ControlNavigation;
			this.gridActions.TabIndex = 2;
			this.gridActions.Text = "|.dataJournalActions_Text";
			this.gridActions.VisualStyle = C1.Win.C1TrueDBGrid.VisualStyle.Office2010Blue;
			this.gridActions.WrapCellPointer = true;
			this.gridActions.SelectionChanged += new System.EventHandler<ZendeLia.SelectionEventArgs>(this.gridActions_SelectionChanged);
			this.gridActions.RefreshFetchData += new System.EventHandler<ZendeLia.RefreshEventArgs>(this.gridActions_RefreshFetchData);
			this.gridActions.PropBag = resources.GetString("gridActions.PropBag");
			// 
			// navActions
			// 
			this.navActions.AddNewItem = this.bindingNavigatorAddNewItem1;
			this.navActions.AttachGrid = this.gridActions;
			this.navActions.CountItem = this.bindingNavigatorCountItem1;
			this.navActions.CountItemFormat = "0 records";
			this.navActions.DeleteItem = this.bindingNavigatorDeleteItem1;
			this.navActions.DelItem = null;
			this.navActions.EditItem = null;
			this.navActions.GridRefresh = null;
			this.navActions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.navActions.Grouping = null;
			this.navActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem1,
            this.bindingNavigatorMovePreviousItem1,
            this.bindingNavigatorSeparator3,
            this.bindingNavigatorPositionItem1,
            this.bindingNavigatorCountItem1,
            this.bindingNavigatorSeparator4,
            this.bindingNavigatorMoveNextItem1,
            this.bindingNavigatorMoveLastItem1,
            this.bindingNavigatorSeparator5,
            this.bindingNavigatorAddNewItem1,
            this.bindingNavigatorDeleteItem1});
			this.navActions.Location = new System.Drawing.Point(0, 30);
			this.navActions.MoveFirstItem = this.bindingNavigatorMoveFirstItem1;
			this.navActions.MoveLastItem = this.bindingNavigatorMoveLastItem1;
			this.navActions.MoveNextItem = this.bindingNavigatorMoveNextItem1;
			this.navActions.MovePreviousItem = this.bindingNavigatorMovePreviousItem1;
			this.navActions.Name = "navActions";
			this.navActions.NewItem = null;
			this.navActions.PositionItem = this.bindingNavigatorPositionItem1;
			this.navActions.Print = null;
			this.navActions.Size = new System.Drawing.Size(660, 25);
			this.navActions.Stretch = true;
			this.navActions.TabIndex = 1;
			this.navActions.Tools = null;
			// 
			// bindingNavigatorAddNewItem1
			// 
			this.bindingNavigatorAddNewItem1.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorAddNewItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorAddNewItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorAddNewItem1.Image")));
			this.bindingNavigatorAddNewItem1.Name = "bindingNavigatorAddNewItem1";
			this.bindingNavigatorAddNewItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorAddNewItem1.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorAddNewItem1.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorAddNewItem1.Text = "Add new";
			// 
			// bindingNavigatorCountItem1
			// 
			this.bindingNavigatorCountItem1.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorCountItem1.Name = "bindingNavigatorCountItem1";
			this.bindingNavigatorCountItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorCountItem1.Size = new System.Drawing.Size(55, 22);
			this.bindingNavigatorCountItem1.Text = "0 records";
			this.bindingNavigatorCountItem1.ToolTipText = "Total number of items";
			// 
			// bindingNavigatorDeleteItem1
			// 
			this.bindingNavigatorDeleteItem1.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorDeleteItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorDeleteItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorDeleteItem1.Image")));
			this.bindingNavigatorDeleteItem1.Name = "bindingNavigatorDeleteItem1";
			this.bindingNavigatorDeleteItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorDeleteItem1.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorDeleteItem1.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorDeleteItem1.Text = "Delete";
			// 
			// bindingNavigatorMoveFirstItem1
			// 
			this.bindingNavigatorMoveFirstItem1.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorMoveFirstItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveFirstItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem1.Image")));
			this.bindingNavigatorMoveFirstItem1.Name = "bindingNavigatorMoveFirstItem1";
			this.bindingNavigatorMoveFirstItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorMoveFirstItem1.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveFirstItem1.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveFirstItem1.Text = "Move first";
			// 
			// bindingNavigatorMovePreviousItem1
			// 
			this.bindingNavigatorMovePreviousItem1.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorMovePreviousItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMovePreviousItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem1.Image")));
			this.bindingNavigatorMovePreviousItem1.Name = "bindingNavigatorMovePreviousItem1";
			this.bindingNavigatorMovePreviousItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorMovePreviousItem1.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMovePreviousItem1.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMovePreviousItem1.Text = "Move previous";
			// 
			// bindingNavigatorSeparator3
			// 
			this.bindingNavigatorSeparator3.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
			this.bindingNavigatorSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// bindingNavigatorPositionItem1
			// 
			this.bindingNavigatorPositionItem1.AccessibleName = "Position";
			this.bindingNavigatorPositionItem1.AutoSize = false;
			this.bindingNavigatorPositionItem1.Name = "bindingNavigatorPositionItem1";
			this.bindingNavigatorPositionItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorPositionItem1.Size = new System.Drawing.Size(50, 23);
			this.bindingNavigatorPositionItem1.Text = "0";
			this.bindingNavigatorPositionItem1.ToolTipText = "Current position";
			// 
			// bindingNavigatorSeparator4
			// 
			this.bindingNavigatorSeparator4.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorSeparator4.Name = "bindingNavigatorSeparator4";
			this.bindingNavigatorSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// bindingNavigatorMoveNextItem1
			// 
			this.bindingNavigatorMoveNextItem1.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorMoveNextItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveNextItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem1.Image")));
			this.bindingNavigatorMoveNextItem1.Name = "bindingNavigatorMoveNextItem1";
			this.bindingNavigatorMoveNextItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorMoveNextItem1.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveNextItem1.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveNextItem1.Text = "Move next";
			// 
			// bindingNavigatorMoveLastItem1
			// 
			this.bindingNavigatorMoveLastItem1.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorMoveLastItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorMoveLastItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem1.Image")));
			this.bindingNavigatorMoveLastItem1.Name = "bindingNavigatorMoveLastItem1";
			this.bindingNavigatorMoveLastItem1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.bindingNavigatorMoveLastItem1.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorMoveLastItem1.Size = new System.Drawing.Size(23, 22);
			this.bindingNavigatorMoveLastItem1.Text = "Move last";
			// 
			// bindingNavigatorSeparator5
			// 
			this.bindingNavigatorSeparator5.BackColor = System.Drawing.Color.Transparent;
			this.bindingNavigatorSeparator5.Name = "bindingNavigatorSeparator5";
			this.bindingNavigatorSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripActions
			// 
			this.toolStripActions.ZendeLia_IsStatus = true;
			this.toolStripActions.ZendeLia_StatusText = "Actions";
			this.toolStripActions.BackColor = System.Drawing.SystemColors.Info;
			this.toolStripActions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripActions.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.toolStripActions.Location = new System.Drawing.Point(0, 0);
			this.toolStripActions.Name = "toolStripActions";
			this.toolStripActions.Padding = new System.Windows.Forms.Padding(7);
			this.toolStripActions.Size = new System.Drawing.Size(660, 30);
			this.toolStripActions.Stretch = true;
			this.toolStripActions.TabIndex = 0;
			this.toolStripActions.Text = "zendeLiaToolStrip1";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 7;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.lblDateTime, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblActionType, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblByUser, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.lblDocument, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.atbActionDateTime, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.atbActionType, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.atbByUser, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.atbDocument, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.btnEditDocument, 3, 3);
			this.tableLayoutPanel2.Controls.Add(this.btnPrintDocument, 4, 3);
			this.tableLayoutPanel2.Controls.Add(this.lblDocumentType, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.btnOpenDocument, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.lblActionComments, 5, 0);
			this.tableLayoutPanel2.Controls.Add(this.txtActionComments, 5, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 7;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(660, 132);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// lblDateTime
			// 
			this.lblDateTime.AutoSize = true;
			this.lblDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDateTime.Location = new System.Drawing.Point(3, 0);
			this.lblDateTime.Name = "lblDateTime";
			this.lblDateTime.Size = new System.Drawing.Size(67, 26);
			this.lblDateTime.TabIndex = 0;
			this.lblDateTime.Text = "Date:";
			this.lblDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblActionType
			// 
			this.lblActionType.AutoSize = true;
			this.lblActionType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblActionType.Location = new System.Drawing.Point(3, 26);
			this.lblActionType.Name = "lblActionType";
			this.lblActionType.Size = new System.Drawing.Size(67, 26);
			this.lblActionType.TabIndex = 2;
			this.lblActionType.Text = "Action Type:";
			this.lblActionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblByUser
			// 
			this.lblByUser.AutoSize = true;
			this.lblByUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblByUser.Location = new System.Drawing.Point(3, 52);
			this.lblByUser.Name = "lblByUser";
			this.lblByUser.Size = new System.Drawing.Size(67, 26);
			this.lblByUser.TabIndex = 4;
			this.lblByUser.Text = "By User:";
			this.lblByUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDocument
			// 
			this.lblDocument.AutoSize = true;
			this.lblDocument.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDocument.Location = new System.Drawing.Point(3, 78);
			this.lblDocument.Name = "lblDocument";
			this.lblDocument.Size = new System.Drawing.Size(67, 31);
			this.lblDocument.TabIndex = 6;
			this.lblDocument.Text = "Document:";
			this.lblDocument.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// atbActionDateTime
			// 
			this.atbActionDateTime.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Calendar;
			this.atbActionDateTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.atbActionDateTime.Location = new System.Drawing.Point(76, 3);
			this.atbActionDateTime.Name = "atbActionDateTime";
			this.atbActionDateTime.Size = new System.Drawing.Size(130, 20);
			this.atbActionDateTime.TabIndex = 1;
			// 
			// atbActionType
			// 
			this.atbActionType.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbActionType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atbActionType.Location = new System.Drawing.Point(76, 29);
			this.atbActionType.MaxLength = 30;
			this.atbActionType.Name = "atbActionType";
			this.atbActionType.Size = new System.Drawing.Size(200, 20);
			this.atbActionType.TabIndex = 3;
			this.atbActionType.OnButtonClick += new System.EventHandler(this.atbActionType_OnButtonClick);
			// 
			// atbByUser
			// 
			this.atbByUser.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbByUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atbByUser.Location = new System.Drawing.Point(76, 55);
			this.atbByUser.MaxLength = 30;
			this.atbByUser.Name = "atbByUser";
			this.atbByUser.Size = new System.Drawing.Size(200, 20);
			this.atbByUser.TabIndex = 5;
			this.atbByUser.OnButtonClick += new System.EventHandler(this.atbByUser_OnButtonClick);
			// 
			// atbDocument
			// 
			this.atbDocument.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
			this.atbDocument.Dock = System.Windows.Forms.DockStyle.Fill;
			this.atbDocument.Location = new System.Drawing.Point(76, 81);
			this.atbDocument.MaxLength = 260;
			this.atbDocument.Name = "atbDocument";
			this.atbDocument.Size = new System.Drawing.Size(200, 20);
			this.atbDocument.TabIndex = 7;
			this.atbDocument.OnButtonClick += new System.EventHandler(this.atbDocument_OnButtonClick);
			// 
			// btnEditDocument
			// 
			this.btnEditDocument.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnEditDocument.Location = new System.Drawing.Point(313, 81);
			this.btnEditDocument.Name = "btnEditDocument";
			this.btnEditDocument.Size = new System.Drawing.Size(25, 25);
			this.btnEditDocument.TabIndex = 10;
			this.toolTip.SetToolTip(this.btnEditDocument, "Edit Document");
			this.btnEditDocument.UseVisualStyleBackColor = true;
			this.btnEditDocument.Click += new System.EventHandler(this.btnEditDocument_Click);
			// 
			// btnPrintDocument
			// 
			this.btnPrintDocument.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnPrintDocument.Location = new System.Drawing.Point(344, 81);
			this.btnPrintDocument.Name = "btnPrintDocument";
			this.btnPrintDocument.Size = new System.Drawing.Size(25, 25);
			this.btnPrintDocument.TabIndex = 11;
			this.toolTip.SetToolTip(this.btnPrintDocument, "Print Document");
			this.btnPrintDocument.UseVisualStyleBackColor = true;
			this.btnPrintDocument.Click += new System.EventHandler(this.btnPrintDocument_Click);
			// 
			// lblDocumentType
			// 
			this.lblDocumentType.AutoSize = true;
			this.lblDocumentType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDocumentType.Location = new System.Drawing.Point(76, 109);
			this.lblDocumentType.Name = "lblDocumentType";
			this.lblDocumentType.Size = new System.Drawing.Size(200, 13);
			this.lblDocumentType.TabIndex = 8;
			this.lblDocumentType.Text = "(doc type)";
			// 
			// btnOpenDocument
			// 
			this.btnOpenDocument.Location = new System.Drawing.Point(282, 81);
			this.btnOpenDocument.Name = "btnOpenDocument";
			this.btnOpenDocument.Size = new System.Drawing.Size(25, 25);
			this.btnOpenDocument.TabIndex = 9;
			this.toolTip.SetToolTip(this.btnOpenDocument, "Open Document");
			this.btnOpenDocument.UseVisualStyleBackColor = true;
			this.btnOpenDocument.Click += new System.EventHandler(this.btnOpenDocument_Click);
			// 
			// lblActionComments
			// 
			this.lblActionComments.AutoSize = true;
			this.lblActionComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblActionComments.Location = new System.Drawing.Point(375, 0);
			this.lblActionComments.Name = "lblActionComments";
			this.lblActionComments.Size = new System.Drawing.Size(270, 26);
			this.lblActionComments.TabIndex = 12;
			this.lblActionComments.Text = "Comments:";
			this.lblActionComments.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtActionComments
			// 
			this.txtActionComments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtActionComments.Location = new System.Drawing.Point(375, 29);
			this.txtActionComments.Multiline = true;
			this.txtActionComments.Name = "txtActionComments";
			this.tableLayoutPanel2.SetRowSpan(this.txtActionComments, 3);
			this.txtActionComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtActionComments.Size = new System.Drawing.Size(270, 77);
			this.txtActionComments.TabIndex = 13;
			// 
			// frmEventJournal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(674, 558);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStripMain);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(690, 596);
			this.Name = "frmEventJournal";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Event Journal";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEventJournal_FormClosing);
			this.Load += new System.EventHandler(this.frmEventJournal_Load);
			this.Shown += new System.EventHandler(this.frmEventJournal_Shown);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmEventJournal_HelpRequested);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEvents)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navEvents)).EndInit();
			this.navEvents.ResumeLayout(false);
			this.navEvents.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tabPage_EventDetail.ResumeLayout(false);
			this.tableLayoutPanel_EventDetail.ResumeLayout(false);
			this.tableLayoutPanel_EventDetail.PerformLayout();
			this.tabPage_ActionDetail.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridActions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navActions)).EndInit();
			this.navActions.ResumeLayout(false);
			this.navActions.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
