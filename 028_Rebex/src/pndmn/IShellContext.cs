/*
 * Describes a shell session as a command sees it: server and user names, encoding, working
 * directory, environment, connection and authentication state, standard streams, error reporting,
 * logging, and synchronous or asynchronous command execution.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex;
using Rebex.Net;

namespace pndmn
{
 internal interface IShellContext
 {
   string ServerName { get ; }
   string UserName { get ; }
   Encoding Encoding { get ; }
   qbclh Settings { get ; }
   /// <summary>
   /// This is the only settable property on the interface.
   /// </summary>
   string CurrentDirectory { get ; set ; }
   IDictionary<string,string> Environment { get ; }
   bool IsAuthenticated { get ; }
   txbjp FileSystem { get ; }
   int Execute (tkqkf command);
   /// <summary>
   /// The cancellation argument defaults to its type's default value, so callers may leave it out.
   /// </summary>
   cyqgu<int> ExecuteAsync (tkqkf command, ujbuh cancellation=default(ujbuh));
   bool IsSupported (string name);
   bool IsConnected { get ; }
   Stream GetInputStream ();
   Stream GetOutputStream ();
   Stream GetErrorStream ();
   void ReportError (Exception error);
   void Log (LogLevel level, string message);
 }
}
