using System.Collections.Generic;
using System.Linq;

namespace ZendeLia
{
    /// <summary>
    /// One open document (DataView, chart) offered for saving when its window closes all children.
    /// </summary>
    public class SaveItem
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Dirty { get; set; }
        public bool DoSave { get; set; }
    }

    /// <summary>
    /// The documents frmCloseAll lists; the indexer looks an item up by its ID.
    /// </summary>
    public class SaveItemList : List<SaveItem>
    {
        public void AddItem(int ID, string Name, string Description, bool Dirty, bool DoSave)
        {
            Add(new SaveItem { ID = ID, Name = Name, Description = Description, Dirty = Dirty, DoSave = DoSave });
        }

        /// <summary>Items with unsaved changes.</summary>
        public int UnsavedCount => this.Count(item => item.Dirty);

        public new SaveItem this[int ID] => Find(item => item.ID == ID);
    }
}
