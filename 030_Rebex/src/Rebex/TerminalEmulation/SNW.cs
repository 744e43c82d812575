/*
 * Declares an internal interface with two bool flags, PE overloads for a string or a byte range,
 * EE taking an int, and BE.
 */
namespace Rebex.TerminalEmulation
{
    internal interface SNW
    {
        bool V { get; }
        bool Z { get; }

        void PE(string B);

        void PE(byte[] B, int R, int I);

        void EE(int B);

        void BE();
    }
}
