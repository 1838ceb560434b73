using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The sampling events: the events of dataSamplingLoc (location, date, chain of custody,
    /// sampler...) above the parameters sampled at the selected event (dataSamplingPar).
    /// </summary>
    public class frmSampling : frmPickList
    {
        private readonly ZendeLiaGrid gridParameters = new ZendeLiaGrid { Dock = DockStyle.Bottom, Height = 200, Name = "gridParameters" };

        public frmSampling()
        {
            Name = "frmSampling";
            Text = "Sampling Events";
            Controls.Add(new Splitter { Dock = DockStyle.Bottom });
            Controls.Add(gridParameters);
        }

        /// <summary>The lists are made once the window's controls exist (the event list adds to its navigator's print button).</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            new dataSamplingLoc(null, c1TrueDBGrid1, null);
            dataSamplingPar parameters = new dataSamplingPar(gridParameters, c1TrueDBGrid1, null);
            c1TrueDBGrid1.SelectionChanged += (s, ea) => gridParameters.RefreshBegin(parameters.Argument, false);
            base.OnLoad(e);
        }
    }
}
