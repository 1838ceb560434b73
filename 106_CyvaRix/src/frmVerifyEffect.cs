/*
 * Edits a fixed grid of fifteen rows held in an XML report document, each row being the Date,
 * Station, Parameter and Result child elements of an EffectDataN element. When the form is first
 * shown, each child element that exists has its text copied into the matching text box, and the
 * same text is kept in that box's Tag as the loaded value. Every text box shares one TextChanged
 * handler that compares Text with Tag and raises HasChanges. SaveReportSource writes the boxes
 * back into the same existing elements; it is run either by the OK button, which is added only
 * when no ReportMap is given, or by SaveToReportMap, which then also stores the whole document in
 * the Reports table. LoadFromReportMap, or the ReportSource setter, has to run before the form is
 * shown, because the boxes are filled only once.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;
using ZendeLia.SharedResources.Properties;

namespace CyvaRix
{
  public partial class frmVerifyEffect : Form, IReportVerifyDialog
  {
    #region Class Data Members
    /// <summary>
    /// Only its nullness is read here. A null map selects stand-alone mode in the Load handler, and
    /// it also keeps _reportID at its int.MinValue sentinel, so no database work happens.
    /// </summary>
    private ReportMap _map;
		#endregion
		
		#region Class Properties
    /// <summary>
    /// Starts as an empty XmlDocument. With nothing loaded, every SelectSingleNode in the Shown
    /// handler returns null and all boxes stay blank.
    /// </summary>
    private XmlDocument _reportSource = new XmlDocument();

		/// <summary>
		/// Backing field for HasChanges. TextBox_TextChanged only ever sets it to true; only the
		/// end of the Shown handler or a caller through the setter clears it.
		/// </summary>
		private bool _hasChanges;
    /// <summary>
    /// Typing a box back to its loaded text does not clear this flag. btnOK_Click and
    /// SaveToReportMap both skip writing while it is false, so a caller that resets it after Shown
    /// will suppress any save.
    /// </summary>
    public bool HasChanges
    {
      get { return _hasChanges; }
      set { _hasChanges = value; }
    }

    /// <summary>
    /// int.MinValue stands for "no report row". LoadFromReportMap and SaveToReportMap both skip
    /// database access while it holds this value.
    /// </summary>
    private int _reportID = int.MinValue;
    
    /// <summary>
    /// The setter replaces the whole document. Assign it before the form is shown, since the boxes
    /// are read from it only once. SaveReportSource writes into whichever document is current when
    /// it runs.
    /// </summary>
    public XmlDocument ReportSource
    {
      get { return _reportSource; }
      set { _reportSource = value; }
    }
		#endregion

    #region Class Constructors
    /// <summary>
    /// Chains with a null map, so the form runs stand-alone: there is no report id, and the Load
    /// handler adds its own OK button.
    /// </summary>
    public frmVerifyEffect() : this(null, int.MinValue) { }
    /// <summary>
    /// ReportID is kept only when Map is non-null. With a null Map any ReportID passed in is
    /// dropped, and the int.MinValue sentinel stays in place.
    /// </summary>
    public frmVerifyEffect(ReportMap Map, int ReportID)
    {
      InitializeComponent();
      // Starts with no result; in this class only btnOK_Click sets OK.
      DialogResult = DialogResult.None;
      _map = Map;
      if (_map != null)
      {
        _reportID = ReportID;
      }
    }
    #endregion

    #region Form Events
    /// <summary>
    /// Runs before Shown. Only in stand-alone mode (null map) does it add an OK button to the
    /// status strip; with a map, no control in this form calls btnOK_Click, and saving is left to
    /// SaveToReportMap.
    /// </summary>
    private void frmVerifyEffect_Load(object sender, EventArgs e)
    {
      if (_map == null)
      {
        // Lets setup the form as a stand alone form for testing the data generation.
        ToolStripButton button = new ToolStripButton();
        button.Name = "btnOK";
        button.Image = Resources.OK_16x;
        button.ImageAlign = ContentAlignment.MiddleCenter;
        button.Alignment = ToolStripItemAlignment.Right;
        // The button is wired here in code, not in the designer, so btnOK_Click can run only in
        // stand-alone mode.
        button.Click += btnOK_Click;
        statusBar_Main.Items.Add(button);
        // The designer sets Table layout, but WinForms honours a ToolStripItem's Right alignment
        // only under HorizontalStackWithOverflow. Switching the layout is what pushes the new
        // button to the right-hand end of the strip.
        statusBar_Main.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
      }
    }

    /// <summary>
    /// Fills the grid once from ReportSource. Each of the fifteen blocks maps element EffectDataN
    /// to the boxes numbered N, which sit in table row N under the header row 0. A missing group or
    /// child element leaves its box empty and its Tag null.
    /// </summary>
    private void frmVerifyEffect_Shown(object sender, EventArgs e)
    {
      if (ReportSource != null)
      {
        // Replaces the designer's status text only when a document is present.
        statusBar_Main.ZendeLia_StatusText = "Edit Sewage Sludge Transfer Entries";
        XmlNode transfers = null;
        XmlNode node = null;



        // The leading "//" matches a CyvaRix element at any depth, and SelectSingleNode returns
        // the first match in document order, so a second EffectData1 group is ignored. The child
        // names Date, Station, Parameter and Result are looked up relative to that group.
        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData1");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            // Text is assigned before Tag, so TextChanged fires while Tag is still null or old.
            // For example, loading "7.4" compares null with "7.4", which is non-zero, and
            // HasChanges turns true. The reset at the end of this handler undoes that.
            txtDate1.Text = node.InnerText;
            // Tag holds the loaded text as the baseline that TextChanged compares against. The
            // comparison is case-sensitive: with Tag "7.4", typing "7.40" counts as a change, and
            // so does an edit that only changes letter case.
            txtDate1.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation1.Text = node.InnerText;
            txtStation1.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter1.Text = node.InnerText;
            txtParamter1.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult1.Text = node.InnerText;
            txtResult1.Tag = node.InnerText;
          }
        }

        // Rows 2 to 15 repeat the row 1 pattern with only the element suffix and the boxes
        // changed. Adding a row means a new set of four designer boxes, a block here and a
        // matching block in SaveReportSource.
        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData2");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate2.Text = node.InnerText;
            txtDate2.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation2.Text = node.InnerText;
            txtStation2.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter2.Text = node.InnerText;
            txtParamter2.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult2.Text = node.InnerText;
            txtResult2.Tag = node.InnerText;
          }
        }

        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData3");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate3.Text = node.InnerText;
            txtDate3.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation3.Text = node.InnerText;
            txtStation3.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter3.Text = node.InnerText;
            txtParamter3.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult3.Text = node.InnerText;
            txtResult3.Tag = node.InnerText;
          }
        }

        // A missing EffectData4 group leaves all four row 4 boxes blank with null Tags. Any text
        // later typed there counts as a change, but SaveReportSource has no element to put it in.
        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData4");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate4.Text = node.InnerText;
            txtDate4.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation4.Text = node.InnerText;
            txtStation4.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter4.Text = node.InnerText;
            txtParamter4.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult4.Text = node.InnerText;
            txtResult4.Tag = node.InnerText;
          }
        }

        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData5");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate5.Text = node.InnerText;
            txtDate5.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation5.Text = node.InnerText;
            txtStation5.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter5.Text = node.InnerText;
            txtParamter5.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult5.Text = node.InnerText;
            txtResult5.Tag = node.InnerText;
          }
        }

        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData6");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate6.Text = node.InnerText;
            txtDate6.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation6.Text = node.InnerText;
            txtStation6.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter6.Text = node.InnerText;
            txtParamter6.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult6.Text = node.InnerText;
            txtResult6.Tag = node.InnerText;
          }
        }

        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData7");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate7.Text = node.InnerText;
            txtDate7.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation7.Text = node.InnerText;
            txtStation7.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter7.Text = node.InnerText;
            txtParamter7.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult7.Text = node.InnerText;
            txtResult7.Tag = node.InnerText;
          }
        }

        // The boxes are filled in ascending row order, but the order does not matter: each box is
        // touched exactly once, and HasChanges is reset afterwards regardless.
        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData8");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate8.Text = node.InnerText;
            txtDate8.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation8.Text = node.InnerText;
            txtStation8.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter8.Text = node.InnerText;
            txtParamter8.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult8.Text = node.InnerText;
            txtResult8.Tag = node.InnerText;
          }
        }

        // Rows 9 to 15 sit in table rows 9 to 15 of the layout, below the first eight data rows.
        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData9");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate9.Text = node.InnerText;
            txtDate9.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation9.Text = node.InnerText;
            txtStation9.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter9.Text = node.InnerText;
            txtParamter9.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult9.Text = node.InnerText;
            txtResult9.Tag = node.InnerText;
          }
        }

        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData10");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate10.Text = node.InnerText;
            txtDate10.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation10.Text = node.InnerText;
            txtStation10.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter10.Text = node.InnerText;
            txtParamter10.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult10.Text = node.InnerText;
            txtResult10.Tag = node.InnerText;
          }
        }

        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData11");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate11.Text = node.InnerText;
            txtDate11.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation11.Text = node.InnerText;
            txtStation11.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter11.Text = node.InnerText;
            txtParamter11.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult11.Text = node.InnerText;
            txtResult11.Tag = node.InnerText;
          }
        }

        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData12");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate12.Text = node.InnerText;
            txtDate12.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation12.Text = node.InnerText;
            txtStation12.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter12.Text = node.InnerText;
            txtParamter12.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult12.Text = node.InnerText;
            txtResult12.Tag = node.InnerText;
          }
        }

        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData13");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate13.Text = node.InnerText;
            txtDate13.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation13.Text = node.InnerText;
            txtStation13.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter13.Text = node.InnerText;
            txtParamter13.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult13.Text = node.InnerText;
            txtResult13.Tag = node.InnerText;
          }
        }

        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData14");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate14.Text = node.InnerText;
            txtDate14.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation14.Text = node.InnerText;
            txtStation14.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter14.Text = node.InnerText;
            txtParamter14.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult14.Text = node.InnerText;
            txtResult14.Tag = node.InnerText;
          }
        }

        // Last data row. The layout declares 17 rows, but row 16 holds no controls.
        transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData15");
        if (transfers != null)
        {
          node = transfers.SelectSingleNode("Date");
          if (node != null)
          {
            txtDate15.Text = node.InnerText;
            txtDate15.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Station");
          if (node != null)
          {
            txtStation15.Text = node.InnerText;
            txtStation15.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Parameter");
          if (node != null)
          {
            txtParamter15.Text = node.InnerText;
            txtParamter15.Tag = node.InnerText;
          }

          node = transfers.SelectSingleNode("Result");
          if (node != null)
          {
            txtResult15.Text = node.InnerText;
            txtResult15.Tag = node.InnerText;
          }
        }
      }
      // This reset has to come after every box is filled, because the assignments above raise
      // TextChanged while the Tags are still mismatched; without it, an untouched form would
      // report changes. It runs even when ReportSource is null.
      HasChanges = false;
    }

    /// <summary>
    /// Sets OK first, then copies the boxes into ReportSource only when something changed, then
    /// closes. The database is not touched here; the caller reads the edited document through
    /// ReportSource.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      if (HasChanges)
      {
        SaveReportSource();
      }
      this.Close();
    }
    #endregion

    #region Class Methods
    /// <summary>
    /// Copies each box's current Text into the matching child element of EffectData1 to
    /// EffectData15. Only elements that already exist are written; a missing group or child is
    /// skipped, so text typed into such a row is not stored. Tags are not refreshed, so HasChanges
    /// stays true afterwards.
    /// </summary>
    private void SaveReportSource()
    {
      XmlNode transfers = null;
      XmlNode node = null;

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData1");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          // Setting InnerText replaces the element's children with the box text as a single text
          // node. Markup characters are escaped on output; for example, "A & B" serializes as "A
          // &amp; B".
          node.InnerText = txtDate1.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation1.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter1.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult1.Text;
        }
      }

      // Each group is located again by XPath rather than reusing any node from the Shown handler,
      // so a document swapped in through ReportSource after display is written correctly.
      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData2");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate2.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation2.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter2.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult2.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData3");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate3.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation3.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter3.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult3.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData4");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate4.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation4.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter4.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult4.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData5");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate5.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation5.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter5.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult5.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData6");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate6.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation6.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter6.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult6.Text;
        }
      }

      // Groups are located by name, not position, so the order of EffectData elements in the
      // document does not matter.
      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData7");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate7.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation7.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter7.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult7.Text;
        }
      }
      // A document holding fewer than fifteen groups is still handled: each lookup that returns
      // null just skips its row.
      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData8");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate8.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation8.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter8.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult8.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData9");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate9.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation9.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter9.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult9.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData10");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate10.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation10.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter10.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult10.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData11");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate11.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation11.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter11.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult11.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData12");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate12.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation12.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter12.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult12.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData13");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate13.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation13.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter13.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult13.Text;
        }
      }

      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData14");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate14.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation14.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter14.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult14.Text;
        }
      }

      // Last row written. Nothing here saves the document anywhere; SaveToReportMap, or the caller
      // after OK, does that.
      transfers = ReportSource.SelectSingleNode("//CyvaRix/Data/EffectData15");
      if (transfers != null)
      {
        node = transfers.SelectSingleNode("Date");
        if (node != null)
        {
          node.InnerText = txtDate15.Text;
        }

        node = transfers.SelectSingleNode("Station");
        if (node != null)
        {
          node.InnerText = txtStation15.Text;
        }

        node = transfers.SelectSingleNode("Parameter");
        if (node != null)
        {
          node.InnerText = txtParamter15.Text;
        }

        node = transfers.SelectSingleNode("Result");
        if (node != null)
        {
          node.InnerText = txtResult15.Text;
        }
      }
    }

    /// <summary>
    /// Replaces ReportSource with the XML stored for _reportID. Nothing happens when there is no
    /// report id, when the query returns anything other than a string, or when the text is not
    /// well-formed XML. In every such case the previous document is kept. Call it before the form
    /// is shown for the loaded rows to appear.
    /// </summary>
    public void LoadFromReportMap()
    {
      if (_reportID != int.MinValue)
      {
        using (Sql sql = new Sql())
        {
          // The id goes in as an Int parameter, not through string concatenation, so the query
          // text stays fixed.
          object source = sql.DeserializeObject("SELECT ReportSource FROM Reports WHERE ReportID = @id", new SqlParams("@id", _reportID, SqlDbType.Int));
          if (source is string)
          {
            try
            {
              XmlDocument doc = new XmlDocument();
              // LoadXml throws an XmlException on malformed text; the empty catch below absorbs it
              // and keeps the current document.
              doc.LoadXml(source as string);
              if (doc != null)
              {
                // Assigned only after a successful parse, so a failed load never leaves a
                // half-built document in place.
                _reportSource = doc;
              }
            }
            catch { }
          }
        }
      }
    }

    /// <summary>
    /// Does nothing unless HasChanges is true. It first pushes the boxes into _reportSource. Then,
    /// when there is a report id and the connection is open, it overwrites that report's stored
    /// document. With a closed connection, the in-memory document is still updated, but nothing is
    /// stored and no error is raised. HasChanges is not cleared afterwards.
    /// </summary>
    public void SaveToReportMap()
    {
      if (HasChanges)
      {
        SaveReportSource();
        if (_reportID != int.MinValue)
        {
          using (Sql sql = new Sql())
          {
            if (sql != null)
            {
              if (sql.ConnectionOpen)
              {
                // Updates only the row keyed by _reportID, replacing its whole ReportSource value
                // rather than individual fields.
                string query = "UPDATE Reports SET ReportSource = @source WHERE ReportID = @id";
                // The whole document is sent as its OuterXml string and typed as VarBinary. The
                // meaning of the trailing true flag is defined in ZendeLiaSqlParam.
                SqlParams sqlParams = new SqlParams(
                  new ZendeLiaSqlParam("@source", _reportSource.OuterXml, SqlDbType.VarBinary, true),
                  new ZendeLiaSqlParam("@id", _reportID, SqlDbType.Int)
                );
                sql.Execute(query, sqlParams);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Shared TextChanged handler for all sixty text boxes. It marks a change whenever Text differs
    /// from the loaded value kept in Tag, using a case-sensitive comparison. A box that was never
    /// loaded has a null Tag, so any text differs from it; even clearing such a box back to ""
    /// counts, because null sorts before the empty string.
    /// </summary>
    private void TextBox_TextChanged(object sender, EventArgs e)
    {
      if (sender is TextBox)
      {
        TextBox txtBox = (TextBox)sender;
        // Tag is read with "as string", so a box whose Tag holds something other than a string
        // compares as null and any edit marks a change.
        if (string.Compare(txtBox.Tag as string, txtBox.Text, false) != 0)
        {
          // Only ever sets the flag to true; this handler never clears it.
          HasChanges = true;
        }
      }
    }
    #endregion
	}
}
