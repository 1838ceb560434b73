/*
 * An ordered, ArrayList-backed list of LLDataItem tagged with a fixed CollectionType. Name lookups
 * ignore case, and value lookups can be case sensitive or not. Clone and the copying constructor
 * build new items with LLDataItem's copy constructor, so later edits to Value are not shared.
 * Remove and Contains use Equals, which LLDataItem does not override, so only the same instance
 * matches and a copied item does not.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ZendeLia
{
	public class LLDataItemCollection : IEnumerable<LLDataItem>
	{
		#region Properties and Indexers
		public int Count { get { return _list.Count; } }

		public LLDataItemCollectionType CollectionType { get; private set; }

		public LLDataItem this[int Index]
		{
			get { return (LLDataItem)_list[Index]; }
		}

		/// <summary>
		/// The name indexer never returns null, because a missing name yields an empty item.
		/// </summary>
		public LLDataItem this[string Name]
		{
			get { return GetItemByName(Name); }
		}
		#endregion

		#region IEnumerable<LLDataItem>, IEnumerable Interface Implementation
		public IEnumerator<LLDataItem> GetEnumerator()
		{
			foreach (LLDataItem item in _list)
				yield return item;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			// The non-generic enumerator reuses the generic iterator.
			return (IEnumerator<LLDataItem>)GetEnumerator();
		}
		#endregion

		#region Local Variables

		private ArrayList _list = new ArrayList();

		#endregion

		#region Constructors
		public LLDataItemCollection(LLDataItemCollectionType CollType)
		{
			CollectionType = CollType;
		}

		public LLDataItemCollection(LLDataItemCollection Collection)
		{
			CollectionType = Collection.CollectionType;
			foreach (LLDataItem item in Collection)
				_list.Add(new LLDataItem(item));
		}
		#endregion

		#region Public Methods
		public void Clear()
		{
			_list.Clear();
		}

		public LLDataItemCollection Clone()
		{
			LLDataItemCollection retVal = new LLDataItemCollection(CollectionType);
			foreach (var originalItem in this)
			{
				LLDataItem newItem = new LLDataItem(originalItem);
				retVal.Add(newItem);
			}
			return retVal;
		}

		/// <summary>
		/// Returns the position of the new item. Duplicates are allowed.
		/// </summary>
		public int Add(LLDataItem item)
		{
			return _list.Add(item);
		}

		public void Remove(LLDataItem item)
		{
			_list.Remove(item);
		}

		public void RemoveAt(int index)
		{
			_list.RemoveAt(index);
		}

		public void InsertItem(LLDataItem item, int index)
		{
			_list.Insert(index, item);
		}

		/// <summary>
		/// Returns the index of the first name matching without regard to case, or -1 if there is
		/// none.
		/// </summary>
		public int IndexOfName(string name)
		{
			foreach (LLDataItem item in _list)
				if (item.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
					return _list.IndexOf(item);
			return -1;
		}

		public LLDataItem GetItemByName(string name)
		{
			foreach (LLDataItem item in _list)
				if (item.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
					return item;
			// The empty item has Name "", Value "" and FieldType Text. It is not added to the
			// list.
			return new LLDataItem();
		}

		public bool Contains(LLDataItem item)
		{
			return _list.Contains(item);
		}

		public bool ContainsName(string name)
		{
			foreach (LLDataItem item in _list)
				if (item.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		/// <summary>
		/// Defaults to a case-sensitive match.
		/// </summary>
		public bool ContainsValue(string value)
		{
			return ContainsValue(value, true);
		}

		/// <summary>
		/// For example, "abc" matches a stored "ABC" only when CaseSensitive is false.
		/// </summary>
		public bool ContainsValue(string value, bool CaseSensitive)
		{
			foreach (LLDataItem item in _list)
				if (item.Value.Equals(value, CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}

		#endregion
	}
}
