/*
 * Shows a per-user options window whose settings live under the current-user registry branch
 * "Software\ZendeLiaSoftware\Operator10{suffix}", where the suffix comes from
 * ZendeLiaLicense.AppSplit(""), in the subkeys Options, EventJournal and MRU_. Load copies stored
 * values into three check boxes and four custom-tool boxes. Each check box click writes its value
 * at once and flips itself back if the write fails. Each tool box is resolved to a full file path
 * when it validates, then stored and redisplayed as "name,path". The static helpers read and write
 * the same MRU_ subkey for callers outside the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using ZendeLia.SharedResources.Properties;


namespace ZendeLia
{
  /// <summary>
  /// Summary description for frmOptions.
  /// </summary>
  public class frmOptions : ZendeLiaForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ZendeLiaToolStrip statusBar_Main;
    private MovablePanel movablePanel1;
    private MovableTableLayout movableTableLayout1;
    private System.Windows.Forms.Label lblOptions;
    private System.Windows.Forms.Label lblCustomTools;
    /// <summary>
    /// The four tool boxes map one-to-one to the registry values Tools1 to Tools4 under MRU_, and
    /// each box has its own Validated and button handler.
    /// </summary>
    private ZendeLiaTextBox atbCustomTool1;
    private ZendeLiaTextBox atbCustomTool2;
    private ZendeLiaTextBox atbCustomTool3;
    private ZendeLiaTextBox atbCustomTool4;
    private System.Windows.Forms.CheckBox chkbxCheckForUpdates;
    /// <summary>
    /// Shown only for the pre-treatment facility type; Load hides it and its label otherwise.
    /// </summary>
    private System.Windows.Forms.CheckBox chkbxPrintRTFByExtension;
    private System.Windows.Forms.Label lblEventJournal;
    private System.Windows.Forms.Label lblExceptionReporting;
    private System.Windows.Forms.CheckBox chkbxExceptionReporting;

    public frmOptions()
    {
      // Required for Windows Form Designer support
      InitializeComponent();

      StartPosition = (ParentForm == null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen);
    }

    private void frmOptions_Load(object sender, System.EventArgs e)
    {
      Icon = ZendeLiaImaging.IconFromImage(ZendeLiaImaging.GetOffice2013Image16("properties"));

      help.SetHelpKeyword(this, "Operator10_Options.htm");

      // Replaces the designer's status text, because there is no OK button and every handler below
      // writes to the registry as soon as a value changes.
      this.statusBar_Main.ZendeLia_StatusText = "Changes are saved immediately";
      string sRegKey = "";

      #region Options - get values from registry
      try
      {
        // All reads and writes in this class build the key from the same AppSplit("") suffix, so
        // they must keep agreeing on the path.
        sRegKey = string.Format("Software\\ZendeLiaSoftware\\Operator10{0}\\Options",                  ZendeLiaLicense.AppSplit(""));
        // OpenSubKey opens read-only and gives null when the key is absent, so on a first run both
        // boxes keep their designer default, unchecked.
        using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.OpenSubKey(sRegKey))
        {
          if (keyCurrentUserSettings != null)
          {
            // Only the string "1" counts as checked. A missing CheckForUpdates reads as "" and
            // unchecks the box, while a missing ExceptionReporting defaults to "1" and checks it,
            // provided the Options key exists at all.
            Object objValue = keyCurrentUserSettings.GetValue("CheckForUpdates", "");
            chkbxCheckForUpdates.Checked = objValue.ToString().Equals("1");
            objValue = keyCurrentUserSettings.GetValue("ExceptionReporting", "1");
            chkbxExceptionReporting.Checked = objValue.ToString().Equals("1");
          }
        }
      }
      catch (Exception ex) { ErrorHandler.Show(Resources.err_Registry, ex); }
      #endregion

      #region Custom Tools - get values from registry
      // A separate try block, so a failure reading Options does not stop the tool boxes from
      // loading.
      try
      {
        sRegKey = string.Format("Software\\ZendeLiaSoftware\\Operator10{0}\\MRU_",
                                  ZendeLiaLicense.AppSplit(""));
        using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.OpenSubKey(sRegKey))
        {
          if (keyCurrentUserSettings != null)
          {
            for (int iTool = 1; iTool <= 4; iTool++)
            {
              // A value that is not a string, such as a DWORD, becomes null through "as string"
              // and is skipped, which leaves that box empty.
              object objTool = keyCurrentUserSettings.GetValue(string.Format("Tools{0}", iTool), "");
              if (!string.IsNullOrEmpty(objTool as string))
              {
                switch (iTool)
                {
                  // The box receives the stored "name,path" text unchanged, and the Validated
                  // handler later reads the path back out of it.
                  case 1: atbCustomTool1.Text = objTool as string; break;
                  case 2: atbCustomTool2.Text = objTool as string; break;
                  case 3: atbCustomTool3.Text = objTool as string; break;
                  case 4: atbCustomTool4.Text = objTool as string; break;
                  default: break;
                }
              }
            }
          }
        }
      }
      catch (Exception ex) { ErrorHandler.Show(Resources.err_Registry, ex); }
      #endregion

      #region Printing Options (F) - get values from registry
      // When the facility type does not match, the EventJournal key is never read, and the label
      // and check box are hidden instead.
      if (ZendeLiaLicense.AppSplit(false) == dataFacility.FacilityType.PreTreatment)
      {
        try
        {
          sRegKey = string.Format("Software\\ZendeLiaSoftware\\Operator10{0}\\EventJournal",
                                    ZendeLiaLicense.AppSplit(""));
          using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.OpenSubKey(sRegKey))
          {
            if (keyCurrentUserSettings != null)
            {
              Object objValue = keyCurrentUserSettings.GetValue("ExternalEditor", "");
              chkbxPrintRTFByExtension.Checked = objValue.ToString().Equals("1");
            }
          }
        }
        catch (Exception ex) { ErrorHandler.Show(Resources.err_Registry, ex); }
      }
      else
      {
        lblEventJournal.Visible = false;
        chkbxPrintRTFByExtension.Visible = false;
      }
      #endregion

      // Restores the saved layout under the form's Name. The closing handler saves it under the
      // same key.
      this.LoadLayout(this.Name);
    }

    private void frmOptions_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Moving focus to another control lets a tool box that still holds focus raise Validated, so
      // a typed path is stored before the layout is saved.
      this.chkbxCheckForUpdates.Focus();
      this.SaveLayout(this.Name);
    }

    /// <summary>
    /// Click runs after the box has toggled, so Checked already holds the new state written below.
    /// </summary>
    private void chkbxCheckForUpdates_Click(object sender, System.EventArgs e)
    {
      try
      {
        string sRegKey = string.Format("Software\\ZendeLiaSoftware\\Operator10{0}\\Options", ZendeLiaLicense.AppSplit(""));
        // CreateSubKey opens the key for writing and creates it if it is missing.
        using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.CreateSubKey(sRegKey))
        {
          if (keyCurrentUserSettings != null)
          {
            keyCurrentUserSettings.SetValue("CheckForUpdates", (((CheckBox)sender).Checked ? "1" : "0"));
          }
          else
          {
            // On a null key or an exception, Checked is flipped back so the box again matches what
            // is in the registry.
            ZendeLiaMessageBox.Show(this,
                                  "Operator10 was unable to set the value to the registry.",
                                  "Registry Inaccessible", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ((CheckBox)sender).Checked = !((CheckBox)sender).Checked;
          }
        }
      }
      catch (Exception ex) { ErrorHandler.Show(Resources.err_Registry, ex); ((CheckBox)sender).Checked = !((CheckBox)sender).Checked; }
    }

    private void chkbxPrintRTFByExtension_Click(object sender, EventArgs e)
    {
      try
      {
        string sRegKey = string.Format("Software\\ZendeLiaSoftware\\Operator10{0}\\EventJournal", ZendeLiaLicense.AppSplit(""));
        using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.CreateSubKey(sRegKey))
        {
          if (keyCurrentUserSettings != null)
          {
            keyCurrentUserSettings.SetValue("ExternalEditor", ((CheckBox)sender).Checked ? "1" : "0");
            // Unlike the other two options, this one also updates the in-memory userVars flag, so
            // running code sees the change without reading the registry again.
            userVars.printRTFByAssociation = ((CheckBox)sender).Checked;
          }
          else
          {
            ZendeLiaMessageBox.Show(this,
                                  "Operator10 was unable to set the value to the registry.",
                                  "Registry Inaccessible", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ((CheckBox)sender).Checked = !((CheckBox)sender).Checked;
          }
        }
      }
      catch (Exception ex) { ErrorHandler.Show(Resources.err_Registry, ex); ((CheckBox)sender).Checked = !((CheckBox)sender).Checked; }
    }

    private void chkbxExceptionReporting_Click(object sender, System.EventArgs e)
    {
      try
      {
        string sRegKey = string.Format("Software\\ZendeLiaSoftware\\Operator10{0}\\Options", ZendeLiaLicense.AppSplit(""));
        using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.CreateSubKey(sRegKey))
        {
          if (keyCurrentUserSettings != null)
          {
            keyCurrentUserSettings.SetValue("ExceptionReporting", (((CheckBox)sender).Checked ? "1" : "0"));
          }
          else
          {
            ZendeLiaMessageBox.Show(this,
                                  "Operator10 was unable to set the value to the registry.",
                                  "Registry Inaccessible", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ((CheckBox)sender).Checked = !((CheckBox)sender).Checked;
          }
        }
      }
      catch (Exception ex) { ErrorHandler.Show(Resources.err_Registry, ex); ((CheckBox)sender).Checked = !((CheckBox)sender).Checked; }
    }

    /// <summary>
    /// Clearing the box deletes Tools1. A rooted path must exist. A bare file name with an
    /// extension is looked up beside the executable. Anything else shows a message and saves
    /// nothing, so the old registry value stays. For example, "C:\T\a.exe" is saved and shown as
    /// "a.exe,C:\T\a.exe", and validating that text again takes the part after the comma.
    /// </summary>
    private void atbCustomTool1_Validated(object sender, System.EventArgs e)
    {
      if (string.IsNullOrEmpty(atbCustomTool1.Text))
      {
        SaveTool(1, null);
      }
      else
      {
        string sTool = atbCustomTool1.Text;
        // A box loaded or rewritten in the stored "name,path" form is checked by its path.
        if (!Path.IsPathRooted(sTool) && Path.IsPathRooted(sTool.Substring(sTool.IndexOf(',') + 1))) sTool = sTool.Substring(sTool.IndexOf(',') + 1);

        if (Path.IsPathRooted(sTool))
        {
          if (File.Exists(sTool))
          {
            SaveTool(1, sTool);
            atbCustomTool1.Text = string.Format("{0},{1}", Path.GetFileName(sTool), sTool);
          }
          else
          { ZendeLiaMessageBox.Show(this, "Invalid path/file given for Custom Tool #1 (file cannot be found).", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        else if (Path.HasExtension(sTool))
        {
          string sPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), sTool);
          if (File.Exists(sPath))
          {
            SaveTool(1, sPath);
            // Here the typed text itself becomes the name part. For example, "tool.exe" becomes
            // "tool.exe,<exe folder>\tool.exe", so the next validation finds a rooted path after
            // the comma.
            atbCustomTool1.Text = string.Format("{0},{1}", sTool, sPath);
          }
          else
          { ZendeLiaMessageBox.Show(this, "Invalid path/file given for Custom Tool #1", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        else
        { ZendeLiaMessageBox.Show(this, "Custom Tool #1 appears to be neither a valid path nor file.", "Invalid Path/File", MessageBoxButtons.OK, MessageBoxIcon.Information); }
      }
    }

    /// <summary>
    /// The browse helper has already stored the chosen file. The box shows the bare path until its
    /// next validation rewrites it as name,path.
    /// </summary>
    private void atbCustomTool1_OnButtonClick(object sender, System.EventArgs e)
    {
      // A cancelled dialog returns null, which leaves the box as it was.
      atbCustomTool1.Text = BrowseForCustomTool(1) ?? atbCustomTool1.Text;
    }

    /// <summary>
    /// Same steps as Tool 1, applied to the second box and the Tools2 value.
    /// </summary>
    private void atbCustomTool2_Validated(object sender, System.EventArgs e)
    {
      if (string.IsNullOrEmpty(atbCustomTool2.Text))
      {
        SaveTool(2, null);
      }
      else
      {
        string sTool = atbCustomTool2.Text;
        if (!Path.IsPathRooted(sTool) && Path.IsPathRooted(sTool.Substring(sTool.IndexOf(',') + 1))) sTool = sTool.Substring(sTool.IndexOf(',') + 1);

        if (Path.IsPathRooted(sTool))
        {
          if (File.Exists(sTool))
          {
            SaveTool(2, sTool);
            atbCustomTool2.Text = string.Format("{0},{1}", Path.GetFileName(sTool), sTool);
          }
          else
          { ZendeLiaMessageBox.Show(this, "Invalid path/file given for Custom Tool #2 (file cannot be found).", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        else if (Path.HasExtension(sTool))
        {
          string sPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), sTool);
          if (File.Exists(sPath))
          {
            SaveTool(2, sPath);
            atbCustomTool2.Text = string.Format("{0},{1}", sTool, sPath);
          }
          else
          { ZendeLiaMessageBox.Show(this, "Invalid path/file given for Custom Tool #2", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        else
        { ZendeLiaMessageBox.Show(this, "Custom Tool #2 appears to be neither a valid path nor file.", "Invalid Path/File", MessageBoxButtons.OK, MessageBoxIcon.Information); }
      }
    }

    private void atbCustomTool2_OnButtonClick(object sender, System.EventArgs e)
    {
      // A null result keeps the current text, exactly as for Tool 1.
      atbCustomTool2.Text = BrowseForCustomTool(2) ?? atbCustomTool2.Text;
    }

    /// <summary>
    /// Same steps as Tool 1, applied to the third box and the Tools3 value.
    /// </summary>
    private void atbCustomTool3_Validated(object sender, System.EventArgs e)
    {
      if (string.IsNullOrEmpty(atbCustomTool3.Text))
      {
        SaveTool(3, null);
      }
      else
      {
        string sTool = atbCustomTool3.Text;
        if (!Path.IsPathRooted(sTool) && Path.IsPathRooted(sTool.Substring(sTool.IndexOf(',') + 1))) sTool = sTool.Substring(sTool.IndexOf(',') + 1);

        if (Path.IsPathRooted(sTool))
        {
          if (File.Exists(sTool))
          {
            SaveTool(3, sTool);
            atbCustomTool3.Text = string.Format("{0},{1}", Path.GetFileName(sTool), sTool);
          }
          else
          { ZendeLiaMessageBox.Show(this, "Invalid path/file given for Custom Tool #3 (file cannot be found).", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        else if (Path.HasExtension(sTool))
        {
          string sPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), sTool);
          if (File.Exists(sPath))
          {
            SaveTool(3, sPath);
            atbCustomTool3.Text = string.Format("{0},{1}", sTool, sPath);
          }
          else
          { ZendeLiaMessageBox.Show(this, "Invalid path/file given for Custom Tool #3", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        else
        { ZendeLiaMessageBox.Show(this, "Custom Tool #3 appears to be neither a valid path nor file.", "Invalid Path/File", MessageBoxButtons.OK, MessageBoxIcon.Information); }
      }
    }

    private void atbCustomTool3_OnButtonClick(object sender, System.EventArgs e)
    {
      atbCustomTool3.Text = BrowseForCustomTool(3) ?? atbCustomTool3.Text;
    }

    /// <summary>
    /// Same steps as Tool 1, applied to the fourth box and the Tools4 value.
    /// </summary>
    private void atbCustomTool4_Validated(object sender, System.EventArgs e)
    {
      if (string.IsNullOrEmpty(atbCustomTool4.Text))
      {
        SaveTool(4, null);
      }
      else
      {
        string sTool = atbCustomTool4.Text;
        if (!Path.IsPathRooted(sTool) && Path.IsPathRooted(sTool.Substring(sTool.IndexOf(',') + 1))) sTool = sTool.Substring(sTool.IndexOf(',') + 1);

        if (Path.IsPathRooted(sTool))
        {
          if (File.Exists(sTool))
          {
            SaveTool(4, sTool);
            atbCustomTool4.Text = string.Format("{0},{1}", Path.GetFileName(sTool), sTool);
          }
          else
          { ZendeLiaMessageBox.Show(this, "Invalid path/file given for Custom Tool #4 (file cannot be found).", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        else if (Path.HasExtension(sTool))
        {
          string sPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), sTool);
          if (File.Exists(sPath))
          {
            SaveTool(4, sPath);
            atbCustomTool4.Text = string.Format("{0},{1}", sTool, sPath);
          }
          else
          { ZendeLiaMessageBox.Show(this, "Invalid path/file given for Custom Tool #4", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        else
        { ZendeLiaMessageBox.Show(this, "Custom Tool #4 appears to be neither a valid path nor file.", "Invalid Path/File", MessageBoxButtons.OK, MessageBoxIcon.Information); }
      }
    }

    private void atbCustomTool4_OnButtonClick(object sender, System.EventArgs e)
    {
      atbCustomTool4.Text = BrowseForCustomTool(4) ?? atbCustomTool4.Text;
    }


    /// <summary>
    /// Returns the chosen full path, or null when the dialog is cancelled or the file does not
    /// exist. A positive iTool also stores the file as "name,path" in Tools{iTool}.
    /// </summary>
    private string BrowseForCustomTool(int iTool)
    {
      using (new ZendeLia.CenterWinDialog(this))
      {
        using (OpenFileDialog dlg = new OpenFileDialog())
        {
          dlg.CheckFileExists = true;
          dlg.CheckPathExists = true;
          dlg.Filter = "All Files (*.*)|*.*";
          dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
          dlg.Multiselect = false;
          dlg.Title = "Select a file to be saved as a Custom Tool";

          // The extra File.Exists check repeats CheckFileExists, so only an existing file reaches
          // the registry write.
          if (dlg.ShowDialog(this) == DialogResult.OK
              && !string.IsNullOrEmpty(dlg.FileName)
              && File.Exists(dlg.FileName))
          {
            // With zero or a negative slot number, the path is returned without touching the
            // registry.
            if (iTool > 0)
            {
              string sRegKey = "Software\\ZendeLiaSoftware\\Operator10{0}\\MRU_";
              using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.CreateSubKey(string.Format(sRegKey, ZendeLiaLicense.AppSplit(""))))
              {
                if (keyCurrentUserSettings != null)
                {
                  // "{0:D}" formats the slot number as plain digits, giving "Tools1" to "Tools4",
                  // the same names that Load and GetCustomTools build with "{0}".
                  keyCurrentUserSettings.SetValue(string.Format("Tools{0:D}", iTool),
                                                  string.Format("{0},{1}", Path.GetFileName(dlg.FileName), dlg.FileName));
                }
              }
            }
            return dlg.FileName;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// A null path deletes the slot value. Any other path is written as a REG_SZ in "file name,full
    /// path" form. Exceptions are not caught here, so they reach the Validated handler that called
    /// it.
    /// </summary>
    private void SaveTool(int iTool, string PathToFile)
    {
      string sRegKey = "Software\\ZendeLiaSoftware\\Operator10{0}\\MRU_";
      using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.CreateSubKey(string.Format(sRegKey, ZendeLiaLicense.AppSplit(""))))
      {
        if (keyCurrentUserSettings != null)
        {
          if (PathToFile == null)
          {
            // Passing false means clearing a slot that is already empty does not throw.
            keyCurrentUserSettings.DeleteValue(string.Format("Tools{0:D}", iTool), false);
          }
          else
          {
            keyCurrentUserSettings.SetValue(string.Format("Tools{0:D}", iTool),
                                            string.Format("{0},{1}", Path.GetFileName(PathToFile), PathToFile),
                                            RegistryValueKind.String);
          }
        }
      }
    }

    /// <summary>
    /// Save the name of the most recently logged into license
    /// </summary>
    public static void SaveRecentLicense()
    {
      // The whole method does nothing unless the Options value "Licenses" is the string "1". A
      // missing key, a missing value, or a non-string value all stop it early.
      string sRegKey = "Software\\ZendeLiaSoftware\\Operator10{0}\\Options";
      using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.OpenSubKey(string.Format(sRegKey, ZendeLiaLicense.AppSplit(""))))
      {
        if (keyCurrentUserSettings != null)
        {
          object objValue = keyCurrentUserSettings.GetValue("Licenses", string.Empty, RegistryValueOptions.None) as string;
          if (objValue != null && objValue as string == "1")
          {
            // License names go into the MRU_ slots License1 to License4, beside the tool values.
            sRegKey = "Software\\ZendeLiaSoftware\\Operator10{0}\\MRU_";
            using (RegistryKey keyMRUSettings = Registry.CurrentUser.CreateSubKey(string.Format(sRegKey, ZendeLiaLicense.AppSplit(""))))
            {
              // is the license already listed?
              if (keyMRUSettings != null)
              {
                // The loop bound "< 5" covers slots 1 to 4. A match in any slot ends the method,
                // so a name is never listed twice.
                for (int iCount = 1; iCount < 5; iCount++)
                {
                  object objLic = keyMRUSettings.GetValue(string.Format("License{0:D}", iCount), "", RegistryValueOptions.None);
                  if (objLic != null
                      && objLic is string
                      && (objLic as string) == userVars.dbLicenseName.Substring(3))
                  {
                    return;
                  }
                }

                // not on the list - find the next null
                for (int iCount = 1; iCount < 5; iCount++)
                {
                  if (string.IsNullOrEmpty(keyMRUSettings.GetValue(string.Format("License{0:D}", iCount), "", RegistryValueOptions.None) as string))
                  {
                    keyMRUSettings.SetValue(string.Format("License{0:D}", iCount), userVars.dbLicenseName.Substring(3));
                    return;
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns the stored "name,path" strings in slot order and skips empty or non-string slots, so
    /// the list holds zero to four items. Positions do not track slot numbers: if only Tools3 is
    /// set, it comes back at index 0. A missing key gives an empty list, not null.
    /// </summary>
    static public List<string> GetCustomTools()
    {
      List<string> iToolList = new List<string>();

      string sRegKey = "Software\\ZendeLiaSoftware\\Operator10{0}\\MRU_";
      using (RegistryKey keyCurrentUserSettings = Registry.CurrentUser.OpenSubKey(string.Format(sRegKey, ZendeLiaLicense.AppSplit(""))))
      {
        if (keyCurrentUserSettings != null)
        {
          for (int iTool = 1; iTool <= 4; iTool++)
          {
            object objTool = keyCurrentUserSettings.GetValue(string.Format("Tools{0}", iTool), null);
            if (!string.IsNullOrEmpty(objTool as string))
            {
              iToolList.Add(objTool as string);
            }
          }
        }
      }
      return iToolList;
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The designer's component container is released only on an explicit Dispose, not during
      // finalization.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.statusBar_Main = new ZendeLia.ZendeLiaToolStrip();
      this.movablePanel1 = new ZendeLia.MovablePanel();
      this.movableTableLayout1 = new ZendeLia.MovableTableLayout();
      this.lblOptions = new System.Windows.Forms.Label();
      this.lblCustomTools = new System.Windows.Forms.Label();
      this.atbCustomTool1 = new ZendeLia.ZendeLiaTextBox();
      this.atbCustomTool2 = new ZendeLia.ZendeLiaTextBox();
      this.atbCustomTool3 = new ZendeLia.ZendeLiaTextBox();
      this.atbCustomTool4 = new ZendeLia.ZendeLiaTextBox();
      this.chkbxCheckForUpdates = new System.Windows.Forms.CheckBox();
      this.chkbxPrintRTFByExtension = new System.Windows.Forms.CheckBox();
      this.lblEventJournal = new System.Windows.Forms.Label();
      this.lblExceptionReporting = new System.Windows.Forms.Label();
      this.chkbxExceptionReporting = new System.Windows.Forms.CheckBox();
      this.movablePanel1.SuspendLayout();
      this.movableTableLayout1.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusBar_Main
      // 
      this.statusBar_Main.ZendeLia_IsStatus = true;
      this.statusBar_Main.ZendeLia_StatusText = "Application Options";
      this.statusBar_Main.BackColor = System.Drawing.SystemColors.Info;
      this.statusBar_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.statusBar_Main.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
      this.statusBar_Main.Location = new System.Drawing.Point(0, 0);
      this.statusBar_Main.Name = "statusBar_Main";
      this.statusBar_Main.Padding = new System.Windows.Forms.Padding(7);
      this.statusBar_Main.Size = new System.Drawing.Size(334, 30);
      this.statusBar_Main.Stretch = true;
      this.statusBar_Main.TabIndex = 0;
      // 
      // movablePanel1
      // 
      this.movablePanel1.Active = true;
      this.movablePanel1.Controls.Add(this.movableTableLayout1);
      this.movablePanel1.Displayed = true;
      this.movablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movablePanel1.Location = new System.Drawing.Point(0, 30);
      this.movablePanel1.Name = "movablePanel1";
      this.movablePanel1.Size = new System.Drawing.Size(334, 302);
      this.movablePanel1.TabIndex = 1;
      this.movablePanel1.Text = "movablePanel1";
      // 
      // movableTableLayout1
      // 
      this.movableTableLayout1.AutoScroll = true;
      this.movableTableLayout1.ColumnCount = 8;
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.movableTableLayout1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.movableTableLayout1.Controls.Add(this.lblOptions, 1, 1);
      this.movableTableLayout1.Controls.Add(this.lblCustomTools, 1, 10);
      this.movableTableLayout1.Controls.Add(this.atbCustomTool1, 2, 11);
      this.movableTableLayout1.Controls.Add(this.atbCustomTool2, 2, 12);
      this.movableTableLayout1.Controls.Add(this.atbCustomTool3, 2, 13);
      this.movableTableLayout1.Controls.Add(this.atbCustomTool4, 2, 14);
      this.movableTableLayout1.Controls.Add(this.chkbxCheckForUpdates, 2, 2);
      this.movableTableLayout1.Controls.Add(this.chkbxPrintRTFByExtension, 2, 5);
      this.movableTableLayout1.Controls.Add(this.lblEventJournal, 1, 4);
      this.movableTableLayout1.Controls.Add(this.lblExceptionReporting, 1, 7);
      this.movableTableLayout1.Controls.Add(this.chkbxExceptionReporting, 2, 8);
      this.movableTableLayout1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.movableTableLayout1.Location = new System.Drawing.Point(0, 0);
      this.movableTableLayout1.Name = "movableTableLayout1";
      this.movableTableLayout1.RowCount = 17;
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.movableTableLayout1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
      this.movableTableLayout1.Size = new System.Drawing.Size(334, 302);
      this.movableTableLayout1.TabIndex = 0;
      // 
      // lblOptions
      // 
      this.lblOptions.AutoSize = true;
      this.movableTableLayout1.SetColumnSpan(this.lblOptions, 6);
      this.lblOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblOptions.Location = new System.Drawing.Point(13, 10);
      this.lblOptions.Name = "lblOptions";
      this.lblOptions.Size = new System.Drawing.Size(308, 13);
      this.lblOptions.TabIndex = 0;
      this.lblOptions.Text = "General Options:";
      // 
      // lblCustomTools
      // 
      this.lblCustomTools.AutoSize = true;
      this.movableTableLayout1.SetColumnSpan(this.lblCustomTools, 6);
      this.lblCustomTools.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblCustomTools.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCustomTools.Location = new System.Drawing.Point(13, 148);
      this.lblCustomTools.Name = "lblCustomTools";
      this.lblCustomTools.Size = new System.Drawing.Size(308, 13);
      this.lblCustomTools.TabIndex = 8;
      this.lblCustomTools.Text = "Custom Tools:";
      // 
      // atbCustomTool1
      // 
      this.atbCustomTool1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.movableTableLayout1.SetColumnSpan(this.atbCustomTool1, 5);
      this.atbCustomTool1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.atbCustomTool1.Location = new System.Drawing.Point(33, 164);
      this.atbCustomTool1.Name = "atbCustomTool1";
      this.atbCustomTool1.Size = new System.Drawing.Size(288, 21);
      this.atbCustomTool1.TabIndex = 9;
      this.atbCustomTool1.OnButtonClick += new System.EventHandler(this.atbCustomTool1_OnButtonClick);
      this.atbCustomTool1.Validated += new System.EventHandler(this.atbCustomTool1_Validated);
      // 
      // atbCustomTool2
      // 
      this.atbCustomTool2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.movableTableLayout1.SetColumnSpan(this.atbCustomTool2, 5);
      this.atbCustomTool2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.atbCustomTool2.Location = new System.Drawing.Point(33, 191);
      this.atbCustomTool2.Name = "atbCustomTool2";
      this.atbCustomTool2.Size = new System.Drawing.Size(288, 21);
      this.atbCustomTool2.TabIndex = 10;
      this.atbCustomTool2.OnButtonClick += new System.EventHandler(this.atbCustomTool2_OnButtonClick);
      this.atbCustomTool2.Validated += new System.EventHandler(this.atbCustomTool2_Validated);
      // 
      // atbCustomTool3
      // 
      this.atbCustomTool3.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.movableTableLayout1.SetColumnSpan(this.atbCustomTool3, 5);
      this.atbCustomTool3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.atbCustomTool3.Location = new System.Drawing.Point(33, 218);
      this.atbCustomTool3.Name = "atbCustomTool3";
      this.atbCustomTool3.Size = new System.Drawing.Size(288, 21);
      this.atbCustomTool3.TabIndex = 11;
      this.atbCustomTool3.OnButtonClick += new System.EventHandler(this.atbCustomTool3_OnButtonClick);
      this.atbCustomTool3.Validated += new System.EventHandler(this.atbCustomTool3_Validated);
      // 
      // atbCustomTool4
      // 
      this.atbCustomTool4.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
      this.movableTableLayout1.SetColumnSpan(this.atbCustomTool4, 5);
      this.atbCustomTool4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.atbCustomTool4.Location = new System.Drawing.Point(33, 245);
      this.atbCustomTool4.Name = "atbCustomTool4";
      this.atbCustomTool4.Size = new System.Drawing.Size(288, 21);
      this.atbCustomTool4.TabIndex = 12;
      this.atbCustomTool4.OnButtonClick += new System.EventHandler(this.atbCustomTool4_OnButtonClick);
      this.atbCustomTool4.Validated += new System.EventHandler(this.atbCustomTool4_Validated);
      // 
      // chkbxCheckForUpdates
      // 
      this.chkbxCheckForUpdates.AutoSize = true;
      this.movableTableLayout1.SetColumnSpan(this.chkbxCheckForUpdates, 5);
      this.chkbxCheckForUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chkbxCheckForUpdates.Location = new System.Drawing.Point(33, 26);
      this.chkbxCheckForUpdates.Name = "chkbxCheckForUpdates";
      this.chkbxCheckForUpdates.Size = new System.Drawing.Size(288, 17);
      this.chkbxCheckForUpdates.TabIndex = 1;
      this.chkbxCheckForUpdates.Text = "Check for Updates";
      this.chkbxCheckForUpdates.UseVisualStyleBackColor = true;
      this.chkbxCheckForUpdates.Click += new System.EventHandler(this.chkbxCheckForUpdates_Click);
      // 
      // chkbxPrintRTFByExtension
      // 
      this.chkbxPrintRTFByExtension.AutoSize = true;
      this.movableTableLayout1.SetColumnSpan(this.chkbxPrintRTFByExtension, 5);
      this.chkbxPrintRTFByExtension.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chkbxPrintRTFByExtension.Location = new System.Drawing.Point(33, 72);
      this.chkbxPrintRTFByExtension.Name = "chkbxPrintRTFByExtension";
      this.chkbxPrintRTFByExtension.Size = new System.Drawing.Size(288, 17);
      this.chkbxPrintRTFByExtension.TabIndex = 5;
      this.chkbxPrintRTFByExtension.Text = "Edit/print action documents by RTF file association";
      this.chkbxPrintRTFByExtension.UseVisualStyleBackColor = true;
      this.chkbxPrintRTFByExtension.Click += new System.EventHandler(this.chkbxPrintRTFByExtension_Click);
      // 
      // lblEventJournal
      // 
      this.lblEventJournal.AutoSize = true;
      this.movableTableLayout1.SetColumnSpan(this.lblEventJournal, 6);
      this.lblEventJournal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblEventJournal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEventJournal.Location = new System.Drawing.Point(13, 56);
      this.lblEventJournal.Name = "lblEventJournal";
      this.lblEventJournal.Size = new System.Drawing.Size(308, 13);
      this.lblEventJournal.TabIndex = 4;
      this.lblEventJournal.Text = "Event Journal:";
      // 
      // lblExceptionReporting
      // 
      this.lblExceptionReporting.AutoSize = true;
      this.movableTableLayout1.SetColumnSpan(this.lblExceptionReporting, 6);
      this.lblExceptionReporting.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblExceptionReporting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblExceptionReporting.Location = new System.Drawing.Point(13, 102);
      this.lblExceptionReporting.Name = "lblExceptionReporting";
      this.lblExceptionReporting.Size = new System.Drawing.Size(308, 13);
      this.lblExceptionReporting.TabIndex = 6;
      this.lblExceptionReporting.Text = "Exception Reporting:";
      this.lblExceptionReporting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // chkbxExceptionReporting
      // 
      this.chkbxExceptionReporting.AutoSize = true;
      this.movableTableLayout1.SetColumnSpan(this.chkbxExceptionReporting, 5);
      this.chkbxExceptionReporting.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chkbxExceptionReporting.Location = new System.Drawing.Point(33, 118);
      this.chkbxExceptionReporting.Name = "chkbxExceptionReporting";
      this.chkbxExceptionReporting.Size = new System.Drawing.Size(288, 17);
      this.chkbxExceptionReporting.TabIndex = 7;
      this.chkbxExceptionReporting.Text = "Allow unhandled exception reporting (requires restart)";
      this.chkbxExceptionReporting.UseVisualStyleBackColor = true;
      this.chkbxExceptionReporting.Click += new System.EventHandler(this.chkbxExceptionReporting_Click);
      // 
      // frmOptions
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(334, 332);
      this.Controls.Add(this.movablePanel1);
      this.Controls.Add(this.statusBar_Main);
      this.KeyPreview = true;
      this.MaximumSize = new System.Drawing.Size(450, 470);
      this.MinimumSize = new System.Drawing.Size(350, 370);
      this.Name = "frmOptions";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "Options";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOptions_FormClosing);
      this.Load += new System.EventHandler(this.frmOptions_Load);
      this.movablePanel1.ResumeLayout(false);
      this.movableTableLayout1.ResumeLayout(false);
      this.movableTableLayout1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
