/*
 * Edits the report's general information, fifteen free-text fields kept as child elements of
 * CyvaRix/Data/GeneralInformation. LoadData copies each element's text into its text box,
 * UpdateData writes each box back into its element, and Clear empties them all. No value is parsed
 * or checked, so whatever is typed is stored as text. Each box's TextChanged event runs OnUpdate,
 * which marks the dialog dirty except while LoadData is setting the boxes.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
  public partial class frmGeneralInformation : ZendeLia.baseReportDialog
  {
    /// <summary>
    /// A new field needs its own subscription here, in addition to its lines in LoadData,
    /// UpdateData and Clear; without it, edits to that field never flag the dialog as dirty.
    /// </summary>
    public frmGeneralInformation()
    {
      InitializeComponent();
      this.txtPWSID.TextChanged += new EventHandler(OnUpdate);
      this.txtPWSName.TextChanged += new EventHandler(OnUpdate);
      this.txtCounty.TextChanged += new EventHandler(OnUpdate);
      this.txtSubmittedBy.TextChanged += new EventHandler(OnUpdate);
      this.txtSourceID.TextChanged += new EventHandler(OnUpdate);
      this.txtSourceName.TextChanged += new EventHandler(OnUpdate);
      this.txtPlantID.TextChanged += new EventHandler(OnUpdate);
      this.txtCertificationNumber.TextChanged += new EventHandler(OnUpdate);
      this.txtTelephoneNumber.TextChanged += new EventHandler(OnUpdate);
      this.txtPopulationServed.TextChanged += new EventHandler(OnUpdate);
      this.txtMinGrabReq.TextChanged += new EventHandler(OnUpdate);
      this.txtMeasuredContinuously.TextChanged += new EventHandler(OnUpdate);
      this.txtLogRequired.TextChanged += new EventHandler(OnUpdate);
      this.txtRemovalCredit.TextChanged += new EventHandler(OnUpdate);
      this.txtLogReduction.TextChanged += new EventHandler(OnUpdate);
      
      this.txtPWSID.Focus();
    }

    public override void LoadData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // This is set before the assignments below because each one raises TextChanged, which
        // would otherwise make OnUpdate flag an unchanged report as dirty.
        IsLoadingData = true;

        XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
        // With no GeneralInformation node, the boxes keep their current text.
        if (Node != null)
        {
          this.txtPWSID.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "PWSID");
          this.txtPWSName.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "PWSName");
          this.txtCounty.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "County");
          this.txtSubmittedBy.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "SubmittedBy");
          this.txtSourceID.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "SourceID");
          this.txtSourceName.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "SourceName");
          this.txtPlantID.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "PlantID");
          this.txtCertificationNumber.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "CertificationNumber");
          this.txtTelephoneNumber.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "TelephoneNumber");
          this.txtPopulationServed.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "PopulationServed");
          // From here on the element names differ from the box names: MinGrabSamplesReq,
          // ResidualContinuous, OverallTreatmentReq, FiltRemovalCredit and
          // ReqDisinfectionReduction feed txtMinGrabReq, txtMeasuredContinuously, txtLogRequired,
          // txtRemovalCredit and txtLogReduction. UpdateData uses the same pairing.
          this.txtMinGrabReq.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "MinGrabSamplesReq");
          this.txtMeasuredContinuously.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "ResidualContinuous");
          this.txtLogRequired.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "OverallTreatmentReq");
          this.txtRemovalCredit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "FiltRemovalCredit");
          this.txtLogReduction.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(Node, "ReqDisinfectionReduction");
         
        }
        IsLoadingData = false;
      }
    }
    /// <summary>
    /// Writes into the document passed in and returns that same instance. An element missing from
    /// the node is skipped rather than created, so that box's text is not stored.
    /// </summary>
    public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
    {
      if (ReportSource != null)
      {
        // A null document or a missing GeneralInformation node returns the document unchanged.
        XmlNode Node = ReportSource.SelectSingleNode("CyvaRix/Data/GeneralInformation");
        if (Node != null)
        {
          XmlNode Child = Node.SelectSingleNode("PWSID");
          if (Child != null) Child.InnerText = this.txtPWSID.Text;
          Child = Node.SelectSingleNode("PWSName");
          if (Child != null) Child.InnerText = this.txtPWSName.Text;
          Child = Node.SelectSingleNode("County");
          if (Child != null) Child.InnerText = this.txtCounty.Text;
          Child = Node.SelectSingleNode("SubmittedBy");
          if (Child != null) Child.InnerText = this.txtSubmittedBy.Text;
          Child = Node.SelectSingleNode("SourceID");
          if (Child != null) Child.InnerText = this.txtSourceID.Text;
          Child = Node.SelectSingleNode("SourceName");
          if (Child != null) Child.InnerText = this.txtSourceName.Text;
          Child = Node.SelectSingleNode("PlantID");
          if (Child != null) Child.InnerText = this.txtPlantID.Text;
          Child = Node.SelectSingleNode("CertificationNumber");
          if (Child != null) Child.InnerText = this.txtCertificationNumber.Text;
          Child = Node.SelectSingleNode("TelephoneNumber");
          if (Child != null) Child.InnerText = this.txtTelephoneNumber.Text;
          Child = Node.SelectSingleNode("PopulationServed");
          if (Child != null) Child.InnerText = this.txtPopulationServed.Text;
          Child = Node.SelectSingleNode("MinGrabSamplesReq");
          if (Child != null) Child.InnerText = this.txtMinGrabReq.Text;
          Child = Node.SelectSingleNode("ResidualContinuous");
          if (Child != null) Child.InnerText = this.txtMeasuredContinuously.Text;
          Child = Node.SelectSingleNode("OverallTreatmentReq");
          if (Child != null) Child.InnerText = this.txtLogRequired.Text;
          Child = Node.SelectSingleNode("FiltRemovalCredit");
          if (Child != null) Child.InnerText = this.txtRemovalCredit.Text;
          Child = Node.SelectSingleNode("ReqDisinfectionReduction");
          if (Child != null) Child.InnerText = this.txtLogReduction.Text;
         

        }
      }
      return ReportSource;
    }
    /// <summary>
    /// Each assignment raises TextChanged only if the box held text, so clearing outside LoadData
    /// marks the dialog dirty when any field was non-empty.
    /// </summary>
    public override void Clear()
    {
      this.txtPWSID.Text = "";
      this.txtPWSName.Text = "";
      this.txtCounty.Text = "";
      this.txtSubmittedBy.Text = "";
      this.txtSourceID.Text = "";
      this.txtSourceName.Text = "";
      this.txtPlantID.Text = "";
      this.txtCertificationNumber.Text = "";
      this.txtTelephoneNumber.Text = "";
      this.txtPopulationServed.Text = "";
      this.txtMinGrabReq.Text = "";
      this.txtMeasuredContinuously.Text = "";
      this.txtLogRequired.Text = "";
      this.txtRemovalCredit.Text = "";
      this.txtLogReduction.Text = "";
    }

    /// <summary>
    /// All fifteen boxes share this handler. The sender is not inspected, so a change to any box
    /// sets the same IsDirty flag.
    /// </summary>
    void OnUpdate(object sender, EventArgs e)
    {
      if (!IsLoadingData)
        IsDirty = true;
    }

  }
}
