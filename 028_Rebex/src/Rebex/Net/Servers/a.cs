/*
 * Reads FTP control-channel request lines and dispatches them to session handlers.
 * FtpServerRequestReader adds received bytes to a fixed 2 KB buffer until a CRLF-terminated line
 * is present, then returns that line or a result marking the connection closed or a protocol
 * error. FtpCommandBase splits the line into a command name and arguments and looks the name up,
 * ignoring case, in the static FtpServerCommands table of FtpRootCommand entries. Names not in the
 * table map to the shared MissingCommand. ExecAsync then calls the entry's delegate with the
 * session, the name and the arguments.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

#pragma warning disable 649

namespace Rebex.Net.Servers
{
   /// <summary>
   /// Holds one parsed request line together with the table entry it resolved to.
   /// </summary>
   internal struct FtpCommandBase
   {
      public string CommandName;
      public string Arguments;

      /// <summary>
      /// The constructor always sets this to a table entry or to MissingCommand, so it is null only
      /// in a default(FtpCommandBase) value.
      /// </summary>
      private FtpRootCommand RootCommand;

      /// <summary>
      /// These four properties read through RootCommand, so they need an instance built by the
      /// constructor.
      /// </summary>
      public string RequireParams => RootCommand.RequireParams;
      /// <summary>
      /// Reads the entry's IsAllowedBeforeLogin flag.
      /// </summary>
      public bool IsAllowed => RootCommand.IsAllowedBeforeLogin;
      public bool IsAllowedBeforeUserName => RootCommand.IsAllowedBeforeUserName;
      public bool IsAllowedBeforeSecurityNegotiation => RootCommand.IsAllowedBeforeSecurityNegotiation;

      /// <summary>
      /// True only for a default value, not for an unrecognized command; an unrecognized command
      /// holds MissingCommand, which IsMissing detects.
      /// </summary>
      public bool IsUnknown => RootCommand == null;
      /// <summary>
      /// Reference comparison works because MissingCommand is a single shared instance that is
      /// never stored in RootCommands.
      /// </summary>
      public bool IsMissing => ReferenceEquals(RootCommand, FtpServerCommands.MissingCommand);

      /// <summary>
      /// Splits at the first space: "stor a b.txt" gives name "stor" and arguments "a b.txt", and
      /// "NOOP " gives arguments "" because nothing follows the space. A line with a leading space
      /// gives an empty name, which matches no entry.
      /// </summary>
      public FtpCommandBase(string line)
      {
         // parse command & parameters
         int index = line.IndexOf(' ');
         if (index >= 0)
         {
            // extract command
            CommandName = line.Substring(0, index);

            // extract parameters
            Arguments = ((index + 1 < line.Length) ? line.Substring(index + 1) : string.Empty);
         }
         else
         {
            // no parameters
            CommandName = line;
            Arguments = string.Empty;
         }

         // The dictionary compares names with OrdinalIgnoreCase, so "retr" finds the RETR entry
         // and the name is replaced by the table's spelling.
         if (FtpServerCommands.RootCommands.TryGetValue(CommandName, out RootCommand))
         {
            // real known command
            CommandName = RootCommand.CommandName;
         }
         else
         {
            // fallback to empty command - unknown
            CommandName = CommandName.ToUpperInvariant();
            RootCommand = FtpServerCommands.MissingCommand;
         }
      }

      /// <summary>
      /// For an unknown command this runs MissingCommand's delegate, which calls
      /// ReplyUnknownCommandAsync with the upper-cased name.
      /// </summary>
      public Task ExecAsync(FtpServerSession session)
      {
         // Reached only for a default value, because every constructed instance has a non-null
         // RootCommand.
         if (RootCommand == null)
         {
            throw new InvalidOperationException("No base command assigned.");
         }
         return RootCommand.Action(session, CommandName, Arguments);
      }
   }

   /// <summary>
   /// One entry of the command table. The setters are private, so the name, handler, parameter text
   /// and three flags are fixed at construction.
   /// </summary>
   internal class FtpRootCommand
   {
      private string _commandName;
      private Func<FtpServerSession, string, string, Task> _action;
      private string _requireParams;
      private bool _isAllowedBeforeLogon;
      private bool _isAllowedBeforeUserName;
      private bool _isAllowedBeforeSecurityNegotiation;

      public string CommandName
      {
         get => _commandName;
         private set => _commandName = value;
      }

      public Func<FtpServerSession, string, string, Task> Action
      {
         get => _action;
         private set => _action = value;
      }

      public string RequireParams
      {
         get => _requireParams;
         private set => _requireParams = value;
      }

      public bool IsAllowedBeforeLogin
      {
         get => _isAllowedBeforeLogon;
         private set => _isAllowedBeforeLogon = value;
      }

      public bool IsAllowedBeforeUserName
      {
         get => _isAllowedBeforeUserName;
         private set => _isAllowedBeforeUserName = value;
      }

      public bool IsAllowedBeforeSecurityNegotiation
      {
         get => _isAllowedBeforeSecurityNegotiation;
         private set => _isAllowedBeforeSecurityNegotiation = value;
      }

      /// <summary>
      /// p0 is the name, p1 the handler, p2 the parameter description, and p3 to p5 feed the three
      /// IsAllowed flags in declaration order. The flag defaults are true, false, false.
      /// </summary>
      public FtpRootCommand(string p0, Func<FtpServerSession, string, string, Task> p1, string p2, bool p3 = true, bool p4 = false, bool p5 = false)
      {
         CommandName = p0;
         Action = p1;
         RequireParams = p2;
         IsAllowedBeforeLogin = p3;
         IsAllowedBeforeUserName = p4;
         IsAllowedBeforeSecurityNegotiation = p5;
      }
	}

   /// <summary>
   /// Builds the command table once, in the static constructor, and exposes it only through
   /// read-only fields.
   /// </summary>
   internal static class FtpServerCommands
   {
      public static readonly ReadOnlyDictionary<string, FtpRootCommand> RootCommands;

      public static readonly FtpRootCommand MissingCommand;

      static FtpServerCommands()
      {
         // Keys are compared with OrdinalIgnoreCase, which is what makes command lookup
         // case-insensitive.
         var t_commands = new Dictionary<string, FtpRootCommand>(StringComparer.OrdinalIgnoreCase);

         // The three booleans after the parameter text set IsAllowedBeforeLogin,
         // IsAllowedBeforeUserName and IsAllowedBeforeSecurityNegotiation, in that order.
         AddCommand(t_commands, "QUIT", (s, c, p) => s.SessionQuitAsync(), "", true, true, false );
         // USER and PASS share SessionUserAsync and differ only in the last argument, true for
         // USER and false for PASS.
         AddCommand(t_commands, "USER", (s, c, p) => s.SessionUserAsync(c, p, true), "<new-user-name>", true, false, false );
         AddCommand(t_commands, "ACCT", (s, c, p) => s.ReplyInvalidAccountInformationAsync(p), "", false, false, false );
         AddCommand(t_commands, "CDUP", (s, c, p) => s.SessionChangeDirUpAsync(), "", false, false, false );
         AddCommand(t_commands, "DELE", (s, c, p) => s.SessionDeleteFileAsync(p), "<pathname>", false, false, false );
         AddCommand(t_commands, "RETR", (s, c, p) => s.SessionRetrieveDataAsync(p), "[<offset> ]<pathname>", false, false, false );
         AddCommand(t_commands, "MKD", (s, c, p) => s.SessionMakeDirAsync(p), "<pathname>", false, false, false );
         AddCommand(t_commands, "SIZE", (s, c, p) => s.SessionGetSizeAsync(p), "<pathname>", false, false, false );
         // NLST and LIST share SessionListDataAsync, with true for NLST and false for LIST. The
         // handler also receives the command name.
         AddCommand(t_commands, "NLST", (s, c, p) => s.SessionListDataAsync(c, p, true), "(-a) [<pathname>]", false, false, false );
         // STOR and APPE share SessionStoreDataAsync, with true for STOR and false for APPE.
         AddCommand(t_commands, "STOR", (s, c, p) => s.SessionStoreDataAsync(c, p, true), "<pathname>", false, false, false );
         AddCommand(t_commands, "REIN", (s, c, p) => s.ReplyNotImplementedAsync(), "", false, false, false );
         AddCommand(t_commands, "RNFR", (s, c, p) => s.SessionRenameBeginAsync(p), "<pathname>", false, false, false );
         AddCommand(t_commands, "TYPE", (s, c, p) => s.SessionSetTransferParameterAsync(c, p, TransferParameter.Type), "<type-code>", true, false, false );
         // MDTM and MDTC both call SessionGetFileTimeAsync and differ only in the boolean
         // argument.
         AddCommand(t_commands, "MDTM", (s, c, p) => s.SessionGetFileTimeAsync(p, false), "<pathname>", false, false, false );
         AddCommand(t_commands, "MDTC", (s, c, p) => s.SessionGetFileTimeAsync(p, true), "<pathname>", false, false, false );
         AddCommand(t_commands, "RMD", (s, c, p) => s.SessionDeleteDirAsync(p), "<pathname>", false, false, false );
         AddCommand(t_commands, "MODE", (s, c, p) => s.SessionSetTransferParameterAsync(c, p, TransferParameter.Mode), "<mode-code>", true, false, false );
         AddCommand(t_commands, "STAT", (s, c, p) => s.SessionGetStatusAsync(p), "", true, false, false );
         AddCommand(t_commands, "HELP", (s, c, p) => s.SessionGetHelpAsync(p), "[<command>]", true, false, false );
         AddCommand(t_commands, "STRU", (s, c, p) => s.SessionSetTransferParameterAsync(c, p, TransferParameter.Structure), "<structure-code>", true, false, false );
         AddCommand(t_commands, "SYST", (s, c, p) => s.ReplyServerTypeAsync(), "", false, true, false );
         AddCommand(t_commands, "RNTO", (s, c, p) => s.SessionRenameEndAsync(p), "<path-tail>", false, false, false );
         AddCommand(t_commands, "PRET", (s, c, p) => s.SessionNameFileForTransferAsync(p), "<pathname>", false, false, false );
         AddCommand(t_commands, "LIST", (s, c, p) => s.SessionListDataAsync(c, p, false), "(-a)[<pathname>]", false, false, false );
         AddCommand(t_commands, "PASV", (s, c, p) => s.SessionCreatePassiveDataConnectionAsync(p), "", true, false, false );
         AddCommand(t_commands, "APPE", (s, c, p) => s.SessionStoreDataAsync(c, p, false), "<pathname>", false, false, false );
         AddCommand(t_commands, "OPTS", (s, c, p) => s.SessionSetOptionsAsync(c, p), "<command[(;command)]>", true, false, false );
         AddCommand(t_commands, "PWD", (s, c, p) => s.SessionGetCurrentDirPathAsync(), "", false, false, false );
         AddCommand(t_commands, "FEAT", (s, c, p) => s.SessionGetFeaturesAsync(), "", false, true, true );
         AddCommand(t_commands, "PORT", (s, c, p) => s.SessionSetActiveDataConnectionAsync(p), "<data-endpoint>", true, false, false );
         AddCommand(t_commands, "EPRT", (s, c, p) => s.SessionSetActiveDataConnectionExtAsync(p), "<net-prt>", true, false, false );
         AddCommand(t_commands, "CWD", (s, c, p) => s.SessionChangeDirPathAsync(p), "<pathname>", false, false, false );
         AddCommand(t_commands, "EPSV", (s, c, p) => s.SessionCreatePassiveDataConnectionExtAsync(p), "<net-prt>", true, false, false );
         AddCommand(t_commands, "REST", (s, c, p) => s.SessionSetTransferOffsetAsync(p), "<offset>", true, false, false );
         AddCommand(t_commands, "MLST", (s, c, p) => s.SessionListEntryAsync(p), "[<path>]", false, false, false );
         AddCommand(t_commands, "PBSZ", (s, c, p) => s.SessionSetBufferSizeAsync(p), "<buffer-size>", true, false, false );
         AddCommand(t_commands, "PASS", (s, c, p) => s.SessionUserAsync(c, p, false), "", true, false, false );
         AddCommand(t_commands, "PROT", (s, c, p) => s.SessionSetProtectionLevelAsync(p), "<prot>", true, false, false );
         AddCommand(t_commands, "AVBL", (s, c, p) => s.SessionGetFreeSpaceAsync(p), "[<path>]", false, false, false );
         AddCommand(t_commands, "LANG", (s, c, p) => s.SessionSetLanguageAsync(p), "<language>", true, false, false );
         AddCommand(t_commands, "HASH", (s, c, p) => s.SessionGetFileHashAsync(p), "[<algo-name> <path/name>]", false, false, false );
         // The X-prefixed names are separate entries that call the same handlers as CDUP, MKD,
         // RMD, PWD and CWD.
         AddCommand(t_commands, "XCUP", (s, c, p) => s.SessionChangeDirUpAsync(), "", false, false, false );
         AddCommand(t_commands, "XMKD", (s, c, p) => s.SessionMakeDirAsync(p), "<pathname>", false, false, false );
         AddCommand(t_commands, "XRMD", (s, c, p) => s.SessionDeleteDirAsync(p), "<pathname>", false, false, false );
         AddCommand(t_commands, "XPWD", (s, c, p) => s.SessionGetCurrentDirPathAsync(), "", false, false, false );
         AddCommand(t_commands, "XCWD", (s, c, p) => s.SessionChangeDirPathAsync(p), "<pathname>", false, false, false );

         // The wrapper is created after every AddCommand call, so the table is complete before it
         // is published.
         RootCommands = new ReadOnlyDictionary<string, FtpRootCommand>(t_commands);
         // Created after the table and never added to it, so no request name can resolve to it by
         // lookup.
         MissingCommand = new FtpRootCommand("", (s, c, p) => s.ReplyUnknownCommandAsync(c), "", false, false, false);
      }

      private static void AddCommand(Dictionary<string, FtpRootCommand> p0, string p1, 
         Func<FtpServerSession, string, string, Task> p2, string p3, 
         bool p4 = true, bool p5 = false, bool p6 = false)
      {
         // Dictionary.Add throws on a duplicate key, compared ignoring case, so a repeated name
         // would make the static constructor fail.
         p0.Add(p1, new FtpRootCommand(p1, p2, p3, p4, p5, p6));
      }
   }

   /// <summary>
   /// Turns the byte stream from one connection into CRLF-terminated request strings. Bytes
   /// received after a complete line are kept in the buffer for the next call.
   /// </summary>
   internal class FtpServerRequestReader
   {
      /// <summary>
      /// A request line, including its CRLF, must fit in this many bytes.
      /// </summary>
      private const int REQUEST_MAX_LINE_LENGTH = 2 * 1024; // 2KB

      private readonly FtpServerConnection _connection;
      private readonly ArraySegment<byte> _buffer;
      /// <summary>
      /// When true, PASS arguments are left out of the debug trace.
      /// </summary>
      private readonly bool _authorizedOnly;

      /// <summary>
      /// Number of valid bytes at the start of _buffer. It is nonzero between calls when a read
      /// returned more than one line.
      /// </summary>
      private int _currentBufferEndIndex;
      /// <summary>
      /// Can be changed between requests; it affects only lines decoded afterwards.
      /// </summary>
      private Encoding _encoding;

      public Encoding Encoding
      {
         get => _encoding;
         set => _encoding = value;
      }

      public FtpServerTrace Trace => _connection.Trace;

      public FtpServerRequestReader(FtpServerConnection connection, Encoding srvEnc, bool authorizedOnly)
      {
         _connection = connection;
         Encoding = srvEnc;
         _buffer = new ArraySegment<byte>(new byte[REQUEST_MAX_LINE_LENGTH]);
         _authorizedOnly = authorizedOnly;
      }

      private void TraceCommand(string p0)
      {
         if (TraceLevelHelper.IsEnabled(Trace, ServerLogLevel.Debug))
         {
            // The PASS check is case-insensitive and needs the trailing space. A matching line is
            // traced as "PASS " only.
            if (_authorizedOnly && p0.StartsWith("PASS ", StringComparison.OrdinalIgnoreCase))
            {
               NetworkHelper.TraceMessage(Trace, "COMMAND", "PASS ");
            }
            else
            {
               NetworkHelper.TraceMessage(Trace, "COMMAND", p0);
            }
         }
      }

      /// <summary>
      /// Returns a line already in the buffer without receiving more data; otherwise it receives
      /// into the unused tail of the buffer until a line completes. Every receive failure becomes
      /// ConnectionClosed, and the cases differ only in what is traced.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
      public async Task<RequestResult> ReadRequestAsync()
      {
         string t_requestLine = null;
         if (_currentBufferEndIndex > 0)
         {
            // full command line may be already in the buffer
            t_requestLine = ParseCommandLine(0, _currentBufferEndIndex);
         }
         while (t_requestLine == null)
         {
            // A full buffer with no CRLF yields ProtocolError.
            if (_currentBufferEndIndex >= REQUEST_MAX_LINE_LENGTH)
            {
               // line is too large
               return RequestResult.Create(RequestReaderProblem.ProtocolError);
            }

            // partial command line in buffer, need to read more 
            int t_startIndex = _currentBufferEndIndex;
            int length;
            try
            {
               // Slice limits the receive to the free space after the bytes already held.
               length = await _connection.ReceiveAsync(_buffer.Slice(t_startIndex)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
               // The checks below are ordered from the most specific case to the generic one, and
               // each returns ConnectionClosed.
               if (NetworkHelper.IsSocketClosedByUs(ex))
               {
                  NetworkHelper.TraceVerbose(Trace, "connection has been aborted by us");
                  return RequestResult.Create(RequestReaderProblem.ConnectionClosed);
               }
               if (NetworkHelper.IsConnectionShutdown(ex))
               {
                  NetworkHelper.TraceDebug(Trace, "connection has been shutdowned for sending");
                  return RequestResult.Create(RequestReaderProblem.ConnectionClosed);
               }
               if (TraceLevelHelper.IsEnabled(Trace, ServerLogLevel.Info))
               {
                  var t_sex = NetworkHelper.GetInnerException<SocketException>(ex);
                  // Socket error code 10054 is traced at Debug as an abort instead of as an
                  // exception at Info level.
                  if (t_sex != null && SocketErrorHelper.GetErrorCode(t_sex) == 10054)
                  {
                     NetworkHelper.TraceDebug(Trace, "connection has been aborted");
                  }
                  else
                  {
                     NetworkHelper.TraceException(Trace, ServerLogLevel.Info, "exception when trying to receive request", ex, true);
                  }
               }
               return RequestResult.Create(RequestReaderProblem.ConnectionClosed);
            }
            // A zero-byte receive means the peer closed the connection.
            if (length == 0)
            {
               // connection has been gracefuly closed.
               return RequestResult.Create(RequestReaderProblem.ConnectionClosed);
            }
            _currentBufferEndIndex += length;
            // Only the newly received bytes are searched for LF. The CR check may still look at
            // the last byte of an earlier read.
            t_requestLine = ParseCommandLine(t_startIndex, length);
         }

         TraceCommand(t_requestLine);

         return new RequestResult(t_requestLine);
      }

      /// <summary>
      /// Searches p1 bytes starting at p0 for the first LF. A line is found only if the byte before
      /// that LF is CR, and decoding always starts at index 0.
      /// </summary>
      private string ParseCommandLine(int p0, int p1)
      {
         // find end of line (LF character)
         int t_endOfLineIndex = Array.IndexOf(_buffer.Array, (byte)0x0A, p0, p1);
         // An LF at index 0, or an LF without CR before it, is treated as no complete line.
         if (t_endOfLineIndex <= 0 || _buffer.Array[t_endOfLineIndex - 1] != 0x0D)  // CR is required
         {
            // no complete line was found in the buffer
            return null;
         }

         // buffer for results
         int t_endIndex = t_endOfLineIndex;

         // final command name + parameters
         // truncate command string (remove CRLF)
         string t_requestLine = Encoding.GetString(_buffer.Array, 0, t_endIndex - 1);

         // includes also LF char
         t_endIndex += 1;
         // Example: the buffer holds "PWD\r\nCWD x\r\n" (12 bytes). The LF is at 4, "PWD" is
         // returned, t_endIndex is 5, and the 7 remaining bytes move to the front with the count
         // set to 7.
         if (t_endIndex < _currentBufferEndIndex)
         {
            // copy the remaining bytes to the begging of the buffer
            _currentBufferEndIndex -= t_endIndex;
            Array.Copy(_buffer.Array, t_endIndex, _buffer.Array, 0, _currentBufferEndIndex);
            return t_requestLine;
         }
         else
         {
            // The line used all buffered bytes, so the buffer starts empty for the next read.
            _currentBufferEndIndex = 0;
            return t_requestLine;
         }
      }

      public enum RequestReaderProblem
      {
         Okay,
         ConnectionClosed,
         ProtocolError
      }

      /// <summary>
      /// Okay results carry the line. Results from Create leave CommandLine null.
      /// </summary>
      public struct RequestResult
      {
         public RequestReaderProblem Problem;
         public string CommandLine;

         public RequestResult(string p0) 
         {
            Problem = RequestReaderProblem.Okay;
            CommandLine = p0;
         }

         public static RequestResult Create(RequestReaderProblem p0)
         {
            var t_result = default(RequestResult);
            t_result.Problem = p0;
            return t_result;
         }
      }
   }

   /// <summary>
   /// Type is set once, in the static constructor, to the empty private nested class FtpSession,
   /// not to FtpServerSession.
   /// </summary>
   internal static class FtpServerSessionTypeReference
   {
      public static readonly Type Type;

      static FtpServerSessionTypeReference()
      {
         Type = typeof(FtpSession);
      }

      private class FtpSession
      {
      }
   }

   #pragma warning restore 649
}
