using System;
using System.Collections;
using System.Collections.Generic;

namespace wWGvS
{
    /// <summary>
    /// Read-only live view of the source paths in a shared FileSystemItem list. Items added to that
    /// list later show up here, and every member that would change it throws NotSupportedException.
    /// </summary>
    internal class SourcePathCollection : ICollection<string>
    {
        private IList<FileSystemItem> _collection;

        public SourcePathCollection(IList<FileSystemItem> collection)
        {
            _collection = collection;
        }

        // Adds an item to the ICollection<T>.
        public void Add(string item)
        {
            throw new NotSupportedException("Collection is read-only.");
        }

        // Removes all items from the ICollection<T>.
        public void Clear()
        {
            throw new NotSupportedException("Collection is read-only.");
        }

        // Determines whether the ICollection<T> contains a specific value.
        public bool Contains(string item)
        {
            // Matching goes through FileSystemItem.Equals, so SourcePath is compared ordinally and
            // case-sensitively.
            return _collection.Contains(new FileSystemItem(item));
        }

        // Copies the elements of the ICollection<T> to an Array, starting at a particular Array index.
        public void CopyTo(string[] array, int arrayIndex)
        {
            if (array == null) throw new ArgumentNullException("array", "Array cannot be null.");
            if (arrayIndex < 0 || arrayIndex >= array.Length) throw CFNjYx.CqgYAsZ("arrayIndex", arrayIndex, "Index is out of range of valid values.");
            // For example, three items copied into a 4-slot array from index 2 would need slots 2
            // to 4, so the call is rejected.
            if (arrayIndex + _collection.Count > array.Length) throw CFNjYx.CqgYAsZ("arrayIndex", arrayIndex, "Not enough space in specified array.");
            for (int i = 0; i < _collection.Count; i++)
            {
                array[arrayIndex++] = _collection[i].SourcePath;
            }
        }

        // Gets the number of elements contained in the ICollection<T>.
        public int Count
        {
            get { return _collection.Count; }
        }

        // Gets a value indicating whether the ICollection<T> is read-only.
        public bool IsReadOnly
        {
            get { return true; }
        }

        // Removes the first occurrence of a specific object from the ICollection<T>.
        public bool Remove(string item)
        {
            throw new NotSupportedException("Collection is read-only.");
        }

        // Returns an enumerator that iterates through the collection.
        public IEnumerator<string> GetEnumerator()
        {
            return new SourcePathEnumerator(_collection.GetEnumerator());
        }

        // Returns an enumerator that iterates through the collection (explicit non-generic interface implementation).
        IEnumerator IEnumerable.GetEnumerator()
        {
            return new SourcePathEnumerator(_collection.GetEnumerator());
        }
    }
}
