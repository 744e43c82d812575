/*
 * Declares an internal interface whose only member is a read-only IsFinished flag.
 */
using Rebex.IO;

namespace Rebex.TerminalEmulation
{
    internal interface LNW
    {
        bool IsFinished { get; }

    }
}
