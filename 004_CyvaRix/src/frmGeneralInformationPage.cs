using System;
using System.Windows.Forms;
using System.Xml;
using ZendeLia;

namespace CyvaRix
{
    /// <summary>
    /// General Information page: one text box per element of CyvaRix/Data/GeneralInformation
    /// that the report keeps. A report's frmGeneralInformation names its elements and captions;
    /// a page for another element of CyvaRix/Data (e.g. Reporting) names that element too, and a
    /// page for the rows of a list report names "Sections/Section[{0}]" (row ItemID + 1).
    /// </summary>
    public class frmGeneralInformationPage : baseReportDialog
    {
        private readonly string[] _names;
        private readonly string _node;
        private readonly TextBox[] _boxes;

        public frmGeneralInformationPage() : this(new string[0], new string[0]) { }

        protected frmGeneralInformationPage(string[] Names, string[] Captions, string Node = "GeneralInformation", string Title = "General Information")
        {
            _names = Names;
            _node = "CyvaRix/Data/" + Node;
            _boxes = new TextBox[Names.Length];
            this.SuspendLayout();
            this.Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(12, 9), Text = Title });
            int step = Math.Min(49, 490 / Math.Max(1, Names.Length));
            for (int i = 0; i < Names.Length; i++)
            {
                this.Controls.Add(new Label { AutoSize = true, Location = new System.Drawing.Point(15, 40 + step * i), Text = Captions[i] });
                _boxes[i] = new TextBox { Location = new System.Drawing.Point(23, 53 + step * i), Size = new System.Drawing.Size(200, 20), TabIndex = i + 1 };
                _boxes[i].TextChanged += new EventHandler(OnUpdate);
                this.Controls.Add(_boxes[i]);
            }
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 535);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = this.GetType().Name;
            this.Text = this.Name;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public override void LoadData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode ndata = ReportSource == null ? null : ReportSource.SelectSingleNode(string.Format(_node, ItemID + 1));
            if (ndata != null)
            {
                IsLoadingData = true;
                for (int i = 0; i < _names.Length; i++)
                    _boxes[i].Text = ndata.SelectNodeTextOrReportError(_names[i]);
                IsLoadingData = false;
            }
        }

        public override XmlDocument UpdateData(XmlDocument ReportSource, int ItemID)
        {
            XmlNode ndata = ReportSource == null ? null : ReportSource.SelectSingleNode(string.Format(_node, ItemID + 1));
            // Each element is written only if it already exists.
            for (int i = 0; ndata != null && i < _names.Length; i++)
            {
                XmlNode nInfo = ndata.SelectSingleNode(_names[i]);
                if (nInfo != null)
                    nInfo.InnerText = _boxes[i].Text;
            }
            return ReportSource;
        }

        public override void Clear()
        {
            foreach (TextBox box in _boxes)
                box.Text = null;
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            if (!IsLoadingData)
                IsDirty = true;
        }
    }
}
