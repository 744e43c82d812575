/*
 * Declares an internal interface with a bool AE getter and a JE method taking two StringBuilders.
 */
using System.Net.Sockets;
using System.Text;
using Rebex.IO;

namespace Rebex.TerminalEmulation
{
    internal interface BZW
    {
        bool AE { get; }

        void JE(StringBuilder B, StringBuilder R);
    }
}
