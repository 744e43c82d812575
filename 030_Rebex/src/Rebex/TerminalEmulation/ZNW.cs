/*
 * Declares an internal interface with a bool getter, a method from int to int, and a void method.
 */
namespace Rebex.TerminalEmulation
{
    internal interface ZNW
    {
        bool HB { get; }

        int WB(int B);

        void RB();
    }
}
