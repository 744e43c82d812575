/*
 * Parameterless exception with the default message and no inner exception or extra data.
 */
using System;
using Rebex.TerminalEmulation;

namespace Rebex.TerminalEmulation
{
    public class KeyErrorException : Exception
    {
        public KeyErrorException()
            : base()
        {
        }
    }
}
