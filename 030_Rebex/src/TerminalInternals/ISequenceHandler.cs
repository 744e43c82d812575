/*
 * Contract for a handler with an active flag that processes two StringBuilder buffers.
 */
using System.Text;
using Rebex.TerminalEmulation;

namespace TerminalInternals;

internal interface ISequenceHandler
{
    bool IsActive { get; }
    void Process(StringBuilder buffer, StringBuilder escapeSequence);
}
