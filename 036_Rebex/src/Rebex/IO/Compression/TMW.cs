/*
 * Enum of explicit integer codes. The gaps between values are deliberate, so members must not be
 * renumbered.
 */
namespace Rebex.IO.Compression
{
	internal enum TMW
    {
        C = 26113,
        L = 26114,
        U = 26115,
        M = 26121,
        N = 26126,
        O = 26127,
        J = 26128,
        B = 26370,
        I = 26400,
        Q = 26401,
        D = 26625
    }
}
