/*
 * Extends the library's ITerminal with disposal, error reporting, reset, logging and screen
 * attachment.
 */
namespace basaq
{
   using System;
   using Rebex;
   using Rebex.TerminalEmulation;
   using Rebex.TerminalEmulation.Interop;

   internal interface ITerminalCore:ITerminal,IDisposable
   {
      void OnError(System.Exception error);
      void Reset();
      ILogWriterProvider LogWriterProvider{get;}
      /// <summary>
      /// Logs only the slice of data that starts at offset and is count bytes long.
      /// </summary>
      void LogData(LogLevel level,string area,string message,byte[]data,int offset,int count);
      /// <summary>
      /// Takes a composite format string with its arguments rather than a finished message.
      /// </summary>
      void Log(LogLevel level,string area,string format,params object[]args);
      void AttachScreen(IScreen screen);
   }
}
