/*
 * Declares an internal interface with one method taking five ints.
 */
namespace Rebex.TerminalEmulation
{
    internal interface YPR
    {
        void B(int B, int R, int I, int A, int J);
    }
}
