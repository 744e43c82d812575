/*
 * Declares four terminal states numbered one to four; zero, the default value, names none of them.
 */
namespace Rebex.TerminalEmulation
{
    internal enum TerminalState
    {
        State1 = 1,
        State2 = 2,
        State3 = 3,
        State4 = 4
    }
}
