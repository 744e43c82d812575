namespace idwzl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Rebex.Net;
    using Rebex.Security.Certificates;

    /// <summary>
    /// A collection used for managing <see cref="Rebex.Security.Certificates.CertificateChain"/>
    /// instances to be used by the server.
    /// </summary>
    /// <remarks>
    /// <note>
    /// All collection modification methods throw an exception if the server is
    /// in running state so that the collection's content is guaranteed to
    /// be constant while the server is running.
    /// </note>
    /// </remarks>
    internal class qfsef : ICollection<CertificateChain>
    {
        /// <summary>
        /// Keys are certificate thumbprints compared ordinally, so the same certificate can be held
        /// only once.
        /// </summary>
        private readonly Dictionary<string, SshPrivateKey> mCertMap;
        private bool mIsReadOnly;

        internal qfsef()
        {
            mCertMap = new Dictionary<string, SshPrivateKey>(StringComparer.Ordinal);
        }

        /// <summary>
        /// Adds an item to the <see cref="qfsef"/>.
        /// </summary>
        /// <param name="item">The item to add.</param>
        /// <exception cref="InvalidOperationException">
        /// The collection is read-only, or it already contains this item, or an error has occured while using the item.
        /// </exception>
        /// <exception cref="ArgumentNullException"><paramref name="item"/> is null.</exception>
        /// <exception cref="ArgumentException"><paramref name="item"/> object does not have the leaf certificate.</exception>
        public void Add(CertificateChain item)
        {
            if (item is null)
                throw new ArgumentNullException(nameof(item));

            var lCert = item.LeafCertificate;
            if (lCert == null)
                throw new ArgumentException("CertificateChain lacks the leaf certificate.", nameof(item));

            // The leaf is checked before the read-only state, so a chain without a leaf throws
            // ArgumentException even while the server runs.
            if (mIsReadOnly)
                throw new InvalidOperationException("Collection is read-only while the server is running.");

            var lThumbprint = lCert.Thumbprint;

            // check if the key isn't already present
            if (mCertMap.ContainsKey(lThumbprint))
                throw new InvalidOperationException("Collection already contains this certificate.");

            // A certificate without a private key is refused because the server must be able to
            // sign with it.
            if (!lCert.HasPrivateKey())
                throw new InvalidOperationException("Unable to acquire the private key associated with the certificate.");

            var lNewKey = new SshPrivateKey(item);

            // Add to the collection
            mCertMap.Add(lThumbprint, lNewKey);
        }

        /// <summary>
        /// Removes an item from the <see cref="qfsef"/>.
        /// If the certificate chain is present in the collection, it is removed.
        /// </summary>
        /// <param name="item">The item to remove</param>
        /// <exception cref="InvalidOperationException">The collection is read-only. </exception>
        /// <exception cref="ArgumentNullException"><paramref name="item"/> is null.</exception>
        public bool Remove(CertificateChain item)
        {
            if (item is null)
                throw new ArgumentNullException(nameof(item));

            if (mIsReadOnly)
                throw new InvalidOperationException("Collection is read-only while the server is running.");

            var lCert = item.LeafCertificate;
            // A chain without a leaf can never have been added, so it is reported as not present.
            if (lCert == null)
                return false;

            return mCertMap.Remove(lCert.Thumbprint);
        }

        /// <summary>
        /// Removes all items from the <see cref="qfsef"/>.
        /// </summary>
        /// <exception cref="InvalidOperationException">The collection is read-only.</exception>
        public void Clear()
        {
            if (mIsReadOnly)
                throw new InvalidOperationException("Collection is read-only while the server is running.");

            mCertMap.Clear();
        }

        /// <summary>
        /// Determines whether the <see cref="qfsef"/> contains a specific
        /// <see cref="Rebex.Security.Certificates.CertificateChain"/>.
        /// </summary>
        /// <param name="item">The <see cref="Rebex.Security.Certificates.CertificateChain"/> to locate in the <see cref="qfsef"/>.</param>
        /// <returns>
        /// true if item is found in the <see cref="qfsef"/>; otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentNullException"><paramref name="item"/> is null.</exception>
        public bool Contains(CertificateChain item)
        {
            if (item is null)
                throw new ArgumentNullException("certificateChain");

            var lLeaf = item.LeafCertificate;
            if (lLeaf == null)
                return false;

            return vhvfx(lLeaf.Thumbprint);
        }

        internal bool vhvfx(string certThumbprint)
        {
            return mCertMap.ContainsKey(certThumbprint);
        }

        // Copies to an array of type CertificateChain[].
        void ICollection<CertificateChain>.CopyTo(CertificateChain[] array, int arrayIndex)
        {
            if (array is null)
                throw new ArgumentNullException(nameof(array));

            if (arrayIndex < 0)
                throw zezvl.qwuoi(nameof(arrayIndex), arrayIndex, "Index is less than zero.");

            // Written so that Count items fit from arrayIndex; for example, 3 items at index 2
            // need an array of at least 5.
            if (arrayIndex + Count > array.Length)
                throw new ArgumentException("Number of collection elements is greater than the space from index to the end of destination.");

            foreach (var lItem in mCertMap.Values)
            {
                // Chains are rebuilt from the stored keys, so the copied objects may differ from
                // the ones passed to Add.
                array[arrayIndex++] = lItem.GetCertificateChain();
            }
        }

        /// <summary>
        /// Gets the number of items contained in the <see cref="qfsef"/>.
        /// </summary>
        /// <value>An integer with the number of items contained in the <see cref="qfsef"/>.</value>
        public int Count
        {
            get { return mCertMap.Count; }
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="qfsef"/> is read-only.
        /// It is false by default, true when the server is running.
        /// </summary>
        public bool IsReadOnly
        {
            get { return mIsReadOnly; }

            // Only the server sets this, around starting and stopping, to freeze the content.
            internal set { mIsReadOnly = value; }
        }

        #region Enumerators

        /// <summary>
        /// Implements the IEnumerable interface and returns an <see cref="IEnumerator"/> for the <see cref="qfsef"/>.
        /// </summary>
        /// <returns>An <see cref="IEnumerator"/> object that can be used to iterate through the <see cref="qfsef"/>.</returns>
        public IEnumerator<CertificateChain> GetEnumerator()
        {
            foreach (var lItem in mCertMap.Values)
            {
                yield return lItem.GetCertificateChain();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal IEnumerable<SshPrivateKey> yyavr
        {
            get { return mCertMap.Values; }
        }

        internal bool ytgjm()
        {
            // True when at least one stored certificate passes the kcbib.kquoc check.
            return mCertMap.Values.Any(key => kcbib.kquoc(key.Certificate));
        }

        #endregion Enumerators
    }
}
