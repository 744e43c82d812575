/*
 * Declares an internal interface with two bool flags, an int getter, methods taking byte arrays
 * with offset and count, an out char and out int method, a nullable int and an Encoding.
 */
using System.Text;

namespace Rebex.TerminalEmulation
{
    internal interface MNW
    {
        bool V { get; }
        bool Z { get; }

        int YE { get; }

        int HE(int B);

        int WE(byte[] B, int R, int I);

        void RE(byte[] B, int R, int I);

        bool IE(out char B, out int R);

        int? FE { get; }

        void KE();

        bool AE();

        Encoding JE { get; }
    }
}
