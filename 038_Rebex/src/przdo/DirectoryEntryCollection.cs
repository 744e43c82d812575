/*
 * Wraps a zbjxl instance and forwards nearly every list, lookup, sort, pattern and option
 * operation to it, adding only argument checks on the way. Add, Remove and AddCollection are not
 * stored directly: they call the matching member on the entries' vsbgx, and this class's own
 * explicit vksem members forward those same calls to entries.Add, Remove and guxtx. Enumeration,
 * indexing, counting and the option flag read the zbjxl state directly, so all data lives there
 * and not in the collection.
 */
namespace przdo
{
    using System;
    using System.Text.RegularExpressions;

    public class DirectoryEntryCollection : vksem,
        System.Collections.Generic.ICollection<DirectoryEntry>
    {
        /// <summary>
        /// Set once by either constructor and never replaced, so every member below works on the
        /// same zbjxl.
        /// </summary>
        readonly zbjxl entries;

        internal zbjxl InnerCollection
        {
            get { return this.entries; }
        }

        public DirectoryEntryCollection()
        {
            // Here the zbjxl is built around this collection; the internal constructor instead
            // adopts an existing zbjxl as given.
            this.entries = new zbjxl(this);
        }

        /// <summary>
        /// Lets an existing zbjxl be exposed through another collection object; both then see the
        /// same entries and the same OptionEnabled flag. A null argument throws
        /// ArgumentNullException.
        /// </summary>
        internal DirectoryEntryCollection(zbjxl treeNodeCollection)
        {
            if (treeNodeCollection == null)
                throw new ArgumentNullException(bg.ck(22852));
            this.entries = treeNodeCollection;
        }

        protected virtual void OnEntry(DirectoryEntry file)
        {
        }
        void vksem.moqdd(DirectoryEntry file) { }

        #region IEnumerable<DirectoryEntry> Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.entries.GetEnumerator();
        }

        public System.Collections.Generic.IEnumerator<DirectoryEntry> GetEnumerator()
        {
            return this.entries.GetEnumerator();
        }

        #endregion

        public virtual object SyncRoot
        {
            // The lock object comes from the entries' pylsq rather than from this collection.
            get { return this.entries.pylsq; }
        }

        public void AddRange(System.Collections.Generic.IEnumerable<DirectoryEntry> enumerable)
        {
            // Only the sequence itself is checked here; its items are handed to trqwk as they are.
            if (enumerable == null)
                throw new ArgumentNullException(bg.ck(22017));
            this.entries.trqwk(enumerable);
        }

        #region ICollection<DirectoryEntry>

        public virtual void Add(DirectoryEntry item)
        {
            if (item == null)
                throw new ArgumentNullException(bg.ck(16294));
            // Null is rejected here; the insert is routed through vsbgx.hubea, and the explicit
            // vksem.hubea below ends in entries.Add.
            this.entries.vsbgx.hubea(item);
        }
        void vksem.hubea(DirectoryEntry file) { this.entries.Add(file); }

        public virtual bool Remove(DirectoryEntry item)
        {
            if (item == null)
                throw new ArgumentNullException(bg.ck(16294));
            // Same route as Add: vsbgx.twiqu, whose explicit counterpart below returns the result
            // of entries.Remove.
            return this.entries.vsbgx.twiqu(item);
        }
        bool vksem.twiqu(DirectoryEntry file) { return this.entries.Remove(file); }

        // Throws: ArgumentNullException
        public bool RemovePath(string path)
        {
            if (path == null)
                throw new ArgumentNullException(bg.ck(22014), bg.ck(32869));

            // Removal by path string; the result of cvlyz is returned unchanged.
            return this.entries.cvlyz(path);
        }

        public void RemoveAt(int index)
        {
            // No range check here; an invalid index is left to qldgy.
            this.entries.qldgy(index);
        }

        public int Count
        {
            get { return this.entries.Count; }
        }

        public DirectoryEntry this[int index]
        {
            get { return this.entries[index]; }
        }

