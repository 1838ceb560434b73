using System.Collections.Generic;
using System.Data;

namespace ZendeLia
{
    /// <summary>Edits the selected location/parameter rows of one location type (dataLP's edit and properties modes).</summary>
    public class frmLPEdit : frmDataItemAdd
    {
        public frmLPEdit(dataLocation.LocType LocType, List<DataRow> Rows)
            : base(new dataLP(Rows.Count > 0 && Rows[0].Table.Columns.Contains("FacName") ? Rows[0]["FacName"] as string : null, LocType), MultiEdit.Mode.editMode, Rows) { }
    }
}
