using System.Data;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// The water supply of a pretreatment industry (PreInd2 Type 3): description, detail and amount per
    /// row; OK replaces the industry's rows with the grid's.
    /// </summary>
    public class IndustryWaterUsage : IndustryProduction
    {
        private readonly DataTable _water;

        public IndustryWaterUsage(DataRow Row) : base(Row, "Water Usage")
        {
            Control grid = DetailGrid("Water supply", _water = Load(3));
            Controls.Add(grid);
            grid.BringToFront();
        }

        protected override void Save()
        {
            Save(3, _water);
        }
    }
}
