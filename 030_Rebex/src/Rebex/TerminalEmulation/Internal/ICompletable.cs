/*
 * Exposes a single read-only flag that tells whether an operation has finished.
 */
namespace Rebex.TerminalEmulation.Internal
{
    internal interface ICompletable
    {
        bool IsFinished { get; }
    }
}
