using System;
using System.Collections.Generic;

namespace mhtpo
{
    /// <summary>
    /// Maintains a set of key shares.
    /// </summary>
    internal class krnoa
    {
        /// <summary>
        /// At most one share is kept per named group, and that group is the dictionary key.
        /// </summary>
        private readonly IDictionary<aijra, pkzbx> keyShares;
        private bool disposed;

        public krnoa()
        {
            keyShares = new Dictionary<aijra, pkzbx>();
        }

        /// <summary>
        /// Provides an access to the all key shares.
        /// </summary>
        public IEnumerable<pkzbx> xebqt
        {
            get
            {
                qezyb();

                return keyShares.Values;
            }
        }

        public void szmsv(pkzbx keyShare)
        {
            qezyb();

            // A null share is rejected before the dictionary sees it; a second share for the same
            // group makes Dictionary.Add throw.
            if (keyShare == null)
                throw new ArgumentNullException(et.fi(51777));

            keyShares.Add(keyShare.cqqwy, keyShare);
        }

        public pkzbx? mklpc(aijra namedGroup)
        {
            qezyb();

            // When no share exists for the group, result stays null, so a miss returns null
            // instead of throwing.
            keyShares.TryGetValue(namedGroup, out pkzbx? result);
            return result;
        }

        /// <summary>
        /// Tests whether a key share of the given type exists.
        /// </summary>
        /// <param name="namedGroup">A type of the key share.</param>
        /// <returns><b>True</b> if the matching key share exists, <b>false</b> otherwise.</returns>
        public bool bwqhk(aijra namedGroup)
        {
            qezyb();
            return keyShares.ContainsKey(namedGroup);
        }

        public void kppiq()
        {
            qezyb();

            // Every share is disposed before the map is cleared, so no removed share is left
            // undisposed.
            dpzrr.jwdhp<pkzbx>(keyShares.Values, share => share.Dispose());

            keyShares.Clear();
        }

        /// <summary>
        /// gfxxq is not guarded against a second call: once disposed, kppiq's disposal check
        /// throws.
        /// </summary>
        public void gfxxq()
        {
            nhwiq(true);
            disposed = true;
        }

        protected virtual void qezyb()
        {
            if (disposed)
                goabp.fhrvd(GetType());
        }

        protected void nhwiq(bool disposing)
        {
            if (disposing)
            {
                // Free managed resources.

                kppiq();
            }
        }
    }
}
