/*
 * Wraps a DataTable built elsewhere so it can be used through the dataBaseClass interface under a
 * caller-chosen BaseName. The schema is that table's structure with no rows, and fetching returns
 * the held table itself whatever argument is given.
 */
using System.Data;

namespace ZendeLia { 
    public class dataGeneric : dataBaseClass
    {
        public const string Name = "Generic";

        private bool _allowFacChange = false;

        private bool _includeNoneButton = false;

        private string _BaseName;

        private System.Data.DataTable _dt;

        public override string BaseName { get { return _BaseName; } }
        public override bool AllowFacChange { get { return _allowFacChange; } set { _allowFacChange = value; } }

        public bool IncludeNoneButton { get { return _includeNoneButton; } set { _includeNoneButton = value; } }

        public dataGeneric(DataTable dt, string BaseName)
        {
            _BaseName = BaseName;
            _dt = dt;
        }

        public override System.Data.DataTable GetSchema()
        {
            // Clone copies columns and constraints but none of the rows.
            return _dt.Clone();
        }


        public override System.Data.DataTable FetchRawData(object Argument)
        {
            // The same instance is returned each time, so changes made by the caller show up in
            // the held table.
            return _dt;
        }

    }
}
