/*
 * Edits the filtration summary parameters of a report's XML document through a fixed set of text
 * boxes. LoadData reads the FacName, LocName and ParName children of each named element under
 * CyvaRix/Data/SummaryParameters, joins them with FLP and shows the result in the matching
 * read-only box. UpdateData reverses this: it splits each box's text with FLP(string) and writes
 * the parts back into the existing child elements of the same document. The picker button on each
 * read-only box calls GetFLP to choose a new value. Every text change sets IsDirty unless
 * IsLoadingData is set, so loading does not count as an edit but Reset and picks do.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using ZendeLia;

namespace CyvaRix
{
  /// <summary>
  /// Summary description for frmFiltration.
  /// </summary>
  public class frmFiltration : baseReportDialog
  {
    #region Constructors
		/// <summary>
		/// Wires handlers after InitializeComponent has created the controls. Subscribing earlier
		/// would hit null fields. Every edited field gets OnUpdate for dirty tracking, and each
		/// read-only box also gets the shared picker handler.
		/// </summary>
		public frmFiltration() 
		{
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Hook-up event handlers
      atbHoursOfOperation.TextChanged += new EventHandler(OnUpdate);
      atbCFETurbidity1.TextChanged += new EventHandler(OnUpdate);
      atbCFETurbidity2.TextChanged += new EventHandler(OnUpdate);
      atbCFETurbidity3.TextChanged += new EventHandler(OnUpdate);
      atbCFETurbidity4.TextChanged += new EventHandler(OnUpdate);
      atbCFETurbidity5.TextChanged += new EventHandler(OnUpdate);
      atbCFETurbidity6.TextChanged +=new EventHandler(OnUpdate);
      atbMaxCFETurbidity.TextChanged += new EventHandler(OnUpdate);
      atbAvgPctTurbReduction.TextChanged += new EventHandler(OnUpdate);
      atbPrimaryCoagulant.TextChanged += new EventHandler(OnUpdate);
      // The two plain TextBox fields are typed into directly. Their TextChanged hook is the only
      // way a typed edit sets IsDirty.
      txtPrimaryCoagulantName.TextChanged += new EventHandler(OnUpdate);
      atbFiltrationRate.TextChanged += new EventHandler(OnUpdate);
      txtApprovedMaxFiltRate.TextChanged += new EventHandler(OnUpdate);
      atbTreatedFlowRate.TextChanged += new EventHandler(OnUpdate);

      // Hook-up event handlers
      atbHoursOfOperation.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      // The picker hook is attached only to ZendeLiaTextBox fields. The two plain text boxes have
      // no button and are left out of this group.
      atbCFETurbidity1.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbCFETurbidity2.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbCFETurbidity3.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbCFETurbidity4.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbCFETurbidity5.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbCFETurbidity6.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbMaxCFETurbidity.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbAvgPctTurbReduction.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbPrimaryCoagulant.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbFiltrationRate.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
      atbTreatedFlowRate.OnButtonClick += new EventHandler(atbLocationParameter_OnButtonClick);
		}
    #endregion

    #region Overrides
    /// <summary>
    /// Loads the ZendeLia Report data to the forms controls.
    /// </summary>
    /// <param name="ReportSource">The ZendeLia Report data.</param>
    /// <param name="ItemID">The element item that is being edited.</param>
    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      // A null document leaves every control as it was. IsLoadingData is not touched in that case.
      if (ReportSource != null)
      {
        // Assigning Text below fires TextChanged and so OnUpdate. While this flag is set, OnUpdate
        // leaves IsDirty alone, so a load does not mark the form as edited.
        this.IsLoadingData = true;

        // Get the SummaryParameters that are used to define the Summary data
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters");
        // If the document has no SummaryParameters element, no control changes, but the loading
        // flag is still cleared at the end.
        if (node != null)
        {
          XmlNode parameterNode = node.SelectSingleNode("HoursOfOperation");
          // A missing parameter element leaves this box holding whatever text it had before. A
          // second load over a smaller document does not blank it; only Clear does.
          if (parameterNode != null)
          {
            // Each of the three parts is read through SelectNodeTextOrReportError. Any error
            // reporting for a missing child happens inside that call, not here.
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            // FLP joins the three names into one display string. UpdateData later passes this same
            // text back to FLP(string) to split it into FacName, LocName and ParName again, so the
            // two conversions must stay in step.
            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbHoursOfOperation.Text = flp.ToString();
          }

          // The six sample boxes follow the same pattern. Element CFETurbidityN maps to box
          // atbCFETurbidityN, for N from 1 to 6.
          parameterNode = node.SelectSingleNode("CFETurbidity1");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbCFETurbidity1.Text = flp.ToString();
          }

          parameterNode = node.SelectSingleNode("CFETurbidity2");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbCFETurbidity2.Text = flp.ToString();
          }

          parameterNode = node.SelectSingleNode("CFETurbidity3");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbCFETurbidity3.Text = flp.ToString();
          }

          parameterNode = node.SelectSingleNode("CFETurbidity4");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbCFETurbidity4.Text = flp.ToString();
          }

          parameterNode = node.SelectSingleNode("CFETurbidity5");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbCFETurbidity5.Text = flp.ToString();
          }

          parameterNode = node.SelectSingleNode("CFETurbidity6");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbCFETurbidity6.Text = flp.ToString();
          }

          // MaxCFETurbidity and AvgPctTurbReduction use the same three-part pattern with no extra
          // children.
          parameterNode = node.SelectSingleNode("MaxCFETurbidity");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbMaxCFETurbidity.Text = flp.ToString();
          }          

          parameterNode = node.SelectSingleNode("AvgPctTurbReduction");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbAvgPctTurbReduction.Text = flp.ToString();
          }

            // PrimaryCoagulant carries one extra child beyond the three location parts.
            parameterNode = node.SelectSingleNode("PrimaryCoagulant");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbPrimaryCoagulant.Text = flp.ToString();
            // PrimaryCoagName is not part of the FLP string. It goes straight into the editable
            // name box as plain text.
            this.txtPrimaryCoagulantName.Text = parameterNode.SelectNodeTextOrReportError("PrimaryCoagName");
          }

          // FiltrationRate likewise carries one extra plain-text child.
          parameterNode = node.SelectSingleNode("FiltrationRate");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbFiltrationRate.Text = flp.ToString();
            // ApprovedMaxFiltRate is copied as text with no parsing or range check. Any string in
            // the document appears as is.
            this.txtApprovedMaxFiltRate.Text = parameterNode.SelectNodeTextOrReportError("ApprovedMaxFiltRate");
          }

          // TreatedFlowRate is the last parameter and uses only the three location parts.
          parameterNode = node.SelectSingleNode("TreatedFlowRate");
          if (parameterNode != null)
          {
            string FacName = parameterNode.SelectNodeTextOrReportError("FacName");
            string LocName = parameterNode.SelectNodeTextOrReportError("LocName");
            string ParName = parameterNode.SelectNodeTextOrReportError("ParName");

            FLP flp = new FLP(FacName, LocName, ParName);
            this.atbTreatedFlowRate.Text = flp.ToString();
          }
          
        }

        // Reached whenever ReportSource is not null, whether or not SummaryParameters was found.
        // Later user edits will set IsDirty again.
        this.IsLoadingData = false;
      }
    }

    /// <summary>
    /// Saves the forms controls to ZendeLia Report data.
    /// </summary>
    /// <param name="ReportSource">The ZendeLia Report data.</param>
    /// <param name="ItemID">The element item that is being edited.</param>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      // For a null document nothing is written and null is returned.
      if (ReportSource!=null)
      {
        // Get the SummaryParameters that are used to define the Summary data
        XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/SummaryParameters");
        // Without a SummaryParameters element the document is returned unchanged.
        if (node != null)
        {
          // For each of the parameters we need to update, find the parameter node 
          // and update it values with data from the associated control.
          XmlNode parameterNode = node.SelectSingleNode("HoursOfOperation");
          if (parameterNode != null)
          {
            // Splits the box's display text back into its three parts. This is the inverse of the
            // FLP.ToString call used in LoadData.
            FLP flp = new FLP(atbHoursOfOperation.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            // Only child elements that already exist are overwritten. A missing FacName, LocName
            // or ParName is skipped rather than created, so the document must already have the
            // full structure for a value to be saved.
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

          // The six sample elements are written back the same way from their matching boxes.
          parameterNode = node.SelectSingleNode("CFETurbidity1");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbCFETurbidity1.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

          parameterNode = node.SelectSingleNode("CFETurbidity2");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbCFETurbidity2.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

          parameterNode = node.SelectSingleNode("CFETurbidity3");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbCFETurbidity3.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

          parameterNode = node.SelectSingleNode("CFETurbidity4");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbCFETurbidity4.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

          parameterNode = node.SelectSingleNode("CFETurbidity5");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbCFETurbidity5.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

          parameterNode = node.SelectSingleNode("CFETurbidity6");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbCFETurbidity6.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

          // MaxCFETurbidity and AvgPctTurbReduction are written back with only the three location
          // parts.
          parameterNode = node.SelectSingleNode("MaxCFETurbidity");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbMaxCFETurbidity.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

          parameterNode = node.SelectSingleNode("AvgPctTurbReduction");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbAvgPctTurbReduction.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

          // PrimaryCoagulant writes the three location parts plus the free-text coagulant name.
          parameterNode = node.SelectSingleNode("PrimaryCoagulant");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbPrimaryCoagulant.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
            // The typed coagulant name is stored exactly as entered, with no trimming or
            // validation.
            replaceNode = parameterNode.SelectSingleNode("PrimaryCoagName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = txtPrimaryCoagulantName.Text;
            }
          }

          // FiltrationRate writes the three location parts plus the typed approved maximum.
          parameterNode = node.SelectSingleNode("FiltrationRate");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbFiltrationRate.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
            replaceNode = parameterNode.SelectSingleNode("ApprovedMaxFiltRate");
            if (replaceNode != null)
            {
              // The approved rate is saved as raw text. A non-numeric entry is written unchanged.
              replaceNode.InnerText = txtApprovedMaxFiltRate.Text;
            }
          }

          // TreatedFlowRate is the last parameter written back.
          parameterNode = node.SelectSingleNode("TreatedFlowRate");
          if (parameterNode != null)
          {
            FLP flp = new FLP(atbTreatedFlowRate.Text);
            XmlNode replaceNode = parameterNode.SelectSingleNode("FacName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.FacName;
            }
            replaceNode = parameterNode.SelectSingleNode("LocName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.LocName;
            }
            replaceNode = parameterNode.SelectSingleNode("ParName");
            if (replaceNode != null)
            {
              replaceNode.InnerText = flp.ParName;
            }
          }

        }
      }

      // Returns the same XmlDocument instance that was passed in, changed in place by the
      // InnerText assignments. IsDirty is not reset here.
      return ReportSource;
    }

    /// <summary>
    /// Blanks every edited field, including the two plain text boxes. Each assignment fires
    /// TextChanged, so outside a load this sets IsDirty to true. The document is not changed until
    /// UpdateData runs.
    /// </summary>
    public override void Clear()
    {
      atbHoursOfOperation.Text = "";
      atbCFETurbidity1.Text = "";
      atbCFETurbidity2.Text = "";
      atbCFETurbidity3.Text = "";
      atbCFETurbidity4.Text = "";
      atbCFETurbidity5.Text = "";
      atbCFETurbidity6.Text = "";
      atbMaxCFETurbidity.Text = "";
      atbAvgPctTurbReduction.Text = "";
      atbPrimaryCoagulant.Text = "";
      txtPrimaryCoagulantName.Text = "";
      atbFiltrationRate.Text = "";
      txtApprovedMaxFiltRate.Text = "";
      atbTreatedFlowRate.Text = "";
    }

    /// <summary>
    /// Shared button handler for every read-only box. The sender tells which box's button was
    /// pressed.
    /// </summary>
    private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
    {
      // Guards the cast. A sender of any other type is ignored.
      if (sender is ZendeLiaTextBox)
      {
        ZendeLiaTextBox zendeLiaTextBox = (ZendeLiaTextBox)sender;

        // The box's current text is parsed into an FLP and passed to GetFLP as the starting value.
        // A null result means no choice was made, and the box keeps its old text.
        FLP flp = GetFLP(new FLP(zendeLiaTextBox.Text));
        if (!(flp is null))
        {
          // Assigning the chosen value fires TextChanged, so a pick marks the form dirty.
          zendeLiaTextBox.Text = flp.ToString();
        }
      }
    }
    #endregion
    /// <summary>
    /// Shared TextChanged handler. It only ever sets IsDirty to true and never clears it.
    /// </summary>
    private void OnUpdate(object sender, EventArgs e)
    {
      // Skipped during LoadData so that filling controls from the document is not counted as an
      // edit.
      if (!IsLoadingData)
      {
        IsDirty = true;
      }
    }

    /// <summary>
    /// Reset clears the fields on screen only. Saved values stay in the document until UpdateData
    /// overwrites them with the blanked text.
    /// </summary>
    private void btnReset_Click(object sender, EventArgs e)
    {
      Clear();
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// InitializeComponent never assigns this field. It stays null and the check in Dispose skips
    /// it.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only when disposing is true. Base disposal always runs
      // afterward.
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.lblTitle = new System.Windows.Forms.Label();
            this.atbHoursOfOperation = new ZendeLia.ZendeLiaTextBox();
            this.lblHoursOfOperation = new System.Windows.Forms.Label();
            this.atbCFETurbidity1 = new ZendeLia.ZendeLiaTextBox();
            this.lblCFETurbidity1 = new System.Windows.Forms.Label();
            this.lblCFETurbidity6 = new System.Windows.Forms.Label();
            this.atbCFETurbidity6 = new ZendeLia.ZendeLiaTextBox();
            this.lblCFETurbidity5 = new System.Windows.Forms.Label();
            this.atbCFETurbidity5 = new ZendeLia.ZendeLiaTextBox();
            this.lblCFETurbidity4 = new System.Windows.Forms.Label();
            this.atbCFETurbidity4 = new ZendeLia.ZendeLiaTextBox();
            this.lblCFETurbidity3 = new System.Windows.Forms.Label();
            this.atbCFETurbidity3 = new ZendeLia.ZendeLiaTextBox();
            this.lblCFETurbidity2 = new System.Windows.Forms.Label();
            this.atbCFETurbidity2 = new ZendeLia.ZendeLiaTextBox();
            this.atbMaxCFETurbidity = new ZendeLia.ZendeLiaTextBox();
            this.lblMaxCFETurbidity = new System.Windows.Forms.Label();
            this.lblPrimaryCoagulant = new System.Windows.Forms.Label();
            this.txtPrimaryCoagulantName = new System.Windows.Forms.TextBox();
            this.atbPrimaryCoagulant = new ZendeLia.ZendeLiaTextBox();
            this.lblPrimaryCoagulantName = new System.Windows.Forms.Label();
            this.lblCFETurbidityHeading = new System.Windows.Forms.Label();
            this.lblApprovedMaxFiltRate = new System.Windows.Forms.Label();
            this.txtApprovedMaxFiltRate = new System.Windows.Forms.TextBox();
            this.lblFiltrationRate = new System.Windows.Forms.Label();
            this.atbFiltrationRate = new ZendeLia.ZendeLiaTextBox();
            this.atbTreatedFlowRate = new ZendeLia.ZendeLiaTextBox();
            this.lblTreatedFlowRate = new System.Windows.Forms.Label();
            this.atbAvgPctTurbReduction = new ZendeLia.ZendeLiaTextBox();
            this.lblAvgPctTurbReduction = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(46, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Filtration";
            // 
            // atbHoursOfOperation
            // 
            this.atbHoursOfOperation.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbHoursOfOperation.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbHoursOfOperation.Location = new System.Drawing.Point(20, 58);
            this.atbHoursOfOperation.Name = "atbHoursOfOperation";
            this.atbHoursOfOperation.ReadOnly = true;
            this.atbHoursOfOperation.Size = new System.Drawing.Size(340, 20);
            this.atbHoursOfOperation.TabIndex = 2;
            // 
            // lblHoursOfOperation
            // 
            this.lblHoursOfOperation.AutoSize = true;
            this.lblHoursOfOperation.Location = new System.Drawing.Point(12, 42);
            this.lblHoursOfOperation.Name = "lblHoursOfOperation";
            this.lblHoursOfOperation.Size = new System.Drawing.Size(99, 13);
            this.lblHoursOfOperation.TabIndex = 1;
            this.lblHoursOfOperation.Text = "Hours of Operation:";
            // 
            // atbCFETurbidity1
            // 
            this.atbCFETurbidity1.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbCFETurbidity1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCFETurbidity1.Location = new System.Drawing.Point(89, 102);
            this.atbCFETurbidity1.Name = "atbCFETurbidity1";
            this.atbCFETurbidity1.ReadOnly = true;
            this.atbCFETurbidity1.Size = new System.Drawing.Size(271, 20);
            this.atbCFETurbidity1.TabIndex = 5;
            // 
            // lblCFETurbidity1
            // 
            this.lblCFETurbidity1.AutoSize = true;
            this.lblCFETurbidity1.Location = new System.Drawing.Point(17, 105);
            this.lblCFETurbidity1.Name = "lblCFETurbidity1";
            this.lblCFETurbidity1.Size = new System.Drawing.Size(62, 13);
            this.lblCFETurbidity1.TabIndex = 4;
            this.lblCFETurbidity1.Text = "1st Sample:";
            // 
            // lblCFETurbidity6
            // 
            this.lblCFETurbidity6.AutoSize = true;
            this.lblCFETurbidity6.Location = new System.Drawing.Point(17, 235);
            this.lblCFETurbidity6.Name = "lblCFETurbidity6";
            this.lblCFETurbidity6.Size = new System.Drawing.Size(63, 13);
            this.lblCFETurbidity6.TabIndex = 14;
            this.lblCFETurbidity6.Text = "6th Sample:";
            // 
            // atbCFETurbidity6
            // 
            this.atbCFETurbidity6.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbCFETurbidity6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCFETurbidity6.Location = new System.Drawing.Point(89, 232);
            this.atbCFETurbidity6.Name = "atbCFETurbidity6";
            this.atbCFETurbidity6.ReadOnly = true;
            this.atbCFETurbidity6.Size = new System.Drawing.Size(271, 20);
            this.atbCFETurbidity6.TabIndex = 15;
            // 
            // lblCFETurbidity5
            // 
            this.lblCFETurbidity5.AutoSize = true;
            this.lblCFETurbidity5.Location = new System.Drawing.Point(17, 209);
            this.lblCFETurbidity5.Name = "lblCFETurbidity5";
            this.lblCFETurbidity5.Size = new System.Drawing.Size(63, 13);
            this.lblCFETurbidity5.TabIndex = 12;
            this.lblCFETurbidity5.Text = "5th Sample:";
            // 
            // atbCFETurbidity5
            // 
            this.atbCFETurbidity5.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbCFETurbidity5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCFETurbidity5.Location = new System.Drawing.Point(89, 206);
            this.atbCFETurbidity5.Name = "atbCFETurbidity5";
            this.atbCFETurbidity5.ReadOnly = true;
            this.atbCFETurbidity5.Size = new System.Drawing.Size(271, 20);
            this.atbCFETurbidity5.TabIndex = 13;
            // 
            // lblCFETurbidity4
            // 
            this.lblCFETurbidity4.AutoSize = true;
            this.lblCFETurbidity4.Location = new System.Drawing.Point(17, 183);
            this.lblCFETurbidity4.Name = "lblCFETurbidity4";
            this.lblCFETurbidity4.Size = new System.Drawing.Size(63, 13);
            this.lblCFETurbidity4.TabIndex = 10;
            this.lblCFETurbidity4.Text = "4th Sample:";
            // 
            // atbCFETurbidity4
            // 
            this.atbCFETurbidity4.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbCFETurbidity4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCFETurbidity4.Location = new System.Drawing.Point(89, 180);
            this.atbCFETurbidity4.Name = "atbCFETurbidity4";
            this.atbCFETurbidity4.ReadOnly = true;
            this.atbCFETurbidity4.Size = new System.Drawing.Size(271, 20);
            this.atbCFETurbidity4.TabIndex = 11;
            // 
            // lblCFETurbidity3
            // 
            this.lblCFETurbidity3.AutoSize = true;
            this.lblCFETurbidity3.Location = new System.Drawing.Point(17, 157);
            this.lblCFETurbidity3.Name = "lblCFETurbidity3";
            this.lblCFETurbidity3.Size = new System.Drawing.Size(63, 13);
            this.lblCFETurbidity3.TabIndex = 8;
            this.lblCFETurbidity3.Text = "3rd Sample:";
            // 
            // atbCFETurbidity3
            // 
            this.atbCFETurbidity3.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbCFETurbidity3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCFETurbidity3.Location = new System.Drawing.Point(89, 154);
            this.atbCFETurbidity3.Name = "atbCFETurbidity3";
            this.atbCFETurbidity3.ReadOnly = true;
            this.atbCFETurbidity3.Size = new System.Drawing.Size(271, 20);
            this.atbCFETurbidity3.TabIndex = 9;
            // 
            // lblCFETurbidity2
            // 
            this.lblCFETurbidity2.AutoSize = true;
            this.lblCFETurbidity2.Location = new System.Drawing.Point(17, 131);
            this.lblCFETurbidity2.Name = "lblCFETurbidity2";
            this.lblCFETurbidity2.Size = new System.Drawing.Size(66, 13);
            this.lblCFETurbidity2.TabIndex = 6;
            this.lblCFETurbidity2.Text = "2nd Sample:";
            // 
            // atbCFETurbidity2
            // 
            this.atbCFETurbidity2.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbCFETurbidity2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbCFETurbidity2.Location = new System.Drawing.Point(89, 128);
            this.atbCFETurbidity2.Name = "atbCFETurbidity2";
            this.atbCFETurbidity2.ReadOnly = true;
            this.atbCFETurbidity2.Size = new System.Drawing.Size(271, 20);
            this.atbCFETurbidity2.TabIndex = 7;
            // 
            // atbMaxCFETurbidity
            // 
            this.atbMaxCFETurbidity.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbMaxCFETurbidity.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbMaxCFETurbidity.Location = new System.Drawing.Point(20, 276);
            this.atbMaxCFETurbidity.Name = "atbMaxCFETurbidity";
            this.atbMaxCFETurbidity.ReadOnly = true;
            this.atbMaxCFETurbidity.Size = new System.Drawing.Size(340, 20);
            this.atbMaxCFETurbidity.TabIndex = 17;
            // 
            // lblMaxCFETurbidity
            // 
            this.lblMaxCFETurbidity.AutoSize = true;
            this.lblMaxCFETurbidity.Location = new System.Drawing.Point(12, 260);
            this.lblMaxCFETurbidity.Name = "lblMaxCFETurbidity";
            this.lblMaxCFETurbidity.Size = new System.Drawing.Size(120, 13);
            this.lblMaxCFETurbidity.TabIndex = 16;
            this.lblMaxCFETurbidity.Text = "Maximum CFE Turbidity:";
            // 
            // lblPrimaryCoagulant
            // 
            this.lblPrimaryCoagulant.AutoSize = true;
            this.lblPrimaryCoagulant.Location = new System.Drawing.Point(12, 344);
            this.lblPrimaryCoagulant.Name = "lblPrimaryCoagulant";
            this.lblPrimaryCoagulant.Size = new System.Drawing.Size(95, 13);
            this.lblPrimaryCoagulant.TabIndex = 20;
            this.lblPrimaryCoagulant.Text = "Primary Coagulant:";
            // 
            // txtPrimaryCoagulantName
            // 
            this.txtPrimaryCoagulantName.Location = new System.Drawing.Point(149, 385);
            this.txtPrimaryCoagulantName.Name = "txtPrimaryCoagulantName";
            this.txtPrimaryCoagulantName.Size = new System.Drawing.Size(211, 20);
            this.txtPrimaryCoagulantName.TabIndex = 23;
            // 
            // atbPrimaryCoagulant
            // 
            this.atbPrimaryCoagulant.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbPrimaryCoagulant.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbPrimaryCoagulant.Location = new System.Drawing.Point(20, 360);
            this.atbPrimaryCoagulant.Name = "atbPrimaryCoagulant";
            this.atbPrimaryCoagulant.ReadOnly = true;
            this.atbPrimaryCoagulant.Size = new System.Drawing.Size(340, 20);
            this.atbPrimaryCoagulant.TabIndex = 21;
            // 
            // lblPrimaryCoagulantName
            // 
            this.lblPrimaryCoagulantName.AutoSize = true;
            this.lblPrimaryCoagulantName.Location = new System.Drawing.Point(17, 388);
            this.lblPrimaryCoagulantName.Name = "lblPrimaryCoagulantName";
            this.lblPrimaryCoagulantName.Size = new System.Drawing.Size(126, 13);
            this.lblPrimaryCoagulantName.TabIndex = 22;
            this.lblPrimaryCoagulantName.Text = "Primary Coagulant Name:";
            // 
            // lblCFETurbidityHeading
            // 
            this.lblCFETurbidityHeading.AutoSize = true;
            this.lblCFETurbidityHeading.Location = new System.Drawing.Point(12, 86);
            this.lblCFETurbidityHeading.Name = "lblCFETurbidityHeading";
            this.lblCFETurbidityHeading.Size = new System.Drawing.Size(246, 13);
            this.lblCFETurbidityHeading.TabIndex = 3;
            this.lblCFETurbidityHeading.Text = "Combined Filter Effluent Turbidity:  4-hour Samples:";
            // 
            // lblApprovedMaxFiltRate
            // 
            this.lblApprovedMaxFiltRate.AutoSize = true;
            this.lblApprovedMaxFiltRate.Location = new System.Drawing.Point(20, 456);
            this.lblApprovedMaxFiltRate.Name = "lblApprovedMaxFiltRate";
            this.lblApprovedMaxFiltRate.Size = new System.Drawing.Size(127, 13);
            this.lblApprovedMaxFiltRate.TabIndex = 26;
            this.lblApprovedMaxFiltRate.Text = "Approved Max. Filt. Rate:";
            // 
            // txtApprovedMaxFiltRate
            // 
            this.txtApprovedMaxFiltRate.Location = new System.Drawing.Point(149, 453);
            this.txtApprovedMaxFiltRate.Name = "txtApprovedMaxFiltRate";
            this.txtApprovedMaxFiltRate.Size = new System.Drawing.Size(74, 20);
            this.txtApprovedMaxFiltRate.TabIndex = 27;
            // 
            // lblFiltrationRate
            // 
            this.lblFiltrationRate.AutoSize = true;
            this.lblFiltrationRate.Location = new System.Drawing.Point(12, 411);
            this.lblFiltrationRate.Name = "lblFiltrationRate";
            this.lblFiltrationRate.Size = new System.Drawing.Size(75, 13);
            this.lblFiltrationRate.TabIndex = 24;
            this.lblFiltrationRate.Text = "Filtration Rate:";
            // 
            // atbFiltrationRate
            // 
            this.atbFiltrationRate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbFiltrationRate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbFiltrationRate.Location = new System.Drawing.Point(20, 427);
            this.atbFiltrationRate.Name = "atbFiltrationRate";
            this.atbFiltrationRate.ReadOnly = true;
            this.atbFiltrationRate.Size = new System.Drawing.Size(340, 20);
            this.atbFiltrationRate.TabIndex = 25;
            // 
            // atbTreatedFlowRate
            // 
            this.atbTreatedFlowRate.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbTreatedFlowRate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbTreatedFlowRate.Location = new System.Drawing.Point(20, 495);
            this.atbTreatedFlowRate.Name = "atbTreatedFlowRate";
            this.atbTreatedFlowRate.ReadOnly = true;
            this.atbTreatedFlowRate.Size = new System.Drawing.Size(340, 20);
            this.atbTreatedFlowRate.TabIndex = 29;
            // 
            // lblTreatedFlowRate
            // 
            this.lblTreatedFlowRate.AutoSize = true;
            this.lblTreatedFlowRate.Location = new System.Drawing.Point(12, 479);
            this.lblTreatedFlowRate.Name = "lblTreatedFlowRate";
            this.lblTreatedFlowRate.Size = new System.Drawing.Size(98, 13);
            this.lblTreatedFlowRate.TabIndex = 28;
            this.lblTreatedFlowRate.Text = "Treated Flow Rate:";
            // 
            // atbAvgPctTurbReduction
            // 
            this.atbAvgPctTurbReduction.ZendeLia_Mode = ZendeLia.ZendeLiaTextBoxMode.Modal;
            this.atbAvgPctTurbReduction.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.atbAvgPctTurbReduction.Location = new System.Drawing.Point(20, 318);
            this.atbAvgPctTurbReduction.Name = "atbAvgPctTurbReduction";
            this.atbAvgPctTurbReduction.ReadOnly = true;
            this.atbAvgPctTurbReduction.Size = new System.Drawing.Size(340, 20);
            this.atbAvgPctTurbReduction.TabIndex = 19;
            // 
            // lblAvgPctTurbReduction
            // 
            this.lblAvgPctTurbReduction.AutoSize = true;
            this.lblAvgPctTurbReduction.Location = new System.Drawing.Point(12, 302);
            this.lblAvgPctTurbReduction.Name = "lblAvgPctTurbReduction";
            this.lblAvgPctTurbReduction.Size = new System.Drawing.Size(185, 13);
            this.lblAvgPctTurbReduction.TabIndex = 18;
            this.lblAvgPctTurbReduction.Text = "Average Percent Turbidity Reduction:";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(300, 9);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(60, 22);
            this.btnReset.TabIndex = 30;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // frmFiltration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.atbAvgPctTurbReduction);
            this.Controls.Add(this.lblAvgPctTurbReduction);
            this.Controls.Add(this.atbTreatedFlowRate);
            this.Controls.Add(this.lblTreatedFlowRate);
            this.Controls.Add(this.atbFiltrationRate);
            this.Controls.Add(this.lblFiltrationRate);
            this.Controls.Add(this.txtApprovedMaxFiltRate);
            this.Controls.Add(this.lblApprovedMaxFiltRate);
            this.Controls.Add(this.lblCFETurbidityHeading);
            this.Controls.Add(this.lblCFETurbidity6);
            this.Controls.Add(this.atbCFETurbidity6);
            this.Controls.Add(this.lblCFETurbidity5);
            this.Controls.Add(this.lblPrimaryCoagulantName);
            this.Controls.Add(this.atbCFETurbidity5);
            this.Controls.Add(this.atbPrimaryCoagulant);
            this.Controls.Add(this.lblCFETurbidity4);
            this.Controls.Add(this.txtPrimaryCoagulantName);
            this.Controls.Add(this.atbCFETurbidity4);
            this.Controls.Add(this.lblPrimaryCoagulant);
            this.Controls.Add(this.lblCFETurbidity3);
            this.Controls.Add(this.atbMaxCFETurbidity);
            this.Controls.Add(this.atbCFETurbidity3);
            this.Controls.Add(this.lblMaxCFETurbidity);
            this.Controls.Add(this.lblCFETurbidity2);
            this.Controls.Add(this.atbCFETurbidity2);
            this.Controls.Add(this.atbHoursOfOperation);
            this.Controls.Add(this.lblCFETurbidity1);
            this.Controls.Add(this.atbCFETurbidity1);
            this.Controls.Add(this.lblHoursOfOperation);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFiltration";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "frmLimits";
            this.ResumeLayout(false);
            this.PerformLayout();

    }
		#endregion

        /// <summary>
        /// The ZendeLiaTextBox fields are set ReadOnly in InitializeComponent. Their text therefore
        /// changes only through LoadData, Clear or the picker button.
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        private ZendeLiaTextBox atbHoursOfOperation;
        private System.Windows.Forms.Label lblHoursOfOperation;
        private ZendeLiaTextBox atbCFETurbidity1;
        private System.Windows.Forms.Label lblCFETurbidity1;
        private System.Windows.Forms.Label lblCFETurbidity6;
        private ZendeLiaTextBox atbCFETurbidity6;
        private System.Windows.Forms.Label lblCFETurbidity5;
        private ZendeLiaTextBox atbCFETurbidity5;
        private System.Windows.Forms.Label lblCFETurbidity4;
        private ZendeLiaTextBox atbCFETurbidity4;
        private System.Windows.Forms.Label lblCFETurbidity3;
        private ZendeLiaTextBox atbCFETurbidity3;
        private System.Windows.Forms.Label lblCFETurbidity2;
        private ZendeLiaTextBox atbCFETurbidity2;
        private ZendeLiaTextBox atbMaxCFETurbidity;
        private System.Windows.Forms.Label lblMaxCFETurbidity;
        private System.Windows.Forms.Label lblPrimaryCoagulant;
        /// <summary>
        /// Editable plain text box. Its content is saved as the PrimaryCoagName child of the
        /// PrimaryCoagulant element.
        /// </summary>
        private System.Windows.Forms.TextBox txtPrimaryCoagulantName;
        private ZendeLiaTextBox atbPrimaryCoagulant;
        private System.Windows.Forms.Label lblPrimaryCoagulantName;
        private System.Windows.Forms.Label lblCFETurbidityHeading;
        private System.Windows.Forms.Label lblApprovedMaxFiltRate;
        /// <summary>
        /// Editable plain text box. Its content is saved as the ApprovedMaxFiltRate child of the
        /// FiltrationRate element.
        /// </summary>
        private System.Windows.Forms.TextBox txtApprovedMaxFiltRate;
        private System.Windows.Forms.Label lblFiltrationRate;
        private ZendeLiaTextBox atbFiltrationRate;
        private ZendeLiaTextBox atbTreatedFlowRate;
        private System.Windows.Forms.Label lblTreatedFlowRate;
        private ZendeLiaTextBox atbAvgPctTurbReduction;
        private System.Windows.Forms.Label lblAvgPctTurbReduction;
        /// <summary>
        /// Wired in InitializeComponent to btnReset_Click, which calls Clear.
        /// </summary>
        private System.Windows.Forms.Button btnReset;
    }
}
