using System.Collections.Generic;
using System.Data;

namespace ZendeLia
{
    /// <summary>Adds a site limit (or one like the selected row) for dataSiteLimit's grid.</summary>
    public class frmSiteLimitAdd : frmDataItemAdd
    {
        public frmSiteLimitAdd(MultiEdit.Mode Mode, List<DataRow> Rows = null)
            : base(new dataSiteLimit(null), Mode, Rows, new Dictionary<string, System.Type> { { "Agency", typeof(dataSiteLimit.SiteLimitAgency) },
                { "CalcType", typeof(dataSiteLimit.SiteLimitCalcType) }, { "LimitType", typeof(dataSiteLimit.SiteLimitType) } }) { }
    }
}
