using System.Collections.Generic;
using System.Data;

namespace ZendeLia
{
    /// <summary>Adds (or add-similar / edits) locations of one location type for dataLocation's grid.</summary>
    public class frmLocationAdd : frmDataItemAdd
    {
        public frmLocationAdd(MultiEdit.Mode Mode, dataLocation.LocType LocType, List<DataRow> Rows)
            : base(new dataLocation(null, LocType), Mode, Rows) { }
    }
}