        public DirectoryEntry this[string path]
        {
            // Lookup by path instead of position; what an unknown path yields is decided by the
            // entries' indexer.
            get { return this.entries[path]; }
        }

        bool System.Collections.Generic.ICollection<DirectoryEntry>.IsReadOnly
        {
            get { return this.entries.IsReadOnly; }
        }

        public void Clear() { this.entries.Clear(); }

        public void CopyTo(DirectoryEntry[] array, int index)
        {
            if (array == null)
                throw new ArgumentNullException(bg.ck(22224));

            // Only a null array is rejected here; index and capacity checks are left to the
            // entries' CopyTo.
            this.entries.CopyTo(array, index);
        }

        public bool Contains(DirectoryEntry item)
        {
            // A null item throws instead of returning false.
            if (item == null)
                throw new ArgumentNullException(bg.ck(16294));

            return this.entries.Contains(item);
        }

        #endregion


        public virtual bool AddCollection(string collectionName)
        {
            // No null check on the name; like Add, the call goes through vsbgx and comes back
            // through the explicit jrbct below to guxtx.
            return this.entries.vsbgx.jrbct(collectionName);
        }
        bool vksem.jrbct(string collectionName) { return this.entries.guxtx(collectionName); }


        public long GetTotalLength()
        {
            return this.entries.kkxen();
        }


        #region Option handlers
        public bool OptionEnabled
        {
            get { return this.entries.hdkfw; }
            // Writes straight into the entries, so the setting is shared by every collection
            // wrapping the same zbjxl.
            set { this.entries.hdkfw = value; }
        }
        #endregion


        public string[] GetMatchingNames(Regex namePattern)
        {
            if (namePattern == null)
                throw new ArgumentNullException(bg.ck(35978));
            return this.entries.dsvcj(namePattern);
        }


        public string[] GetMatchingNames(
            string pattern, bool isCaseSensitive)
        {
            // Three checks run in order before hcgia is called: null gives ArgumentNullException,
            // and an empty pattern or one holding any character of zbjxl.ipakm gives
            // ArgumentException for the same parameter.
            if (pattern == null)
            {
                throw new ArgumentNullException(bg.ck(35981));
            }
            if (pattern.Length == 0)
            {
                throw new ArgumentException(
                    bg.ck(33507),
                    bg.ck(35981));
            }
            if (pattern.IndexOfAny(zbjxl.ipakm) >= 0)
            {
                throw new ArgumentException(
                    bg.ck(36031),
                    bg.ck(35981));
            }

            return this.entries.hcgia(pattern, isCaseSensitive);
        }


        public string[] FindNames(string fileName)
        {
            // Unlike GetMatchingNames, no argument check happens here; fileName goes to bjari as
            // given.
            return this.entries.bjari(fileName);
        }


        /// <summary>
        /// Sorts the entries in the whole collection.
        /// </summary>
        public void Sort()
        {
            this.entries.avbnj();
        }


        /// <summary>
        /// Sorts the entries in the whole collection using the specified <see cref="System.Collections.IComparer"/>.
        /// </summary>
        /// <param name="comparer">
        /// The System.Collections.IComparer implementation to use when comparing elements.
        /// </param>
        public void Sort(System.Collections.IComparer comparer)
        {
            this.entries.fvvic(comparer);
        }


        /// <summary>
        /// Sorts the elements in a range of elements in the collection using the specified <see cref="System.Collections.IComparer"/>.
        /// </summary>
        /// <param name="index">
        /// The zero-based starting index of the range to sort.
        /// </param>
        /// <param name="count">
        /// The length of the range to sort.
        /// </param>
        /// <param name="comparer">
        /// The System.Collections.IComparer implementation to use when comparing elements.
        /// </param>
        public void Sort(int index, int count, System.Collections.IComparer comparer)
        {
            // Index and count are not validated here; that is left to zdsct.
            this.entries.zdsct(index, count, comparer);
        }
    }
}
