using System.Collections.Generic;
using System.Data;

namespace ZendeLia
{
    /// <summary>Adds a site owner, prefilled from an existing owner row for "add similar".</summary>
    public class frmSiteOwnerAdd : frmDataItemAdd
    {
        public frmSiteOwnerAdd() : base(new dataSiteOwner(null), MultiEdit.Mode.addMode, null) { }

        public frmSiteOwnerAdd(DataRow Similar) : base(new dataSiteOwner(null), MultiEdit.Mode.addSimilarMode, new List<DataRow> { Similar }) { }
    }
}
