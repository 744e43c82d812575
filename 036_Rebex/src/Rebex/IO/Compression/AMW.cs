/*
 * Enum backed by ushort whose members M and Q reuse the values of U and B.
 */
namespace Rebex.IO.Compression
{
    internal enum AMW : ushort
    {
        C = 10,
        L = 11,
        U = 20,
        /// <summary>
        /// M aliases U and Q aliases B, so each pair compares equal.
        /// </summary>
        M = U,
        N = 21,
        O = 25,
        J = 27,
        B = 45,
        I = 62,
        Q = B
    }
}
