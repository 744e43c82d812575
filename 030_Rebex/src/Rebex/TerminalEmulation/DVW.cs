/*
 * Declares an internal interface extending ITerminal and IDisposable, adding XF, QF, an
 * ILogWriterProvider getter and two DF overloads taking a LogLevel.
 */
using System;

namespace Rebex.TerminalEmulation
{
    internal interface DVW : ITerminal, IDisposable
    {
        void XF(Exception B);
        void QF();

        // logging
        ILogWriterProvider TF { get; }

        void DF(LogLevel B, string R, string I, byte[] A, int J, int C);
        void DF(LogLevel B, string R, string I, params object[] A);
    }
}
