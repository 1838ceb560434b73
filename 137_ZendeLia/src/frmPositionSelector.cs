using System;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace ZendeLia
{
    /// <summary>
    /// Drop-down of a pattern field set to PositionSelector: one button per compass position;
    /// a click sets the field's Position and closes.
    /// </summary>
    public class frmPositionSelector : Form
    {
        public frmPositionSelector(ZendeLiaPatternTextbox PatternTextBox)
        {
            if (PatternTextBox == null)
                throw new ArgumentNullException("PatternTextBox", "Parameter 'PatternTextBox' must be a valid reference to an ZendeLiaPatternTextBox control.");

            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Text = "Position";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(4) };
            foreach (CompassEnum position in Enum.GetValues(typeof(CompassEnum)))
            {
                var b = new RadioButton { Text = EnumEx.GetDescription(position), Tag = position, AutoSize = true, Checked = PatternTextBox.Position == position };
                b.Click += (s, e) => { PatternTextBox.Position = (CompassEnum)((RadioButton)s).Tag; DialogResult = DialogResult.OK; };
                panel.Controls.Add(b);
            }
            Controls.Add(panel);
        }
    }
}
