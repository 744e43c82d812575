using System.Collections;
using System.Collections.Generic;

namespace jnHqR
{
    /// <summary>
    /// Ordered collection of items that belong to a message.
    /// </summary>
    internal class OwnedCollection<T> : IEnumerable<T>
    {
        /// <summary>
        /// Fixed at construction. Every item added here is created against this owner.
        /// </summary>
        private readonly AwUlJp _owner;
        private readonly List<T> _items;

        /// <summary>
        /// Gets the owner message.
        /// </summary>
        protected internal AwUlJp Owner
        {
            get { return _owner; }
        }

        /// <summary>
        /// Gets the items.
        /// </summary>
        protected List<T> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Creates a new collection.
        /// </summary>
        protected internal OwnedCollection(AwUlJp owner)
        {
            _owner = owner;
            _items = new List<T>();
        }

        /// <summary>
        /// Returns null for a null or empty collection rather than throwing, so callers only need a
        /// single null check.
        /// </summary>
        internal static AumCla GetFirst(OwnedCollection<AumCla> values)
        {
            if (values == null || values.Count == 0) { return null; }
            return values[0];
        }

        internal static string GetFirstString(OwnedCollection<AumCla> values)
        {
            AumCla val = OwnedCollection<T>.GetFirst(values);
            if (val == null) { return null; }
            // Also null when the first value's ctQlMN is not a string, because "as" yields null
            // instead of throwing.
            return val.ctQlMN as string;
        }

        /// <summary>
        /// Adds the specified item to the collection.
        /// </summary>
        internal virtual T Add(T item)
        {
            // Appends at the end and allows duplicates. The same item is returned so that
            // overloads can pass their result straight back.
            Items.Add(item);
            return item;
        }

        /// <summary>
        /// Gets the number of items in this collection.
        /// </summary>
        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// Gets the value at the specified index.
        /// </summary>
        public T this[int index]
        {
            get { return Items[index]; }
        }

        /// <summary>
        /// Returns an enumerator that can iterate through the collection.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
