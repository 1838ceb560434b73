/*
 * Edits six row settings, each a multi-line header text and a limit, stored as Header and Limit
 * child nodes of Row1 to Row6 under CyvaRix/Data in the report XML. LoadData copies those nodes
 * into the text boxes, UpdateData writes the boxes back into the same document, and Clear empties
 * them. Every box's TextChanged event goes to OnUpdate, which sets IsDirty unless IsLoadingData is
 * raised, so values filled in from XML are not treated as edits. UpdateData only reads the boxes,
 * so it saves whatever LoadData or the user last put there.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CyvaRix
{
    public partial class frmRowHeaders : ZendeLia.baseReportDialog
    {
        public frmRowHeaders()
        {
            InitializeComponent();
            // Handlers are attached only after InitializeComponent has created the boxes. All
            // twelve boxes share one handler, and any box added in the designer must also be
            // hooked here, or edits to it will not set IsDirty.
            this.txtR1Header.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR1Limit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR2Header.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR2Limit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR3Header.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR3Limit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR4Header.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR4Limit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR5Header.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR5Limit.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR6Header.TextChanged += new System.EventHandler(this.OnUpdate);
            this.txtR6Limit.TextChanged += new System.EventHandler(this.OnUpdate);
        }

        /// <summary>
        /// Copies Header and Limit for Row1..Row6 under CyvaRix/Data into the text boxes. A null
        /// document leaves every box as it was, and a missing row node leaves that row's two boxes
        /// unchanged, so call Clear first if stale values must not carry over.
        /// </summary>
        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            // A null document also skips the IsLoadingData toggling, so the flag keeps whatever
            // value it already had.
            if(ReportSource != null)
            {
                // Raised so the TextChanged events fired by the assignments below reach OnUpdate
                // without setting IsDirty. It is lowered again only after the last row has been
                // read.
                this.IsLoadingData = true;

                // These paths are resolved from the document node, so their first step must match
                // the root element. A document whose root is not CyvaRix matches no row, and
                // nothing is loaded.
                XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row1");
                if(xnode != null)
                {
                    // The header box is set up in the designer with MaxLines = 4 and
                    // AcceptsReturn. The Limit text goes into a plain TextBox as a raw string,
                    // with no numeric parsing.
                    this.txtR1Header.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Header");
                    this.txtR1Limit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Limit");
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row2");
                if(xnode != null)
                {
                    this.txtR2Header.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Header");
                    this.txtR2Limit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Limit");
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row3");
                if(xnode != null)
                {
                    this.txtR3Header.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Header");
                    this.txtR3Limit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Limit");
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row4");
                if(xnode != null)
                {
                    this.txtR4Header.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Header");
                    this.txtR4Limit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Limit");
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row5");
                if(xnode != null)
                {
                    this.txtR5Header.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Header");
                    this.txtR5Limit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Limit");
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row6");
                if(xnode != null)
                {
                    this.txtR6Header.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Header");
                    this.txtR6Limit.Text = ZendeLia.XmlNodeEx.SelectNodeTextOrReportError(xnode, "Limit");
                }
                this.IsLoadingData = false;
            }
        }

        /// <summary>
        /// Writes the twelve box values into the passed document in place and returns that same
        /// reference. A null document is returned as null, and nothing is written.
        /// </summary>
        public override XmlDocument UpdateData(XmlDocument ReportSource, Int32 ItemID)
        {
            if(ReportSource != null)
            {
                // Only nodes that already exist are updated, and a missing Row, Header or Limit
                // node is skipped rather than created. The document's shape therefore decides what
                // gets saved. For example, if Row3 has a Header but no Limit, txtR3Header is saved
                // and txtR3Limit is dropped.
                XmlNode xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row1");
                if (xnode != null)
                {
                    XmlNode sxnode = xnode.SelectSingleNode("Header");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR1Header.Text;
                    }
                    sxnode = xnode.SelectSingleNode("Limit");
                    if (sxnode != null)
                    {
                        // InnerText replaces any existing children of the Limit node with this
                        // text, stored exactly as typed, with no conversion or range check.
                        sxnode.InnerText = this.txtR1Limit.Text;
                    }
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row2");
                if (xnode != null)
                {
                    XmlNode sxnode = xnode.SelectSingleNode("Header");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR2Header.Text;
                    }
                    sxnode = xnode.SelectSingleNode("Limit");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR2Limit.Text;
                    }
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row3");
                if (xnode != null)
                {
                    XmlNode sxnode = xnode.SelectSingleNode("Header");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR3Header.Text;
                    }
                    sxnode = xnode.SelectSingleNode("Limit");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR3Limit.Text;
                    }
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row4");
                if (xnode != null)
                {
                    XmlNode sxnode = xnode.SelectSingleNode("Header");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR4Header.Text;
                    }
                    sxnode = xnode.SelectSingleNode("Limit");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR4Limit.Text;
                    }
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row5");
                if (xnode != null)
                {
                    XmlNode sxnode = xnode.SelectSingleNode("Header");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR5Header.Text;
                    }
                    sxnode = xnode.SelectSingleNode("Limit");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR5Limit.Text;
                    }
                }
                xnode = ReportSource.SelectSingleNode("CyvaRix/Data/Row6");
                if (xnode != null)
                {
                    XmlNode sxnode = xnode.SelectSingleNode("Header");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR6Header.Text;
                    }
                    sxnode = xnode.SelectSingleNode("Limit");
                    if (sxnode != null)
                    {
                        sxnode.InnerText = this.txtR6Limit.Text;
                    }
                }
            }

            return ReportSource;
        }

        /// <summary>
        /// Assigning null empties each box. IsLoadingData is not raised here, so any box whose text
        /// actually changes fires TextChanged, and through OnUpdate that sets IsDirty unless the
        /// caller has raised the flag first.
        /// </summary>
        public override void Clear()
        {
            this.txtR1Header.Text = null;
            this.txtR1Limit.Text = null;
            this.txtR2Header.Text = null;
            this.txtR2Limit.Text = null;
            this.txtR3Header.Text = null;
            this.txtR3Limit.Text = null;
            this.txtR4Header.Text = null;
            this.txtR4Limit.Text = null;
            this.txtR5Header.Text = null;
            this.txtR5Limit.Text = null;
            this.txtR6Header.Text = null;
            this.txtR6Limit.Text = null;
        }

        /// <summary>
        /// Only ever sets IsDirty to true; nothing in this class sets it back to false. The sender
        /// is ignored, so an edit to any of the twelve boxes has the same effect.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
            {
                this.IsDirty = true;
            }
        }
    }
}
