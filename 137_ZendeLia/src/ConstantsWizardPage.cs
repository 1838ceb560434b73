using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace ZendeLia
{
    /// <summary>
    /// Chart wizard page for the calculated constant lines and strips (bands): each one is
    /// computed from one series (ZendeLiaConstantLine / ZendeLiaStrip on the Y axis). The page
    /// lists them, adds one for the chosen series and calculation, and removes the selected one;
    /// the chart beside it is the wizard's working copy.
    /// </summary>
    public class ConstantsWizardPage : DevExpress.XtraCharts.Wizard.WizardControlBase
    {
        public double SplitterPercentage { get; set; } = 43d;

        private readonly SplitContainer splitContainer = new SplitContainer { Dock = DockStyle.Fill };
        private readonly ListBox lstItems = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly ComboBox cmbSeries = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ComboBox cmbCalcType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ZendeLiaChart chart = new ZendeLiaChart { Dock = DockStyle.Fill };

        public ConstantsWizardPage()
        {
            Dock = DockStyle.Fill;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            var btnAdd = new Button { Text = "Add", AutoSize = true };
            var btnRemove = new Button { Text = "Remove", AutoSize = true };
            btnAdd.Click += (s, e) => AddItem();
            btnRemove.Click += (s, e) => RemoveItem();
            buttons.Controls.AddRange(new Control[] { btnAdd, btnRemove });
            foreach (ConstantLineCalcType t in Enum.GetValues(typeof(ConstantLineCalcType)))
                cmbCalcType.Items.Add(new ComboBoxItem("Line: " + t.GetDescription(), t));
            foreach (StripCalcType t in Enum.GetValues(typeof(StripCalcType)))
                cmbCalcType.Items.Add(new ComboBoxItem("Band: " + t.GetDescription(), t));
            cmbCalcType.SelectedIndex = 0;
            splitContainer.Panel1.Controls.AddRange(new Control[] { lstItems, buttons, cmbCalcType, cmbSeries });
            splitContainer.Panel2.Controls.Add(chart);
            splitContainer.SplitterMoved += (s, e) => SplitterPercentage = splitContainer.SplitterDistance * 100d / Math.Max(1, splitContainer.Width);
            Controls.Add(splitContainer);
        }

        private XYDiagram Diagram => chart.Diagram as XYDiagram;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            splitContainer.SplitterDistance = Math.Max(splitContainer.Panel1MinSize, (int)(splitContainer.Width * SplitterPercentage / 100d));
            cmbSeries.Items.Clear();
            foreach (Series s in chart.Series) cmbSeries.Items.Add(s.Name);
            if (cmbSeries.Items.Count > 0) cmbSeries.SelectedIndex = 0;
            LoadItems();
        }

        private void LoadItems()
        {
            lstItems.Items.Clear();
            if (Diagram == null) return;
            foreach (ZendeLiaConstantLine line in Diagram.AxisY.ConstantLines.OfType<ZendeLiaConstantLine>())
                lstItems.Items.Add(new ComboBoxItem(line.Name, line));
            foreach (ZendeLiaStrip strip in Diagram.AxisY.Strips.OfType<ZendeLiaStrip>())
                lstItems.Items.Add(new ComboBoxItem(strip.Name, strip));
        }

        private void AddItem()
        {
            if (Diagram == null || cmbSeries.SelectedIndex < 0) return;
            object type = ((ComboBoxItem)cmbCalcType.SelectedItem).Tag;
            string name = cmbSeries.Text + " " + ((Enum)type).GetDescription();
            if (type is ConstantLineCalcType)
                Diagram.AxisY.ConstantLines.Add(new ZendeLiaConstantLine(cmbSeries.SelectedIndex, (ConstantLineCalcType)type) { Name = name });
            else
                Diagram.AxisY.Strips.Add(new ZendeLiaStrip(cmbSeries.SelectedIndex, (StripCalcType)type) { Name = name });
            LoadItems();
            chart.Invalidate();
        }

        private void RemoveItem()
        {
            var item = lstItems.SelectedItem as ComboBoxItem;
            if (item == null) return;
            if (item.Tag is ConstantLine) Diagram.AxisY.ConstantLines.Remove((ConstantLine)item.Tag);
            else Diagram.AxisY.Strips.Remove((Strip)item.Tag);
            LoadItems();
            chart.Invalidate();
        }
    }
}
