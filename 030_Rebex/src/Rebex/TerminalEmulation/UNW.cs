/*
 * Declares the handler interface whose PE method PER calls with each FileSendingEventArgs.
 */
using Rebex.IO;

namespace Rebex.TerminalEmulation
{
    internal interface UNW
    {
        void PE(FileSendingEventArgs B);
    }
}
