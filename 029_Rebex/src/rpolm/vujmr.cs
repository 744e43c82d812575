/*
 * Answers algorithm lookups by string names and int ids.
 */
using Rebex.Security.Cryptography;

namespace rpolm
{
    internal interface vujmr
    {
        /// <summary>
        /// One flag that is read alongside the lookup methods.
        /// </summary>
        bool bgsvm { get; }

        string[] dvwfr(string p0);
        HashingAlgorithm outft(string p0);
        /// <summary>
        /// Follows the try pattern: the bool result goes with DiffieHellmanParameters in the out
        /// value.
        /// </summary>
        bool wxhsi(int p0, out DiffieHellmanParameters p1);
        int[] ddobp();
        string[] qqhxd();
        /// <summary>
        /// Returns the IKeyExchange used for a named algorithm.
        /// </summary>
        IKeyExchange wghnq(string p0);
        string[] nklew(string p0);
        xtmkb ykrtb(string p0, bool p1);
        string[] szvnp(string p0);
        lppqt kbciy(string p0);
        string[] ylxlq();
        /// <summary>
        /// Returns a nullable int, so callers must handle null.
        /// </summary>
        int? llyoq(string p0);
        string[] fauek();
    }
}
