/*
 * Declares the handler interface whose Z method VPR calls with each FileReceivingEventArgs.
 */
using Rebex.IO;

namespace Rebex.TerminalEmulation
{
    internal interface DNW
    {
        void Z(FileReceivingEventArgs B);
    }
}
