/*
 * Keeps at most one KeyShare per named group in a dictionary and disposes the shares when the
 * collection is cleared or disposed. Each public member except Dispose first checks that the
 * collection has not been disposed.
 */
using System;
using System.Collections.Generic;

namespace ISNP.Serialization
{
    internal class KeyShareCollection
    {
        private readonly IDictionary<NamedGroupId, KeyShare> keyShares;
        private bool disposed;

        public KeyShareCollection()
        {
            this.keyShares = new Dictionary<NamedGroupId, KeyShare>();
        }

        public IEnumerable<KeyShare> KeyShares
        {
            get
            {
                EnsureNotDisposed();
                // Returns the dictionary's live Values view rather than a copy, so shares added or
                // cleared later show through it.
                return this.keyShares.Values;
            }
        }

        public void Add(KeyShare keyShare)
        {
            EnsureNotDisposed();
            if (keyShare == null) throw new ArgumentNullException(nameof(keyShare));
            // Dictionary.Add throws ArgumentException when a share for the same group is already
            // present, so an existing group cannot be replaced this way.
            this.keyShares.Add(keyShare.Group, keyShare);
        }

        public KeyShare Get(NamedGroupId group)
        {
            EnsureNotDisposed();
            KeyShare keyShare;
            // On a miss TryGetValue leaves keyShare at its default, so Get returns null for an
            // unknown group.
            this.keyShares.TryGetValue(group, out keyShare);
            return keyShare;
        }

        public bool Contains(NamedGroupId group)
        {
            EnsureNotDisposed();
            return this.keyShares.ContainsKey(group);
        }

        public void Clear()
        {
            EnsureNotDisposed();
            // Each share is disposed before the dictionary is emptied, so the collection owns the
            // shares it holds.
            foreach (KeyValuePair<NamedGroupId, KeyShare> pair in this.keyShares)
                pair.Value.Dispose();
            this.keyShares.Clear();
        }

        /// <summary>
        /// Unlike Clear, this may be called twice: a second call returns at once.
        /// </summary>
        public void Dispose()
        {
            if (this.disposed) return;
            // disposed is set only after Dispose(true), because Clear checks it; setting it first
            // would make that final Clear report the object as disposed.
            Dispose(true);
            this.disposed = true;
        }

        protected virtual void EnsureNotDisposed()
        {
            if (this.disposed) Assert.ObjectDisposed(GetType());
        }

        protected void Dispose(bool disposing)
        {
            if (disposing) Clear();
        }
    }
}
