using System;
using System.Collections.Generic;

namespace Rebex.Net
{
    /// <summary>
    /// Collection representing collection of paths in the PathList. Returned as a result to the Paths property.
    /// </summary>
    /// <seealso cref="Rebex.Net.PathList"/>
    /// <seealso cref="System.Collections.ICollection"/>
    internal class PathCollection : ICollection<string>
    {
        #region Fields

        // Collection of PathElements
        private IList<PathElement> _collection;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PathCollection class.
        /// </summary>
        /// <param name="collection">Underlying collection of path elements.</param>
        public PathCollection(IList<PathElement> collection)
        {
            // The list is kept by reference, not copied, so items added to the owning PathList
            // show up here at once.
            _collection = collection;
        }

        #endregion

        #region ICollection

        #region Add

        /// <summary>
        /// This method is not supported by this collection.
        /// </summary>
        /// <exception cref="System.NotSupportedException">Collection is read-only.</exception>
        public void Add(string item)
        {
            // Any change must go through PathList.Add so that its checks for duplicate names are
            // not bypassed.
            throw new NotSupportedException("Collection is read-only.");
        }

        #endregion

        #region Clear

        /// <summary>
        /// This method is not supported by this collection.
        /// </summary>
        /// <exception cref="System.NotSupportedException">Collection is read-only.</exception>
        public void Clear()
        {
            throw new NotSupportedException("Collection is read-only.");
        }

        #endregion

        #region Contains

        /// <summary>
        /// Determines whether the ICollection contains a specific value.
        /// </summary>
        /// <param name="item">The object to locate in the ICollection.</param>
        /// <returns>
        /// <b>True</b> if <i>item</i> is found in the ICollection; otherwise, <b>false</b>.
        /// </returns>
        public bool Contains(string item)
        {
            // Matches by SourcePath through PathElement.Equals, so the match is exact and
            // case-sensitive even though names are checked without case elsewhere.
            return _collection.Contains(new PathElement(item));
        }

        #endregion

        #region CopyTo

        /// <summary>
        /// Copies the elements of the ICollection to an Array, starting at a particular Array index.
        /// </summary>
        /// <param name="array">The one-dimensional Array that is the destination of the elements copied from ICollection.</param>
        /// <param name="arrayIndex">The zero-based index in <i>array</i> at which copying begins.</param>
        /// <exception cref="System.ArgumentNullException"><i>array</i> is a null reference (Nothing in Visual Basic).</exception>
        /// <exception cref="System.ArgumentOutOfRangeException"><i>arrayIndex</i> is out of range.</exception>
        public void CopyTo(string[] array, int arrayIndex)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array", "Array cannot be null.");
            }
            // This check rejects index 0 on an empty array even when the collection is empty too.
            if (arrayIndex < 0 || arrayIndex >= array.Length)
            {
                throw Messages.CreateArgumentOutOfRangeException("arrayIndex", arrayIndex, "Index is out of range of valid values.");
            }

            // Example: a collection of 3 copied into an array of length 4 at index 2 needs 5
            // slots, so it throws before any item is written.
            if (arrayIndex + _collection.Count > array.Length)
            {
                throw Messages.CreateArgumentOutOfRangeException("arrayIndex", arrayIndex, "Not enough space in specified array.");
            }

            for (int i = 0; i < _collection.Count; i++)
            {
                array[arrayIndex++] = _collection[i].SourcePath;
            }
        }

        #endregion

        #region Count

        /// <summary>
        /// Gets the number of elements contained in the ICollection.
        /// </summary>
        /// <value>The number of elements contained in the ICollection.</value>
        public int Count
        {
            get { return _collection.Count; }
        }

        #endregion

        #region IsReadOnly

        /// <summary>
        /// Gets a value indicating whether the collection is readonly.
        /// </summary>
        /// <value>true</value>
        public bool IsReadOnly
        {
            // Always true, matching Add, Clear and Remove, which always throw.
            get { return true; }
        }

        #endregion

        #region Remove

        /// <summary>
        /// This method is not supported by this collection.
        /// </summary>
        /// <exception cref="System.NotSupportedException">Collection is read-only.</exception>
        public bool Remove(string item)
        {
            throw new NotSupportedException("Collection is read-only.");
        }

        #endregion

        #region GetEnumerator

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="Rebex.Net.PathEnumerator">PathEnumerator</see> for the collection.
        /// </returns>
        public IEnumerator<string> GetEnumerator()
        {
            // Each call wraps a fresh enumerator over the shared list, so enumerators never share
            // a position.
            return new PathEnumerator(_collection.GetEnumerator());
        }

        #endregion

        #endregion

        #region IEnumerable

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="Rebex.Net.PathEnumerator">PathEnumerator</see> for the collection.
        /// </returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new PathEnumerator(_collection.GetEnumerator());
        }

        #endregion
    }
}
