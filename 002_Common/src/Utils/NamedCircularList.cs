/*
 * Hands out a fixed pool of items by name. Add fills the pool with unnamed items, Get returns the
 * item that already has a name or names the item at a rotating cursor, and Remove or Reset make
 * items unnamed again. An empty name marks an item as free, and enumeration yields every item in
 * the order added, named or not.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Common.Utils
{
    public class NamedCircularList<T> : IEnumerable<T>
    {
        private class NamedItem
        {
            public string Name { get; set; }
            public T Item { get; set; }
            public NamedItem(string name, T item) {
                Name = name;
                Item = item;
            }
        }

        private const string DefaultName = "";
        private List<NamedItem> _items = new List<NamedItem>();
        /// <summary>
        /// Cursor to the next item to be named; it wraps to 0 after the last item.
        /// </summary>
        private int index = 0;

        // Append a new item
        public void Add(T item)
        {
            _items.Add(new NamedItem(DefaultName, item));
        }

        // Return item associated with its unique name
        public T Get(string name, bool isUnique = false)
        {
            // If two items share a name, the first match wins. Passing the empty name matches the
            // first free item and returns it without claiming it.
            int itemIndex = _items.FindIndex(x => x.Name == name);
            if (itemIndex != -1)
            {
                return _items[itemIndex].Item;
            }
            // On an empty list this index throws ArgumentOutOfRangeException. Without isUnique,
            // the item at the cursor is renamed even if it already has a name.
            if(isUnique && _items[index].Name != DefaultName)
            {
                // Find closer anonymous item !
                int searchIndex = index;
                do
                {
                    searchIndex += 1;
                    if (searchIndex >= _items.Count) searchIndex = 0;
                }
                while (index != searchIndex && _items[searchIndex].Name != DefaultName);
                index = searchIndex;
                // Safe because index is certainly "Anonymous" 
                // Even if there are no anonymous available, it will be replaced
                // by a new name
            }
            itemIndex = index;
            _items[itemIndex].Name = name;
            index += 1;
            if (index >= _items.Count) index = 0;

            return _items[itemIndex].Item;
        }

        // Remove item from the available items
        public void Remove(string name)
        {
            int itemIndex = _items.FindIndex(x => x.Name == name);
            if (itemIndex != -1)
            {
                _items[itemIndex].Name = DefaultName;
            }
        }

        // Reset an item
        public void Reset()
        {
            index = 0;
            foreach(NamedItem i in _items)
            {
                i.Name = DefaultName;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.Select(x => x.Item).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
