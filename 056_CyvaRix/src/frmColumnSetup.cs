/*
 * Loads, edits and writes back header text and decimal-place counts kept as child elements of
 * CyvaRix/Data/Columns in an XML report document. LoadData copies the stored values into five
 * header text boxes and seven numeric spinners, and UpdateData copies them back into the same
 * elements. Every one of those twelve controls routes its change event to OnUpdate, which marks
 * the page dirty. IsLoadingData, raised only for the duration of LoadData, keeps programmatic
 * filling from counting as a user edit.
 */
namespace CyvaRix
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Xml;
  using System.Xml.XPath;

  using ZendeLia;

  /// <summary>
  /// This settings page edits the heading and decimal places for five aquifer columns, plus the
  /// decimals for the average and grand total, under CyvaRix/Data/Columns.
  /// </summary>
  public class frmColumnSetup : ZendeLia.baseReportDialog
  {
    #region fields

    /// <summary>
    /// Container disposed in Dispose when set. InitializeComponent never assigns it, so it stays
    /// null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Label lblRow;
    private Label lblDecimal1;
    /// <summary>
    /// Each header box is multiline with AcceptsReturn and MaxLines 2, so a header can hold a line
    /// break, which UpdateData writes into the XML unchanged.
    /// </summary>
    private ZendeLiaTextBoxMultiLineLimit txtHeader1;
    private Label lblHeader1;
    private GroupBox grpbxAquifer1;
    private GroupBox grpbxAquifer2;
    private ZendeLiaTextBoxMultiLineLimit txtHeader2;
    private Label lblHeader;
    private Label lblDecimal2;
    private GroupBox grpbxAquifer3;
    private ZendeLiaTextBoxMultiLineLimit txtHeader3;
    private Label lblHeader3;
    private Label lblDecimal3;
    private GroupBox grpbxAquifer4;
    private ZendeLiaTextBoxMultiLineLimit txtHeader4;
    private Label lblHeader4;
    private Label lblDecimal4;
    private GroupBox grpbxAquifer5;
    private ZendeLiaTextBoxMultiLineLimit txtHeader5;
    private Label lblHeader5;
    private Label lblDecimal5;
    private Label lblGrandTotalDecimal;
    /// <summary>
    /// InitializeComponent sets Maximum to 10 and leaves Minimum at its default of 0, so every
    /// decimal count lies between 0 and 10.
    /// </summary>
    private NumericUpDown nupdnDecimal1;
    private NumericUpDown nupdnDecimal2;
    private NumericUpDown nupdnDecimal3;
    private NumericUpDown nupdnDecimal4;
    private NumericUpDown nupdnDecimal5;
    private NumericUpDown nupdnGrandTotalDecimal;
    private NumericUpDown nupdnAverageDecimal;
    private Label lblAverageDecimal;

    #endregion fields

    #region constructors and destructors

    public frmColumnSetup()
      : base()
    {
      // Must run before the event wiring below, because the controls being wired are created
      // inside it.
      this.InitializeComponent();

      //wire the events for all the fields
      this.txtHeader1.TextChanged += this.OnUpdate;
      this.nupdnDecimal1.ValueChanged += this.OnUpdate;
      this.txtHeader2.TextChanged += this.OnUpdate;
      this.nupdnDecimal2.ValueChanged += this.OnUpdate;
      this.txtHeader3.TextChanged += this.OnUpdate;
      this.nupdnDecimal3.ValueChanged += this.OnUpdate;
      this.txtHeader4.TextChanged += this.OnUpdate;
      this.nupdnDecimal4.ValueChanged += this.OnUpdate;
      this.txtHeader5.TextChanged += this.OnUpdate;
      this.nupdnDecimal5.ValueChanged += this.OnUpdate;
      this.nupdnAverageDecimal.ValueChanged += this.OnUpdate;
      this.nupdnGrandTotalDecimal.ValueChanged += this.OnUpdate;
    }

    #endregion constructors and destructors

    #region methods

    /// <summary>
    /// Loads any information into the dialog.
    /// </summary>
    /// <param name="ReportSource">The source to read from</param>
    /// <param name="ItemID">Not used</param>
    public override void LoadData(System.Xml.XmlDocument ReportSource, int ItemID)
    {
      // A null document leaves every control and the loading flag untouched.
      if (ReportSource != null)
      {
        // Raised before any control is assigned, so the TextChanged and ValueChanged events this
        // triggers reach OnUpdate without setting IsDirty.
        this.IsLoadingData = true;

        // Replaces the designer text "Parameter" on every non-null load, even when the Columns
        // node is missing.
        lblRow.Text = "Raw Water Treated (Gallons)";

        int itemp;

        // If this node is absent, the controls keep whatever values they held before this call.
        XmlNode nodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns");

        if (nodeColumn != null)
        {
          this.txtHeader1.Text = nodeColumn.SelectNodeTextOrReportError("Header1");
          // Non-numeric or empty text falls back to 0, e.g. "3" gives 3 and "three" gives 0. A
          // parsed number outside 0 to 10 is rejected by the NumericUpDown Value setter.
          this.nupdnDecimal1.Value = (int.TryParse(nodeColumn.SelectNodeTextOrReportError("Decimal1"), out itemp) ? itemp : 0m);

          this.txtHeader2.Text = nodeColumn.SelectNodeTextOrReportError("Header2");
          this.nupdnDecimal2.Value = (int.TryParse(nodeColumn.SelectNodeTextOrReportError("Decimal2"), out itemp) ? itemp : 0m);

          this.txtHeader3.Text = nodeColumn.SelectNodeTextOrReportError("Header3");
          this.nupdnDecimal3.Value = (int.TryParse(nodeColumn.SelectNodeTextOrReportError("Decimal3"), out itemp) ? itemp : 0m);

          this.txtHeader4.Text = nodeColumn.SelectNodeTextOrReportError("Header4");
          this.nupdnDecimal4.Value = (int.TryParse(nodeColumn.SelectNodeTextOrReportError("Decimal4"), out itemp) ? itemp : 0m);

          this.txtHeader5.Text = nodeColumn.SelectNodeTextOrReportError("Header5");
          this.nupdnDecimal5.Value = (int.TryParse(nodeColumn.SelectNodeTextOrReportError("Decimal5"), out itemp) ? itemp : 0m);

          this.nupdnAverageDecimal.Value = (int.TryParse(nodeColumn.SelectNodeTextOrReportError("AvgDecimal"), out itemp) ? itemp : 0m);

          this.nupdnGrandTotalDecimal.Value = (int.TryParse(nodeColumn.SelectNodeTextOrReportError("GrandTotalDecimal"), out itemp) ? itemp : 0m);
        }

        this.IsLoadingData = false;
      }
    }

    /// <summary>
    /// Updates the report source based on the options chosen in the dialog.
    /// </summary>
    /// <param name="ReportSource">The source to write to</param>
    /// <param name="ItemID">Not used</param>
    /// <returns>The updated report source.</returns>
    public override System.Xml.XmlDocument UpdateData(System.Xml.XmlDocument ReportSource, int ItemID)
    {
      // A null document is returned as null with nothing written.
      if (ReportSource != null)
      {
        XmlNode nodeColumn = ReportSource.SelectSingleNode("CyvaRix/Data/Columns");

        if (nodeColumn != null)
        {
          // Only elements that already exist are updated. A missing Header or Decimal element is
          // skipped rather than created.
          XmlNode headerNode = nodeColumn.SelectSingleNode("Header1");
          if (headerNode != null)
          {
            headerNode.InnerText = this.txtHeader1.Text;
          }

          headerNode = nodeColumn.SelectSingleNode("Decimal1");
          if (headerNode != null)
          {
            // The spinner holds a decimal, so a value of 2 is written as "2", which LoadData can
            // parse back with int.TryParse.
            headerNode.InnerText = this.nupdnDecimal1.Value.ToString();
          }

          headerNode = nodeColumn.SelectSingleNode("Header2");
          if (headerNode != null)
          {
            headerNode.InnerText = this.txtHeader2.Text;
          }

          headerNode = nodeColumn.SelectSingleNode("Decimal2");
          if (headerNode != null)
          {
            headerNode.InnerText = this.nupdnDecimal2.Value.ToString();
          }

          headerNode = nodeColumn.SelectSingleNode("Header3");
          if (headerNode != null)
          {
            headerNode.InnerText = this.txtHeader3.Text;
          }

          headerNode = nodeColumn.SelectSingleNode("Decimal3");
          if (headerNode != null)
          {
            headerNode.InnerText = this.nupdnDecimal3.Value.ToString();
          }

          headerNode = nodeColumn.SelectSingleNode("Header4");
          if (headerNode != null)
          {
            headerNode.InnerText = this.txtHeader4.Text;
          }

          headerNode = nodeColumn.SelectSingleNode("Decimal4");
          if (headerNode != null)
          {
            headerNode.InnerText = this.nupdnDecimal4.Value.ToString();
          }

          headerNode = nodeColumn.SelectSingleNode("Header5");
          if (headerNode != null)
          {
            headerNode.InnerText = this.txtHeader5.Text;
          }

          headerNode = nodeColumn.SelectSingleNode("Decimal5");
          if (headerNode != null)
          {
            headerNode.InnerText = this.nupdnDecimal5.Value.ToString();
          }

          headerNode = nodeColumn.SelectSingleNode("AvgDecimal");
          if (headerNode != null)
          {
            headerNode.InnerText = this.nupdnAverageDecimal.Value.ToString();
          }

          headerNode = nodeColumn.SelectSingleNode("GrandTotalDecimal");
          if (headerNode != null)
          {
            headerNode.InnerText = this.nupdnGrandTotalDecimal.Value.ToString();
          }
        }
      }

      // The same document instance that was passed in, modified in place.
      return ReportSource;
    }

    /// <summary>
    /// Clears the contents of the dialog.
    /// </summary>
    public override void Clear()
    {
      // IsLoadingData is not raised here, so each control whose text or value actually changes
      // fires OnUpdate and marks the page dirty.
      this.txtHeader1.Text = null;
      this.nupdnDecimal1.Value = 0;
      this.txtHeader2.Text = null;
      this.nupdnDecimal2.Value = 0;
      this.txtHeader3.Text = null;
      this.nupdnDecimal3.Value = 0;
      this.txtHeader4.Text = null;
      this.nupdnDecimal4.Value = 0;
      this.txtHeader5.Text = null;
      this.nupdnDecimal5.Value = 0;
      this.nupdnAverageDecimal.Value = 0;
      this.nupdnGrandTotalDecimal.Value = 0;
    }

    /// <summary>
    /// Handles the OnUpdate event..
    /// </summary>
    /// <param name="sender">Who called this function.</param>
    /// <param name="e">The parameters passed.</param>
    private void OnUpdate(object sender, System.EventArgs e)
    {
      // Shared handler for all twelve controls. It only records that something changed, not which
      // field.
      if (!this.IsLoadingData)
      {
        this.IsDirty = true;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      // Runs after the container is released so the base form can dispose its own controls.
      base.Dispose(disposing);
    }    
    /// <summary>
    /// Builds five identical group boxes stacked at y = 35, 117, 199, 282 and 364. Each holds a
    /// header box at (57, 23) and a spinner at (270, 24). The average and grand total spinners sit
    /// below the boxes at y = 455 and 481. new decimal(new int[] {10, 0, 0, 0}) is the decimal
    /// value 10. Layout is suspended on each group box and on the form until every child is added,
    /// then resumed in the same order.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblRow = new System.Windows.Forms.Label();
      this.lblDecimal1 = new System.Windows.Forms.Label();
      this.txtHeader1 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.lblHeader1 = new System.Windows.Forms.Label();
      this.grpbxAquifer1 = new System.Windows.Forms.GroupBox();
      this.nupdnDecimal1 = new System.Windows.Forms.NumericUpDown();
      this.grpbxAquifer2 = new System.Windows.Forms.GroupBox();
      this.nupdnDecimal2 = new System.Windows.Forms.NumericUpDown();
      this.txtHeader2 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.lblHeader = new System.Windows.Forms.Label();
      this.lblDecimal2 = new System.Windows.Forms.Label();
      this.grpbxAquifer3 = new System.Windows.Forms.GroupBox();
      this.nupdnDecimal3 = new System.Windows.Forms.NumericUpDown();
      this.txtHeader3 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.lblHeader3 = new System.Windows.Forms.Label();
      this.lblDecimal3 = new System.Windows.Forms.Label();
      this.grpbxAquifer4 = new System.Windows.Forms.GroupBox();
      this.nupdnDecimal4 = new System.Windows.Forms.NumericUpDown();
      this.txtHeader4 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.lblHeader4 = new System.Windows.Forms.Label();
      this.lblDecimal4 = new System.Windows.Forms.Label();
      this.grpbxAquifer5 = new System.Windows.Forms.GroupBox();
      this.nupdnDecimal5 = new System.Windows.Forms.NumericUpDown();
      this.txtHeader5 = new ZendeLia.ZendeLiaTextBoxMultiLineLimit();
      this.lblHeader5 = new System.Windows.Forms.Label();
      this.lblDecimal5 = new System.Windows.Forms.Label();
      this.nupdnGrandTotalDecimal = new System.Windows.Forms.NumericUpDown();
      this.lblGrandTotalDecimal = new System.Windows.Forms.Label();
      this.nupdnAverageDecimal = new System.Windows.Forms.NumericUpDown();
      this.lblAverageDecimal = new System.Windows.Forms.Label();
      this.grpbxAquifer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal1)).BeginInit();
      this.grpbxAquifer2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal2)).BeginInit();
      this.grpbxAquifer3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal3)).BeginInit();
      this.grpbxAquifer4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal4)).BeginInit();
      this.grpbxAquifer5.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnGrandTotalDecimal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnAverageDecimal)).BeginInit();
      this.SuspendLayout();
      // 
      // lblRow
      // 
      this.lblRow.AutoSize = true;
      this.lblRow.Location = new System.Drawing.Point(12, 9);
      this.lblRow.Name = "lblRow";
      this.lblRow.Size = new System.Drawing.Size(55, 13);
      this.lblRow.TabIndex = 0;
      this.lblRow.Text = "Parameter";
      // 
      // lblDecimal1
      // 
      this.lblDecimal1.AutoSize = true;
      this.lblDecimal1.Location = new System.Drawing.Point(216, 26);
      this.lblDecimal1.Name = "lblDecimal1";
      this.lblDecimal1.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal1.TabIndex = 2;
      this.lblDecimal1.Text = "Decimal:";
      // 
      // txtHeader1
      // 
      this.txtHeader1.AcceptsReturn = true;
      this.txtHeader1.Location = new System.Drawing.Point(57, 23);
      this.txtHeader1.MaxLines = 2;
      this.txtHeader1.Multiline = true;
      this.txtHeader1.Name = "txtHeader1";
      this.txtHeader1.Size = new System.Drawing.Size(125, 40);
      this.txtHeader1.TabIndex = 1;
      // 
      // lblHeader1
      // 
      this.lblHeader1.AutoSize = true;
      this.lblHeader1.Location = new System.Drawing.Point(6, 26);
      this.lblHeader1.Name = "lblHeader1";
      this.lblHeader1.Size = new System.Drawing.Size(45, 13);
      this.lblHeader1.TabIndex = 1;
      this.lblHeader1.Text = "Header:";
      // 
      // grpbxAquifer1
      // 
      this.grpbxAquifer1.Controls.Add(this.nupdnDecimal1);
      this.grpbxAquifer1.Controls.Add(this.txtHeader1);
      this.grpbxAquifer1.Controls.Add(this.lblHeader1);
      this.grpbxAquifer1.Controls.Add(this.lblDecimal1);
      this.grpbxAquifer1.Location = new System.Drawing.Point(15, 35);
      this.grpbxAquifer1.Name = "grpbxAquifer1";
      this.grpbxAquifer1.Size = new System.Drawing.Size(320, 74);
      this.grpbxAquifer1.TabIndex = 1;
      this.grpbxAquifer1.TabStop = false;
      this.grpbxAquifer1.Text = "Aquifer 1";
      // 
      // nupdnDecimal1
      // 
      this.nupdnDecimal1.Location = new System.Drawing.Point(270, 24);
      this.nupdnDecimal1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal1.Name = "nupdnDecimal1";
      this.nupdnDecimal1.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal1.TabIndex = 4;
      // 
      // grpbxAquifer2
      // 
      this.grpbxAquifer2.Controls.Add(this.nupdnDecimal2);
      this.grpbxAquifer2.Controls.Add(this.txtHeader2);
      this.grpbxAquifer2.Controls.Add(this.lblHeader);
      this.grpbxAquifer2.Controls.Add(this.lblDecimal2);
      this.grpbxAquifer2.Location = new System.Drawing.Point(15, 117);
      this.grpbxAquifer2.Name = "grpbxAquifer2";
      this.grpbxAquifer2.Size = new System.Drawing.Size(320, 74);
      this.grpbxAquifer2.TabIndex = 2;
      this.grpbxAquifer2.TabStop = false;
      this.grpbxAquifer2.Text = "Aquifer 2";
      // 
      // nupdnDecimal2
      // 
      this.nupdnDecimal2.Location = new System.Drawing.Point(270, 24);
      this.nupdnDecimal2.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal2.Name = "nupdnDecimal2";
      this.nupdnDecimal2.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal2.TabIndex = 4;
      // 
      // txtHeader2
      // 
      this.txtHeader2.AcceptsReturn = true;
      this.txtHeader2.Location = new System.Drawing.Point(57, 23);
      this.txtHeader2.MaxLines = 2;
      this.txtHeader2.Multiline = true;
      this.txtHeader2.Name = "txtHeader2";
      this.txtHeader2.Size = new System.Drawing.Size(125, 40);
      this.txtHeader2.TabIndex = 1;
      // 
      // lblHeader
      // 
      this.lblHeader.AutoSize = true;
      this.lblHeader.Location = new System.Drawing.Point(6, 26);
      this.lblHeader.Name = "lblHeader";
      this.lblHeader.Size = new System.Drawing.Size(45, 13);
      this.lblHeader.TabIndex = 1;
      this.lblHeader.Text = "Header:";
      // 
      // lblDecimal2
      // 
      this.lblDecimal2.AutoSize = true;
      this.lblDecimal2.Location = new System.Drawing.Point(216, 26);
      this.lblDecimal2.Name = "lblDecimal2";
      this.lblDecimal2.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal2.TabIndex = 2;
      this.lblDecimal2.Text = "Decimal:";
      // 
      // grpbxAquifer3
      // 
      this.grpbxAquifer3.Controls.Add(this.nupdnDecimal3);
      this.grpbxAquifer3.Controls.Add(this.txtHeader3);
      this.grpbxAquifer3.Controls.Add(this.lblHeader3);
      this.grpbxAquifer3.Controls.Add(this.lblDecimal3);
      this.grpbxAquifer3.Location = new System.Drawing.Point(15, 199);
      this.grpbxAquifer3.Name = "grpbxAquifer3";
      this.grpbxAquifer3.Size = new System.Drawing.Size(320, 74);
      this.grpbxAquifer3.TabIndex = 3;
      this.grpbxAquifer3.TabStop = false;
      this.grpbxAquifer3.Text = "Aquifer 3";
      // 
      // nupdnDecimal3
      // 
      this.nupdnDecimal3.Location = new System.Drawing.Point(270, 24);
      this.nupdnDecimal3.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal3.Name = "nupdnDecimal3";
      this.nupdnDecimal3.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal3.TabIndex = 4;
      // 
      // txtHeader3
      // 
      this.txtHeader3.AcceptsReturn = true;
      this.txtHeader3.Location = new System.Drawing.Point(57, 23);
      this.txtHeader3.MaxLines = 2;
      this.txtHeader3.Multiline = true;
      this.txtHeader3.Name = "txtHeader3";
      this.txtHeader3.Size = new System.Drawing.Size(125, 40);
      this.txtHeader3.TabIndex = 1;
      // 
      // lblHeader3
      // 
      this.lblHeader3.AutoSize = true;
      this.lblHeader3.Location = new System.Drawing.Point(6, 26);
      this.lblHeader3.Name = "lblHeader3";
      this.lblHeader3.Size = new System.Drawing.Size(45, 13);
      this.lblHeader3.TabIndex = 1;
      this.lblHeader3.Text = "Header:";
      // 
      // lblDecimal3
      // 
      this.lblDecimal3.AutoSize = true;
      this.lblDecimal3.Location = new System.Drawing.Point(216, 26);
      this.lblDecimal3.Name = "lblDecimal3";
      this.lblDecimal3.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal3.TabIndex = 2;
      this.lblDecimal3.Text = "Decimal:";
      // 
      // grpbxAquifer4
      // 
      this.grpbxAquifer4.Controls.Add(this.nupdnDecimal4);
      this.grpbxAquifer4.Controls.Add(this.txtHeader4);
      this.grpbxAquifer4.Controls.Add(this.lblHeader4);
      this.grpbxAquifer4.Controls.Add(this.lblDecimal4);
      this.grpbxAquifer4.Location = new System.Drawing.Point(15, 282);
      this.grpbxAquifer4.Name = "grpbxAquifer4";
      this.grpbxAquifer4.Size = new System.Drawing.Size(320, 74);
      this.grpbxAquifer4.TabIndex = 4;
      this.grpbxAquifer4.TabStop = false;
      this.grpbxAquifer4.Text = "Aquifer 4";
      // 
      // nupdnDecimal4
      // 
      this.nupdnDecimal4.Location = new System.Drawing.Point(270, 24);
      this.nupdnDecimal4.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal4.Name = "nupdnDecimal4";
      this.nupdnDecimal4.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal4.TabIndex = 4;
      // 
      // txtHeader4
      // 
      this.txtHeader4.AcceptsReturn = true;
      this.txtHeader4.Location = new System.Drawing.Point(57, 23);
      this.txtHeader4.MaxLines = 2;
      this.txtHeader4.Multiline = true;
      this.txtHeader4.Name = "txtHeader4";
      this.txtHeader4.Size = new System.Drawing.Size(125, 40);
      this.txtHeader4.TabIndex = 1;
      // 
      // lblHeader4
      // 
      this.lblHeader4.AutoSize = true;
      this.lblHeader4.Location = new System.Drawing.Point(6, 26);
      this.lblHeader4.Name = "lblHeader4";
      this.lblHeader4.Size = new System.Drawing.Size(45, 13);
      this.lblHeader4.TabIndex = 1;
      this.lblHeader4.Text = "Header:";
      // 
      // lblDecimal4
      // 
      this.lblDecimal4.AutoSize = true;
      this.lblDecimal4.Location = new System.Drawing.Point(216, 26);
      this.lblDecimal4.Name = "lblDecimal4";
      this.lblDecimal4.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal4.TabIndex = 2;
      this.lblDecimal4.Text = "Decimal:";
      // 
      // grpbxAquifer5
      // 
      this.grpbxAquifer5.Controls.Add(this.nupdnDecimal5);
      this.grpbxAquifer5.Controls.Add(this.txtHeader5);
      this.grpbxAquifer5.Controls.Add(this.lblHeader5);
      this.grpbxAquifer5.Controls.Add(this.lblDecimal5);
      this.grpbxAquifer5.Location = new System.Drawing.Point(15, 364);
      this.grpbxAquifer5.Name = "grpbxAquifer5";
      this.grpbxAquifer5.Size = new System.Drawing.Size(320, 74);
      this.grpbxAquifer5.TabIndex = 5;
      this.grpbxAquifer5.TabStop = false;
      this.grpbxAquifer5.Text = "Aquifer 5";
      // 
      // nupdnDecimal5
      // 
      this.nupdnDecimal5.Location = new System.Drawing.Point(270, 24);
      this.nupdnDecimal5.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnDecimal5.Name = "nupdnDecimal5";
      this.nupdnDecimal5.Size = new System.Drawing.Size(40, 20);
      this.nupdnDecimal5.TabIndex = 4;
      // 
      // txtHeader5
      // 
      this.txtHeader5.AcceptsReturn = true;
      this.txtHeader5.Location = new System.Drawing.Point(57, 23);
      this.txtHeader5.MaxLines = 2;
      this.txtHeader5.Multiline = true;
      this.txtHeader5.Name = "txtHeader5";
      this.txtHeader5.Size = new System.Drawing.Size(125, 40);
      this.txtHeader5.TabIndex = 1;
      // 
      // lblHeader5
      // 
      this.lblHeader5.AutoSize = true;
      this.lblHeader5.Location = new System.Drawing.Point(6, 26);
      this.lblHeader5.Name = "lblHeader5";
      this.lblHeader5.Size = new System.Drawing.Size(45, 13);
      this.lblHeader5.TabIndex = 1;
      this.lblHeader5.Text = "Header:";
      // 
      // lblDecimal5
      // 
      this.lblDecimal5.AutoSize = true;
      this.lblDecimal5.Location = new System.Drawing.Point(216, 26);
      this.lblDecimal5.Name = "lblDecimal5";
      this.lblDecimal5.Size = new System.Drawing.Size(48, 13);
      this.lblDecimal5.TabIndex = 2;
      this.lblDecimal5.Text = "Decimal:";
      // 
      // nupdnGrandTotalDecimal
      // 
      this.nupdnGrandTotalDecimal.Location = new System.Drawing.Point(123, 481);
      this.nupdnGrandTotalDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnGrandTotalDecimal.Name = "nupdnGrandTotalDecimal";
      this.nupdnGrandTotalDecimal.Size = new System.Drawing.Size(40, 20);
      this.nupdnGrandTotalDecimal.TabIndex = 4;
      // 
      // lblGrandTotalDecimal
      // 
      this.lblGrandTotalDecimal.AutoSize = true;
      this.lblGrandTotalDecimal.Location = new System.Drawing.Point(12, 486);
      this.lblGrandTotalDecimal.Name = "lblGrandTotalDecimal";
      this.lblGrandTotalDecimal.Size = new System.Drawing.Size(105, 13);
      this.lblGrandTotalDecimal.TabIndex = 2;
      this.lblGrandTotalDecimal.Text = "Grand Total decimal:";
      // 
      // nupdnAverageDecimal
      // 
      this.nupdnAverageDecimal.Location = new System.Drawing.Point(123, 455);
      this.nupdnAverageDecimal.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nupdnAverageDecimal.Name = "nupdnAverageDecimal";
      this.nupdnAverageDecimal.Size = new System.Drawing.Size(40, 20);
      this.nupdnAverageDecimal.TabIndex = 7;
      // 
      // lblAverageDecimal
      // 
      this.lblAverageDecimal.AutoSize = true;
      this.lblAverageDecimal.Location = new System.Drawing.Point(12, 462);
      this.lblAverageDecimal.Name = "lblAverageDecimal";
      this.lblAverageDecimal.Size = new System.Drawing.Size(89, 13);
      this.lblAverageDecimal.TabIndex = 6;
      this.lblAverageDecimal.Text = "Average decimal:";
      // 
      // frmColumnSetup
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(372, 535);
      this.ControlBox = false;
      this.Controls.Add(this.nupdnAverageDecimal);
      this.Controls.Add(this.lblAverageDecimal);
      this.Controls.Add(this.nupdnGrandTotalDecimal);
      this.Controls.Add(this.lblGrandTotalDecimal);
      this.Controls.Add(this.grpbxAquifer5);
      this.Controls.Add(this.grpbxAquifer4);
      this.Controls.Add(this.grpbxAquifer3);
      this.Controls.Add(this.grpbxAquifer2);
      this.Controls.Add(this.grpbxAquifer1);
      this.Controls.Add(this.lblRow);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmColumnSetup";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "frmRowSetup";
      this.grpbxAquifer1.ResumeLayout(false);
      this.grpbxAquifer1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal1)).EndInit();
      this.grpbxAquifer2.ResumeLayout(false);
      this.grpbxAquifer2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal2)).EndInit();
      this.grpbxAquifer3.ResumeLayout(false);
      this.grpbxAquifer3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal3)).EndInit();
      this.grpbxAquifer4.ResumeLayout(false);
      this.grpbxAquifer4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal4)).EndInit();
      this.grpbxAquifer5.ResumeLayout(false);
      this.grpbxAquifer5.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnDecimal5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnGrandTotalDecimal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupdnAverageDecimal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion methods
  }
}
