/*
 * Shows the label templates kept as .lbl files in an lbl folder beside the executable, in one of
 * two modes fixed at construction. In edit mode Load adds Add, Edit and Delete buttons, which
 * create, open or remove files and keep the list box in step with the folder. In picklist mode
 * only a Select button is added, and the caller reads SelectedLabel after the dialog closes with
 * OK. Every file path is built from _appPath, the list entry and ".lbl", so list entries are file
 * names without extension. Editing goes through OpenLabel, which runs the List & Label designer on
 * the file and afterwards deletes files of the same name with other extensions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZendeLia.SharedResources.Properties;
using combit.ListLabel20;

namespace ZendeLia
{
    /// <summary>
    /// Lists the barcode label templates for editing or for picking one to print.
    /// </summary>
    public class frmLabelsList : ZendeLiaForm
    {
        /// <summary>
        /// Folder that holds the templates; it is set once in the constructor and used by
        /// FetchLabels, Add, Delete and OpenLabel.
        /// </summary>
        private string _appPath;
        /// <summary>
        /// Fixed at construction; Load uses it to decide which buttons exist, and the double-click
        /// handler uses it to choose between selecting and editing.
        /// </summary>
        private bool _asPicklist;

        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripButton btnDelete;
        /// <summary>
        /// Created only in picklist mode, so it stays null otherwise; listBox_SelectedIndexChanged
        /// checks for that.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnSelect;
        private System.ComponentModel.IContainer components;
        private ZendeLiaToolStrip toolStrip;
        private MovablePanel movablePanel1;
        private ListBox listBox;

        /// <summary>
        /// Text of the selected entry, which is the template name without ".lbl", or null when
        /// nothing is selected.
        /// </summary>
        public string SelectedLabel
        {
            get
            {
                if (listBox.SelectedIndices.Count > 0)
                {
                    return listBox.SelectedItem.ToString();
                }
                else
                {
                    return null;
                }
            }
        }

        public frmLabelsList() : this(false)
        {

        }

        public frmLabelsList(bool asPicklist)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            base.DialogResult = DialogResult.None;
            // Centres on the screen when the form has neither parent nor owner, otherwise on the
            // parent.
            base.StartPosition = (Parent == null && Owner == null) ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;

            _asPicklist = asPicklist;
            // For example, an executable in C:\App gives C:\App\lbl.
            _appPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "lbl");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip = new ZendeLiaToolStrip();
            this.movablePanel1 = new ZendeLia.MovablePanel();
            this.listBox = new System.Windows.Forms.ListBox();
            this.movablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(459, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // movablePanel1
            // 
            this.movablePanel1.Active = true;
            this.movablePanel1.Controls.Add(this.listBox);
            this.movablePanel1.Displayed = true;
            this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.movablePanel1.Location = new System.Drawing.Point(0, 25);
            this.movablePanel1.Name = "movablePanel1";
            this.movablePanel1.Padding = new System.Windows.Forms.Padding(5);
            this.movablePanel1.Size = new System.Drawing.Size(459, 236);
            this.movablePanel1.TabIndex = 1;
            this.movablePanel1.Text = "movablePanel1";
            // 
            // listBox
            // 
            this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox.FormattingEnabled = true;
            this.listBox.Location = new System.Drawing.Point(5, 5);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(449, 226);
            this.listBox.TabIndex = 0;
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            this.listBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseDoubleClick);

            // 
            // frmLabelsList
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 261);
            this.Controls.Add(this.movablePanel1);
            this.Controls.Add(this.toolStrip);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(475, 300);
            this.Name = "frmLabelsList";
            this.Text = "Barcode Label Templates";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLabelsList_FormClosing);
            this.Load += new System.EventHandler(this.frmLabelsList_Load);
            this.Shown += new System.EventHandler(this.frmLabelsList_Shown);
            this.movablePanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void frmLabelsList_Load(object sender, EventArgs e)
        {
            Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("columns"));

            help.SetHelpKeyword(this, @"LabelsList.htm");

            // Picklist mode shows an instruction in the tool strip instead of the editing buttons.
            if (_asPicklist)
            {
                toolStrip.ZendeLia_IsStatus = true;
                toolStrip.ZendeLia_StatusText = "Select the label template for printing";
            }
            else
            {
                toolStrip.ZendeLia_IsStatus = false;
                toolStrip.ZendeLia_StatusText = null;

                btnAdd = new ToolStripButton();
                btnAdd.Name = "btnAdd";
                btnAdd.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                btnAdd.Image = ZendeLiaImaging.GetOffice2013Image16("add");
                btnAdd.Alignment = ToolStripItemAlignment.Left;
                btnAdd.Text = "Add";
                btnAdd.Click += new EventHandler(btnAdd_Click);
                toolStrip.Items.Add(btnAdd);

                btnEdit = new ToolStripButton();
                btnEdit.Name = "btnEdit";
                btnEdit.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                btnEdit.Image = ZendeLiaImaging.GetDevAVImage16("edit");
                btnEdit.ImageAlign = ContentAlignment.MiddleCenter;
                btnEdit.Alignment = ToolStripItemAlignment.Left;
                btnEdit.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
                btnEdit.Text = "Edit";
                btnEdit.Click += new EventHandler(btnEdit_Click);
                toolStrip.Items.Add(btnEdit);

                btnDelete = new ToolStripButton();
                btnDelete.Name = "btnDelete";
                btnDelete.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                btnDelete.Image = ZendeLiaImaging.GetOffice2013Image16("delete");
                btnDelete.ImageAlign = ContentAlignment.MiddleCenter;
                btnDelete.Alignment = ToolStripItemAlignment.Left;
                btnDelete.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
                btnDelete.Text = "Delete";
                btnDelete.Click += new EventHandler(btnDelete_Click);
                toolStrip.Items.Add(btnDelete);
            }

            // The buttons are made before LoadListBox, so the selection set there reaches
            // btnSelect through listBox_SelectedIndexChanged.
            if (_asPicklist)
            {
                btnSelect = new ToolStripButton();
                btnSelect.Name = "btnSelect";
                btnSelect.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                btnSelect.Image = ZendeLiaImaging.GetOffice2013Image16("checkbox");
                btnSelect.Alignment = ToolStripItemAlignment.Right;
                btnSelect.Text = "Select";
                btnSelect.Click += new EventHandler(btnSelect_Click);
                toolStrip.Items.Add(btnSelect);
            }

            LoadListBox();
        }

        /// <summary>
        /// The layout is loaded once the form is shown and saved when it closes, both under the
        /// form's Name.
        /// </summary>
        private void frmLabelsList_Shown(object sender, EventArgs e)
        {
            LoadLayout(Name);
        }

        private void frmLabelsList_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveLayout(Name);
        }

        private void LoadListBox()
        {
            foreach (FileInfo fi in FetchLabels())
            {
                // Keeps the file name up to its last dot, so "Pallet.lbl" is listed as "Pallet"
                // and "Box.v2.lbl" as "Box.v2".
                listBox.Items.Add(fi.Name.Remove(fi.Name.LastIndexOf('.')));
            }

            // Selects the first template so Edit, Delete and Select have a target without a click.
            if (listBox.Items.Count > 0)
            {
                listBox.SelectedIndex = 0;
            }
        }

        private FileInfo[] FetchLabels()
        {
            // Starts with an empty array so callers get no null when the folder does not exist.
            FileInfo[] files = new List<FileInfo>().ToArray();

            DirectoryInfo dir = new DirectoryInfo(_appPath);
            if (dir.Exists)
            {
                files = dir.GetFilesByExactExtension("lbl", SearchOption.TopDirectoryOnly);
            }

            return files;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Shrinks the allowed name length by the folder path and extension; a 10-character
            // folder path gives 255 - 14 = 241.
            int maxLength = 255 - (_appPath + ".lbl").Length;

            using (frmRequestName frmName = new frmRequestName(this, maxLength))
            {
                frmName.StatusText = "Enter a name for the new label";
                frmName.ProhibitedChars = GlobalVars.invalidFilenameChars;

                if (FormEx.ShowDialog(frmName, this) == DialogResult.OK)
                {
                    // Refuses a name whose file already exists, checked against the folder on disk
                    // rather than against the list box.
                    if (FetchLabels().Count((i) => i.Name == frmName.EnteredName + ".lbl") > 0)
                    {
                        ZendeLiaMessageBox.Show("A label with the name '" + frmName.EnteredName + "' already exists.", "Label Exists", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The entry is added to the list before the designer opens the new file name.
                    listBox.Items.Add(frmName.EnteredName);
                    OpenLabel(frmName.EnteredName, true);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex != -1)
            {
                // After a delete the selection moves to the entry above; deleting the first entry
                // keeps index 0, which then points at the entry that followed it.
                int nextIndex = listBox.SelectedIndex > 0 ? listBox.SelectedIndex - 1 : 0;

                string fileName = Path.Combine(_appPath, listBox.SelectedItem + ".lbl");
                File.Delete(fileName);
                // The list entry is removed only when the file is really gone, so the list keeps
                // matching the folder.
                if (!File.Exists(fileName))
                {
                    listBox.Items.RemoveAt(listBox.SelectedIndex);
                }

                // Skips the reselect when the list has no entry at nextIndex, for example after
                // the last entry was deleted.
                if (nextIndex < listBox.Items.Count)
                {
                    listBox.SelectedIndex = nextIndex;
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex != -1)
            {
                OpenLabel(listBox.SelectedItem.ToString(), false);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Setting OK before Close lets the caller tell a pick from a cancelled dialog and then
            // read SelectedLabel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OpenLabel(string LabelName, bool NewLabel)
        {
            string fileName = Path.Combine(_appPath, LabelName + ".lbl");
            using (ZendeLiaListLabel LL = new ZendeLiaListLabel())
            {
                try
                {
                    // A new label opens with moves between sections, parent/child moves, layout
                    // changes and the action menu prohibited; existing labels open without these
                    // limits.
                    if (NewLabel)
                    {
                        LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.MovingToAnotherSection);
                        LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.MovingToParentChild);
                        LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.Layout);
                        LL.DesignerWorkspace.ProhibitedActions.Add(LlDesignerAction.ActionMenu);
                    }
                    LL.Core.LlSetOptionString(LlOptionString.LlxPathList, "cmll20bm.llx");
                    // Five text variables are offered in the designer, each with its own name as
                    // its sample content.
                    LL.Variables.Add("Name_Plain", "Name_Plain", LlFieldType.Text);
                    LL.Variables.Add("Name_Auto", "Name_Auto", LlFieldType.Text);
                    LL.Variables.Add("Description1", "Description1", LlFieldType.Text);
                    LL.Variables.Add("Description2", "Description2", LlFieldType.Text);
                    LL.Variables.Add("Description3", "Description3", LlFieldType.Text);
                    // Opens the designer with this form as the parent window, on the template path
                    // built above.
                    LL.Core.LlDefineLayout(this.Handle, "Design label", LlProject.Label, fileName);
                }
                catch (Exception ex)
                {
                    // Cancelling the designer, a license violation or a missing entry point ends
                    // quietly; any other error is reported with the path written with forward
                    // slashes.
                    if (!(ex is LL_User_Aborted_Exception || ex is LL_LicenseViolation_Exception || ex is EntryPointNotFoundException))
                    {
                        ErrorHandler.Show(string.Format(ZendeLia.SharedResources.Properties.Resources.err_Print, fileName.Replace('\\', '/')), ex);
                    }
                }
                finally
                {
                    // Runs whether the designer succeeded or failed, removing files beside the
                    // template that share its name but have other extensions.
                    File.Delete(Path.ChangeExtension(fileName, ".~lbl"));
                    File.Delete(Path.ChangeExtension(fileName, ".lbp"));
                    File.Delete(Path.ChangeExtension(fileName, ".lbv"));
                    File.Delete(Path.ChangeExtension(fileName, ".ll"));
                }
            }
        }

        private void listBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Acts only on a selected entry: it picks the entry in picklist mode and opens it for
            // editing otherwise.
            if (listBox.SelectedItems.Count > 0)
            {
                if (_asPicklist)
                {
                    this.btnSelect_Click(null, EventArgs.Empty);
                }
                else
                {
                    this.btnEdit_Click(null, EventArgs.Empty);
                }
            }
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Select is enabled only while an entry is selected.
            if (btnSelect != null)
            {
                btnSelect.Enabled = listBox.SelectedItems.Count > 0;
            }
        }
    }
}
