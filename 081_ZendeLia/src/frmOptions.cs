/*
 * Edits the DataView read-back settings kept in dataUserInfo under the DataView category. On load,
 * each control is filled from the stored value or a fallback, and the voice choices are limited to
 * the genders the installed speech voices offer. After that, each checkbox click, checked radio
 * button click or slider change writes its value straight back, so the form has no separate save
 * step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.ObjectModel;
using System.Speech.Synthesis;


namespace ZendeLia
{
  /// <summary>
  /// The form for the DataView options.
  /// </summary>
  public class frmOptions : ZendeLiaForm
  {
    private System.ComponentModel.IContainer components = null;
    private ZendeLiaToolStrip toolStrip;
    private TableLayoutPanel tableLayoutPanel;
    private Label lblReadBackOptions;
    private CheckBox chkReadColumnHeader;
    private CheckBox chkReadDate;
    private CheckBox chkReadBlanks;
    private Label label1;
    private Label lblReadSpeed;
    private TrackBar trackBarReadSpeed;
    private Label lblReadSlow;
    private Label lblReadFast;
    private Label lblReadVoiceType;
    private Panel panel1;
    private RadioButton rdoReadVoiceFemale;
    private RadioButton rdoReadVoiceMale;

    /// <summary>
    /// The constructor.
    /// </summary>
    public frmOptions()
    {
      InitializeComponent();
    }

    private void frmOptions_Load(object sender, EventArgs e)
    {
      object oItem;

      oItem = dataUserInfo.GetItemData(dataUserInfo.Category.DataView, "ReadColumnHeaders");
      // A missing or non-bool value leaves the box unchecked, except for blanks, which default to
      // checked.
      chkReadColumnHeader.Checked = (oItem is bool) ? (bool)oItem : false;
      oItem = dataUserInfo.GetItemData(dataUserInfo.Category.DataView, "ReadDates");
      chkReadDate.Checked = (oItem is bool) ? (bool)oItem : false;
      oItem = dataUserInfo.GetItemData(dataUserInfo.Category.DataView, "ReadBlanks");
      chkReadBlanks.Checked = (oItem is bool) ? (bool)oItem : true;
      oItem = dataUserInfo.GetItemData(dataUserInfo.Category.DataView, "ReadVoiceType");
      // The synthesizer is created only to list the installed voices and is disposed as soon as
      // the list is taken.
      ReadOnlyCollection<InstalledVoice> installedVoices;
      using (SpeechSynthesizer synth = new SpeechSynthesizer())
      {
        installedVoices = synth.GetInstalledVoices();
      }
      // A stored value of 0 means male and 1 means female. The female check runs second, so with
      // both genders installed and nothing stored, female ends up selected. With neither gender
      // installed, male ends up checked and both buttons are disabled.
      if (installedVoices.OfType<InstalledVoice>().Any(x => x.VoiceInfo.Gender == VoiceGender.Male))
      {
        rdoReadVoiceMale.Checked = (oItem is int) ? (int)oItem == 0 : false;
      }
      else
      {
        rdoReadVoiceMale.Checked = false;
        rdoReadVoiceMale.Enabled = false;
        rdoReadVoiceFemale.Checked = true;
      }
      if (installedVoices.OfType<InstalledVoice>().Any(x => x.VoiceInfo.Gender == VoiceGender.Female))
      {
        rdoReadVoiceFemale.Checked = (oItem is int) ? (int)oItem == 1 : true;
      }
      else
      {
        rdoReadVoiceFemale.Checked = false;
        rdoReadVoiceFemale.Enabled = false;
        rdoReadVoiceMale.Checked = true;
      }
      oItem = dataUserInfo.GetItemData(dataUserInfo.Category.DataView, "ReadSpeed");
      // A missing speed, or one outside 1 to 5, falls back to 2. The designer starts the slider at
      // 4, so assigning any other value raises ValueChanged, which stores it again.
      if (oItem is int)
      {
        int iSpeed = (int)oItem;
        trackBarReadSpeed.Value = (iSpeed >= 1 && iSpeed <= 5) ? iSpeed : 2;
      }
      else
        trackBarReadSpeed.Value = 2;
    }

    /// <summary>
    /// By the time Click is raised, Checked already holds the toggled state.
    /// </summary>
    private void chkReadColumnHeader_Click(object sender, EventArgs e)
    {
      dataUserInfo.SetItemData(dataUserInfo.Category.DataView, "ReadColumnHeaders", chkReadColumnHeader.Checked);
    }

    private void chkReadDate_Click(object sender, EventArgs e)
    {
      dataUserInfo.SetItemData(dataUserInfo.Category.DataView, "ReadDates", chkReadDate.Checked);
    }

    private void chkReadBlanks_Click(object sender, EventArgs e)
    {
      dataUserInfo.SetItemData(dataUserInfo.Category.DataView, "ReadBlanks", chkReadBlanks.Checked);
    }

    private void rdoReadVoiceMale_Click(object sender, EventArgs e)
    {
      // The guard stops an unchecked button from overwriting the stored choice.
      if (rdoReadVoiceMale.Checked)
      {
        dataUserInfo.SetItemData(dataUserInfo.Category.DataView, "ReadVoiceType", 0);
      }
    }

    private void rdoReadVoiceFemale_Click(object sender, EventArgs e)
    {
      if (rdoReadVoiceFemale.Checked)
      {
        dataUserInfo.SetItemData(dataUserInfo.Category.DataView, "ReadVoiceType", 1);
      }
    }

    /// <summary>
    /// Because of RightToLeftLayout, the minimum of 1 sits at the right end, under the Extra Fast
    /// label.
    /// </summary>
    private void trackBarReadSpeed_ValueChanged(object sender, EventArgs e)
    {
      dataUserInfo.SetItemData(dataUserInfo.Category.DataView, "ReadSpeed", trackBarReadSpeed.Value);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// This method wires every handler, including Load, so frmOptions_Load only runs after it.
    /// </summary>
    private void InitializeComponent()
    {
      this.toolStrip = new ZendeLiaToolStrip();
      this.tableLayoutPanel = new TableLayoutPanel();
      this.lblReadBackOptions = new Label();
      this.chkReadColumnHeader = new CheckBox();
      this.chkReadDate = new CheckBox();
      this.chkReadBlanks = new CheckBox();
      this.label1 = new Label();
      this.lblReadSpeed = new Label();
      this.trackBarReadSpeed = new TrackBar();
      this.lblReadSlow = new Label();
      this.lblReadFast = new Label();
      this.lblReadVoiceType = new Label();
      this.panel1 = new Panel();
      this.rdoReadVoiceFemale = new RadioButton();
      this.rdoReadVoiceMale = new RadioButton();
      this.tableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarReadSpeed)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip
      // 
      this.toolStrip.ZendeLia_IsStatus = true;
      this.toolStrip.ZendeLia_StatusText = "Changes are saved immediately.";
      this.toolStrip.BackColor = System.Drawing.SystemColors.Info;
      this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
      this.toolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
      this.toolStrip.Location = new System.Drawing.Point(0, 0);
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Padding = new Padding(7);
      this.toolStrip.Size = new System.Drawing.Size(309, 30);
      this.toolStrip.Stretch = true;
      this.toolStrip.TabIndex = 0;
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.ColumnCount = 6;
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 11F));
      this.tableLayoutPanel.Controls.Add(this.lblReadBackOptions, 1, 1);
      this.tableLayoutPanel.Controls.Add(this.chkReadColumnHeader, 3, 3);
      this.tableLayoutPanel.Controls.Add(this.chkReadDate, 3, 4);
      this.tableLayoutPanel.Controls.Add(this.chkReadBlanks, 3, 5);
      this.tableLayoutPanel.Controls.Add(this.label1, 2, 2);
      this.tableLayoutPanel.Controls.Add(this.lblReadSpeed, 2, 10);
      this.tableLayoutPanel.Controls.Add(this.trackBarReadSpeed, 3, 12);
      this.tableLayoutPanel.Controls.Add(this.lblReadSlow, 3, 11);
      this.tableLayoutPanel.Controls.Add(this.lblReadFast, 4, 11);
      this.tableLayoutPanel.Controls.Add(this.lblReadVoiceType, 2, 7);
      this.tableLayoutPanel.Controls.Add(this.panel1, 3, 8);
      this.tableLayoutPanel.Dock = DockStyle.Fill;
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 30);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 15;
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      this.tableLayoutPanel.Size = new System.Drawing.Size(309, 306);
      this.tableLayoutPanel.TabIndex = 1;
      // 
      // lblReadBackOptions
      // 
      this.lblReadBackOptions.AutoSize = true;
      this.tableLayoutPanel.SetColumnSpan(this.lblReadBackOptions, 4);
      this.lblReadBackOptions.Dock = DockStyle.Fill;
      this.lblReadBackOptions.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.lblReadBackOptions.Location = new System.Drawing.Point(13, 10);
      this.lblReadBackOptions.Name = "lblReadBackOptions";
      this.lblReadBackOptions.Size = new System.Drawing.Size(282, 20);
      this.lblReadBackOptions.TabIndex = 0;
      this.lblReadBackOptions.Text = "Read Data Options";
      // 
      // chkReadColumnHeader
      // 
      this.chkReadColumnHeader.AutoSize = true;
      this.tableLayoutPanel.SetColumnSpan(this.chkReadColumnHeader, 2);
      this.chkReadColumnHeader.Dock = DockStyle.Bottom;
      this.chkReadColumnHeader.Location = new System.Drawing.Point(53, 46);
      this.chkReadColumnHeader.Name = "chkReadColumnHeader";
      this.chkReadColumnHeader.Size = new System.Drawing.Size(242, 17);
      this.chkReadColumnHeader.TabIndex = 2;
      this.chkReadColumnHeader.Text = "Column Header Information";
      this.chkReadColumnHeader.UseVisualStyleBackColor = true;
      this.chkReadColumnHeader.Click += new System.EventHandler(this.chkReadColumnHeader_Click);
      // 
      // chkReadDate
      // 
      this.chkReadDate.AutoSize = true;
      this.tableLayoutPanel.SetColumnSpan(this.chkReadDate, 2);
      this.chkReadDate.Dock = DockStyle.Bottom;
      this.chkReadDate.Location = new System.Drawing.Point(53, 69);
      this.chkReadDate.Name = "chkReadDate";
      this.chkReadDate.Size = new System.Drawing.Size(242, 17);
      this.chkReadDate.TabIndex = 3;
      this.chkReadDate.Text = "Date Information";
      this.chkReadDate.UseVisualStyleBackColor = true;
      this.chkReadDate.Click += new System.EventHandler(this.chkReadDate_Click);
      // 
      // chkReadBlanks
      // 
      this.chkReadBlanks.AutoSize = true;
      this.tableLayoutPanel.SetColumnSpan(this.chkReadBlanks, 2);
      this.chkReadBlanks.Dock = DockStyle.Bottom;
      this.chkReadBlanks.Location = new System.Drawing.Point(53, 92);
      this.chkReadBlanks.Name = "chkReadBlanks";
      this.chkReadBlanks.Size = new System.Drawing.Size(242, 17);
      this.chkReadBlanks.TabIndex = 4;
      this.chkReadBlanks.Text = "Cells with no data (blank)";
      this.chkReadBlanks.UseVisualStyleBackColor = true;
      this.chkReadBlanks.Click += new System.EventHandler(this.chkReadBlanks_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.tableLayoutPanel.SetColumnSpan(this.label1, 3);
      this.label1.Dock = DockStyle.Bottom;
      this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(33, 30);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(262, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Include in read data:";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblReadSpeed
      // 
      this.lblReadSpeed.AutoSize = true;
      this.tableLayoutPanel.SetColumnSpan(this.lblReadSpeed, 3);
      this.lblReadSpeed.Dock = DockStyle.Bottom;
      this.lblReadSpeed.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.lblReadSpeed.Location = new System.Drawing.Point(33, 192);
      this.lblReadSpeed.Name = "lblReadSpeed";
      this.lblReadSpeed.Size = new System.Drawing.Size(262, 13);
      this.lblReadSpeed.TabIndex = 5;
      this.lblReadSpeed.Text = "Read data speed:";
      this.lblReadSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // trackBarReadSpeed
      // 
      this.trackBarReadSpeed.AutoSize = false;
      this.tableLayoutPanel.SetColumnSpan(this.trackBarReadSpeed, 2);
      this.trackBarReadSpeed.Dock = DockStyle.Fill;
      this.trackBarReadSpeed.LargeChange = 1;
      this.trackBarReadSpeed.Location = new System.Drawing.Point(50, 218);
      this.trackBarReadSpeed.Margin = new Padding(0);
      this.trackBarReadSpeed.Maximum = 5;
      this.trackBarReadSpeed.Minimum = 1;
      this.trackBarReadSpeed.Name = "trackBarReadSpeed";
      this.trackBarReadSpeed.RightToLeft = RightToLeft.Yes;
      this.trackBarReadSpeed.RightToLeftLayout = true;
      this.trackBarReadSpeed.Size = new System.Drawing.Size(248, 32);
      this.trackBarReadSpeed.TabIndex = 6;
      this.trackBarReadSpeed.TickStyle = TickStyle.TopLeft;
      this.trackBarReadSpeed.Value = 4;
      this.trackBarReadSpeed.ValueChanged += new System.EventHandler(this.trackBarReadSpeed_ValueChanged);
      // 
      // lblReadSlow
      // 
      this.lblReadSlow.AutoSize = true;
      this.lblReadSlow.Dock = DockStyle.Fill;
      this.lblReadSlow.Location = new System.Drawing.Point(53, 205);
      this.lblReadSlow.Name = "lblReadSlow";
      this.lblReadSlow.Size = new System.Drawing.Size(118, 13);
      this.lblReadSlow.TabIndex = 7;
      this.lblReadSlow.Text = "Extra Slow";
      this.lblReadSlow.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // lblReadFast
      // 
      this.lblReadFast.AutoSize = true;
      this.lblReadFast.Dock = DockStyle.Fill;
      this.lblReadFast.Location = new System.Drawing.Point(177, 205);
      this.lblReadFast.Name = "lblReadFast";
      this.lblReadFast.Size = new System.Drawing.Size(118, 13);
      this.lblReadFast.TabIndex = 8;
      this.lblReadFast.Text = "Extra Fast";
      this.lblReadFast.TextAlign = System.Drawing.ContentAlignment.BottomRight;
      // 
      // lblReadVoiceType
      // 
      this.lblReadVoiceType.AutoSize = true;
      this.tableLayoutPanel.SetColumnSpan(this.lblReadVoiceType, 3);
      this.lblReadVoiceType.Dock = DockStyle.Fill;
      this.lblReadVoiceType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.lblReadVoiceType.Location = new System.Drawing.Point(33, 122);
      this.lblReadVoiceType.Name = "lblReadVoiceType";
      this.lblReadVoiceType.Size = new System.Drawing.Size(262, 13);
      this.lblReadVoiceType.TabIndex = 9;
      this.lblReadVoiceType.Text = "Read data voice type:";
      this.lblReadVoiceType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel1
      // 
      this.panel1.AutoSize = true;
      this.tableLayoutPanel.SetColumnSpan(this.panel1, 2);
      this.panel1.Controls.Add(this.rdoReadVoiceFemale);
      this.panel1.Controls.Add(this.rdoReadVoiceMale);
      this.panel1.Dock = DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(53, 138);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(242, 41);
      this.panel1.TabIndex = 10;
      // 
      // rdoReadVoiceFemale
      // 
      this.rdoReadVoiceFemale.AutoSize = true;
      this.rdoReadVoiceFemale.Location = new System.Drawing.Point(3, 21);
      this.rdoReadVoiceFemale.Name = "rdoReadVoiceFemale";
      this.rdoReadVoiceFemale.Size = new System.Drawing.Size(88, 17);
      this.rdoReadVoiceFemale.TabIndex = 1;
      this.rdoReadVoiceFemale.TabStop = true;
      this.rdoReadVoiceFemale.Text = "Female voice";
      this.rdoReadVoiceFemale.UseVisualStyleBackColor = true;
      this.rdoReadVoiceFemale.Click += new System.EventHandler(this.rdoReadVoiceFemale_Click);
      // 
      // rdoReadVoiceMale
      // 
      this.rdoReadVoiceMale.AutoSize = true;
      this.rdoReadVoiceMale.Location = new System.Drawing.Point(3, 3);
      this.rdoReadVoiceMale.Name = "rdoReadVoiceMale";
      this.rdoReadVoiceMale.Size = new System.Drawing.Size(77, 17);
      this.rdoReadVoiceMale.TabIndex = 0;
      this.rdoReadVoiceMale.TabStop = true;
      this.rdoReadVoiceMale.Text = "Male voice";
      this.rdoReadVoiceMale.UseVisualStyleBackColor = true;
      this.rdoReadVoiceMale.Click += new System.EventHandler(this.rdoReadVoiceMale_Click);
      // 
      // frmOptions
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(309, 336);
      this.Controls.Add(this.tableLayoutPanel);
      this.Controls.Add(this.toolStrip);
      this.KeyPreview = true;
      this.MaximumSize = new System.Drawing.Size(425, 475);
      this.MinimumSize = new System.Drawing.Size(325, 375);
      this.Name = "frmOptions";
      this.Text = "DataView Options";
      this.Load += new System.EventHandler(this.frmOptions_Load);
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarReadSpeed)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
