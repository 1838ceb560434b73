using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZendeLia
{
    /// <summary>
    /// Dashboard container that lists the current month's daily values of one
    /// location:parameter (picked with the container's tool menu) in a two-column grid.
    /// </summary>
    public class frmDataContainer : frmBaseContainer
    {
        private readonly ListView _list = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill, HeaderStyle = ColumnHeaderStyle.Nonclickable };

        public frmDataContainer(Size WindowSize, ContainerType contType) : base(WindowSize)
        {
            Size = WindowSize;
            HasInfoBar = true;
            DisplayLPInInfoBar = true;
            AllowDataSelect = true;
            ContainerType = contType;
            _list.Columns.Add("Date", 120);
            _list.Columns.Add("Value", 100, HorizontalAlignment.Right);
            panelClient.Controls.Add(_list);
            Shown += (s, e) => FillList();
            OnRedrawContent += (s, e) => FillList();
            OnSave += frmDataContainer_OnSave;
        }

        private void FillList()
        {
            _list.Items.Clear();
            if (string.IsNullOrEmpty(SelectedLPFacility) || string.IsNullOrEmpty(SelectedLPLocation) || string.IsNullOrEmpty(SelectedLPParameter))
                return;
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen)
                    return;
                for (DateTime day = DateTimeEx.FirstOfMonth(DateTime.Today); day <= DateTime.Today; day = day.AddDays(1))
                {
                    TypedData value = dataData.GetSingleValue(SelectedLPFacility, SelectedLPLocation, SelectedLPParameter, day, sql);
                    _list.Items.Add(new ListViewItem(new[] { day.ToString(userVars.dateFormat), value.ToStringFull() }));
                }
            }
        }

        /// <summary>Stores the measurement shown, like the other containers do.</summary>
        private void frmDataContainer_OnSave(object sender, EventArgs e)
        {
            using (Sql sql = new Sql())
            {
                if (sql == null || !sql.ConnectionOpen)
                    return;
                sql.Execute("UPDATE Containers SET FacDir = @facDir, LocName = @lpLoc, ParName = @lpPar WHERE ContID = @contID",
                    new SqlParams(
                        new ZendeLiaSqlParam("@facDir", dataFacility.FacilityDir(SelectedLPFacility, sql), System.Data.SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@lpLoc", SelectedLPLocation, System.Data.SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@lpPar", SelectedLPParameter, System.Data.SqlDbType.VarChar),
                        new ZendeLiaSqlParam("@contID", ContainerID, System.Data.SqlDbType.Int)));
            }
        }
    }
}
