using System;
using System.Collections.Generic;
using System.Linq;

namespace ZendeLia
{
    public class ZendeLiaTileCollection : IEnumerable<ZendeLiaTile>
    {
        #region Internal Members

        List<ZendeLiaTile> _tiles = new List<ZendeLiaTile>();

        #endregion

        #region Public Properties

        public int Count
        {
            get
            {
                return _tiles.Count;
            }
        }
        public ZendeLiaTile this[int Index]
        {
            get
            {
                return _tiles[Index];
            }
        }

        #endregion

        #region IEnumerable<ZendeLiaTile>

        public IEnumerator<ZendeLiaTile> GetEnumerator()
        {
            foreach (ZendeLiaTile tile in _tiles)
                yield return tile;
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clear all tiles (dispose each one first)
        /// </summary>
        public void Clear()
        {
            foreach (ZendeLiaTile tile in _tiles)
                tile.Dispose();
            _tiles.Clear();
        }

        /// <summary>
        /// Add a tile
        /// </summary>
        public void Add(ZendeLiaTile Tile)
        {
            _tiles.Add(Tile);
        }

        /// <summary>
        /// Remove a tile (dispose it first, if it exists in the collection)
        /// </summary>
        public void Remove(ZendeLiaTile Tile)
        {
            // Contains is checked first so a tile that is not in the list is never disposed.
            if (_tiles.Contains(Tile))
            {
                Tile.Dispose();
                _tiles.Remove(Tile);
            }
        }

        /// <summary>
        /// Remove a tile by index (dispose it first if it exist in the collection)
        /// </summary>
        public void RemoveAt(int Index)
        {
            // A negative index is not guarded and throws from the list.
            if (_tiles.Count > Index)
            {
                _tiles[Index].Dispose();
                _tiles.RemoveAt(Index);
            }
        }

        /// <summary>
        /// Remove a tile by ID (dispose it first if it exist in the collection)
        /// </summary>
        public void RemoveByTileID(int TileID)
        {
            // SingleOrDefault throws if two tiles share the ID, for example two copies still
            // holding the default int.MinValue.
            ZendeLiaTile tile = _tiles.SingleOrDefault(x => x.ID.Equals(TileID));
            if (tile != null)
                Remove(tile);
        }

        /// <summary>
        /// Sort all tiles by the first text value
        /// </summary>
        public void Sort()
        {
            // Bubble sort with ordinal-insensitive culture comparison, repeating passes until none
            // swaps; a null Text1 on the left throws.
            if (_tiles.Count > 1)
            {
                bool swap = true;
                while (swap)
                {
                    swap = false;
                    for (int i = 0; i < _tiles.Count - 1; i++)
                    {
                        ZendeLiaTile tile1 = _tiles[i];
                        ZendeLiaTile tile2 = _tiles[i + 1];
                        // Equal names never swap, so tiles with the same name keep their relative
                        // order.
                        if (tile1.Text1.CompareTo(tile2.Text1) > 0)
                        {
                            _tiles[i] = tile2;
                            _tiles[i + 1] = tile1;
                            swap = true;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
