using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The details of a biosolids application site (address, approval, set-aside, soil...),
    /// edited through SiteDetail and written back on OK.
    /// </summary>
    public class frmSiteDetail : ZendeLiaForm
    {
        private readonly SiteDetail _detail;

        public frmSiteDetail(System.Data.DataRow Row)
        {
            _detail = new SiteDetail(Row);
            Text = "Site Detail - " + Row["LocName"];
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(420, 460);
            var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = _detail, ToolbarVisible = false, PropertySort = PropertySort.NoSort };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += (s, e) => _detail.writeDatabase();
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(grid);
            Controls.Add(buttons);
        }
    }
}
