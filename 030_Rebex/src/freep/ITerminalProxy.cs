/*
 * Declares the contract for a terminal proxy that adds disposal, a log writer provider, error
 * reporting, detaching, assigning an IScreen, and logging of formatted messages and of byte
 * buffers with an offset and count.
 */
using System;
using Rebex;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Interop;

namespace freep
{
   /// <summary>
   /// Proxy representing embedded terminal API.
   /// </summary>
   internal interface ITerminalProxy : ITerminal, IDisposable
   {
      /* PUBLIC PROPERTIES */

      ILogWriterProvider LogWriterProvider { get; }

      /* PUBLIC METHODS */

      void ReportError(Exception exception);
      void Detach();
      void LogData(LogLevel level, string area, string message, byte[] data, int offset, int count);
      void LogMessage(LogLevel level, string area, string format, params object[] args);
      void SetScreen(IScreen screen);

   }
}
