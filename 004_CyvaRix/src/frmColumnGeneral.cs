using System;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// Column page: edits CyvaRix/Data/C{n} (FacName, LocName, ParName and, where the report keeps
    /// them for its columns, Header and Decimal) the way frmColumnGeneral14 does for its own column.
    /// frmColumnGeneral1 to 13 name it for their column, so each keeps its own page name for the
    /// navigation regions.
    /// </summary>
    public partial class frmColumnGeneral : ZendeLia.baseReportDialog
    {
        private readonly int _column;
        private ZendeLia.FLP _flp = new FLP();

        public frmColumnGeneral() : this(1) { }

        protected frmColumnGeneral(int Column)
        {
            _column = Column;
            InitializeComponent();
            this.Name = this.GetType().Name;
            this.Text = this.Name;
            this.lblColumn.Text = "Column " + Column;
            this.atbLocationParameter.TextChanged += new System.EventHandler(OnUpdate);
            this.txtHeader.TextChanged += new System.EventHandler(OnUpdate);
            this.nupdnDecimal.ValueChanged += new System.EventHandler(OnUpdate);
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            if (ReportSource == null)
                return;
            this.IsLoadingData = true;
            XmlNode node = ReportSource.SelectSingleNode("CyvaRix/Data/C" + _column);
            if (node != null)
            {
                this._flp = new FLP(node.SelectNodeTextOrReportError("FacName"),
                                    node.SelectNodeTextOrReportError("LocName"),
                                    node.SelectNodeTextOrReportError("ParName"));
                this.atbLocationParameter.Text = this._flp.ToString();
                XmlNode header = node.SelectSingleNode("Header"), dec = node.SelectSingleNode("Decimal");
                this.lblHeader.Visible = this.txtHeader.Visible = header != null;
                this.lblDecimal.Visible = this.nupdnDecimal.Visible = dec != null;
                this.txtHeader.Text = header == null ? null : header.InnerText;
                int int_Decimal;
                this.nupdnDecimal.Value = dec != null && int.TryParse(dec.InnerText, out int_Decimal) ? int_Decimal : 0;
            }
            this.IsLoadingData = false;
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode node = ReportSource == null ? null : ReportSource.SelectSingleNode("CyvaRix/Data/C" + _column);
            if (node != null)
            {
                SetText(node, "FacName", this._flp.FacName);
                SetText(node, "LocName", this._flp.LocName);
                SetText(node, "ParName", this._flp.ParName);
                SetText(node, "Header", this.txtHeader.Text);
                SetText(node, "Decimal", this.nupdnDecimal.Value.ToString());
            }
            return ReportSource;
        }

        // Only elements that already exist are written, as on the column pages beside this one.
        private static void SetText(XmlNode Parent, string Name, string Text)
        {
            XmlNode child = Parent.SelectSingleNode(Name);
            if (child != null)
                child.InnerText = Text;
        }

        public override void Clear()
        {
            this._flp = new ZendeLia.FLP();
            this.atbLocationParameter.Text = null;
            this.txtHeader.Text = null;
            this.nupdnDecimal.Value = 0;
        }

        private void atbLocationParameter_OnButtonClick(object sender, EventArgs e)
        {
            ZendeLia.FLP flp = base.GetFLP(this._flp);
            if (flp != null)
            {
                this._flp = flp;
                this.atbLocationParameter.Text = this._flp.ToString();
                this.nupdnDecimal.Value = (decimal)this._flp.Decimal;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!this.IsLoadingData)
                this.IsDirty = true;
        }
    }
}
