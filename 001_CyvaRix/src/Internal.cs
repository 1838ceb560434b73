/*
 * Holds a fixed list of contaminant entries, each a transaction ID, a contaminant ID and a name.
 * Each entry can be built from one, three or no strings, or copied from another entry, and prints
 * as one padded line of text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using combit.ListLabel20;
using ZendeLia;
using ZendeLia.SharedResources;

namespace CyvaRix
{
    class PAContaminants
    {
        /// <summary>
        /// The first entry is all empty strings. The IDs 3100, 1006, 1008, 1012 and 0999 are the
        /// same strings that GetVariables compares to decide which formulas to run.
        /// </summary>
        public static readonly List<PAContaminant> Contaminants = new List<PAContaminant>
        {
            new PAContaminant("", "", ""),
            new PAContaminant("09", "3100", "Total Coliform"),
            new PAContaminant("09", "1006", "Chloramine"),
            new PAContaminant("09", "1008", "Chlorine Dioxide"),
            new PAContaminant("09", "1012", "Chlorine Residual"),
            new PAContaminant("09", "0999", "Total Chlorine Residual")
        };
    }

    class PAContaminant
    {
        private string _TransID = "";
        private string _ContaminentID = "";
        private string _Name = "";

        public string TransID { get { return _TransID; } set { _TransID = value; } }
        public string ContaminentID { get { return _ContaminentID; } set { _ContaminentID = value; } }
        public string Name { get { return _Name; } set { _Name = value; } }

        public PAContaminant() { }
        public PAContaminant(string name)
        {
            Name = name;
        }
        public PAContaminant(string transID, string contaminentID, string name)
        {
            TransID = transID;
            ContaminentID = contaminentID;
            Name = name;
        }
        /// <summary>
        /// All three strings are copied from ItemToCopy, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public PAContaminant(PAContaminant ItemToCopy)
        {
            TransID = ItemToCopy.TransID;
            ContaminentID = ItemToCopy.ContaminentID;
            Name = ItemToCopy.Name;
        }
        /// <summary>
        /// TransID, then four spaces, ContaminentID, then eight spaces, then Name. For example, "09
        /// 3100        Total Coliform"; the empty first entry prints as twelve spaces.
        /// </summary>
        public override string ToString()
        {
            return (TransID + "    " + ContaminentID + "        " + Name);
        }
    }
}
