/*
 * Defines the FTP server's command table and the pieces a session uses to read commands and track
 * data transfers. FtpCommands builds, once in its static constructor, case-insensitive maps from
 * command verbs and SITE subcommands to handlers that call methods on the session object, plus a
 * fallback entry for unknown verbs. FtpControlReader pulls bytes from the control channel into a
 * fixed 2048-byte buffer and returns one CRLF-terminated line per call, keeping any bytes after
 * that line for the next call. DataConnectionResult carries either a data channel or an error, and
 * TransferState holds per-session transfer settings and the transfer in progress.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Rebex;

namespace swhhl
{
	internal static class FtpCommands
	{
		/// <summary>
		/// Top-level verb table, keyed case-insensitively, so "cwd" and "CWD" find the same entry.
		/// </summary>
		public static readonly yzafp<string, xghzo> Commands;

		/// <summary>
		/// Subcommands reached through the SITE verb, whose handler receives the text after "SITE "
		/// as its argument.
		/// </summary>
		public static readonly yzafp<string, xghzo> SiteCommands;

		/// <summary>
		/// Fallback entry kept outside both tables; its name is empty, all four flags are false,
		/// and its handler passes the raw command to the session's onrop.
		/// </summary>
		public static readonly xghzo UnknownCommand;

		static FtpCommands()
		{
			// OrdinalIgnoreCase makes lookups culture-independent. Dictionary.Add throws on a
			// duplicate key, so registering a verb twice would fail the static constructor and
			// leave the whole class unusable.
			System.Collections.Generic.Dictionary<string, xghzo> dictionary = new System.Collections.Generic.Dictionary<string, xghzo>(System.StringComparer.OrdinalIgnoreCase);
			// The four booleans map in order to requiresLogin, allowedDuringTransfer,
			// isSessionSetting and closesSession. Every call here passes all four, so the defaults
			// on Add are never used. Only ABOR, NOOP, QUIT and STAT pass true for
			// allowedDuringTransfer.
			FtpCommands.Add(dictionary, "ABOR", (session, command, argument) => session.wyhqy(), "Abort current data transfer.", true, true, false, false);
			FtpCommands.Add(dictionary, "ACCT", (session, command, argument) => session.mhovy(argument), "User account.", false, false, false, false);
			// APPE and STOR share ttthw and differ only in the final flag, which is true here and
			// false for STOR.
			FtpCommands.Add(dictionary, "APPE", (session, command, argument) => session.ttthw(command, argument, true), "Append file.", true, false, false, false);
			FtpCommands.Add(dictionary, "AUTH", (session, command, argument) => session.mofkz(argument), "Authorize with TLS.", false, false, true, false);
			FtpCommands.Add(dictionary, "CDUP", (session, command, argument) => session.cwure(), "Change working directory to its parent.", true, false, false, false);
			FtpCommands.Add(dictionary, "CLNT", (session, command, argument) => session.iddhj(argument), "Client software identification.", false, false, true, false);
			FtpCommands.Add(dictionary, "CSID", (session, command, argument) => session.zzogn(argument), "Client/Server identification.", false, false, false, false);
			FtpCommands.Add(dictionary, "CWD", (session, command, argument) => session.xlhpy(argument), "Change working directory.", true, false, false, false);
			FtpCommands.Add(dictionary, "DELE", (session, command, argument) => session.geiqz(argument), "Delete file.", true, false, false, false);
			// EPSV/PASV share jvjoh, and EPRT/PORT share soukr; the trailing true marks the
			// extended form in each pair.
			FtpCommands.Add(dictionary, "EPSV", (session, command, argument) => session.jvjoh(command, argument, true), "Extended passive mode of transfer (for IPv6).", true, false, true, false);
			FtpCommands.Add(dictionary, "EPRT", (session, command, argument) => session.soukr(command, argument, true), "Extended active mode of transfer (for IPv6).", true, false, true, false);
			FtpCommands.Add(dictionary, "FEAT", (session, command, argument) => session.teraj(), "List features.", false, false, false, false);
			FtpCommands.Add(dictionary, "HELP", (session, command, argument) => session.shwxf(argument), "Print help.", false, false, true, false);
			// LIST, MLSD and NLST all go through hcaps and are told apart only by the vrqrx value
			// passed.
			FtpCommands.Add(dictionary, "LIST", (session, command, argument) => session.hcaps(command, argument, vrqrx.zngqz), "List directory or single file (reports server's local time).", true, false, false, false);
			// MDTM and MFMT both call mstrd; the flag is false for MDTM and true for MFMT.
			FtpCommands.Add(dictionary, "MDTM", (session, command, argument) => session.mstrd(argument, false), "Get or set the last modification time (in UTC).", true, false, false, false);
			FtpCommands.Add(dictionary, "MFMT", (session, command, argument) => session.mstrd(argument, true), "Sets the last modification time (in UTC).", true, false, false, false);
			FtpCommands.Add(dictionary, "MKD", (session, command, argument) => session.rlkyx(argument), "Create directory.", true, false, false, false);
			FtpCommands.Add(dictionary, "MLSD", (session, command, argument) => session.hcaps(command, argument, vrqrx.wvxmd), "List directory in machine-processing format.", true, false, false, false);
			FtpCommands.Add(dictionary, "MLST", (session, command, argument) => session.ljsaa(argument), "Get info about single item in machine-processing format.", true, false, false, false);
			FtpCommands.Add(dictionary, "MODE", (session, command, argument) => session.fjdpz(argument), "Set data transfer mode.", true, false, true, false);
			FtpCommands.Add(dictionary, "NLST", (session, command, argument) => session.hcaps(command, argument, vrqrx.gjmvj), "List directory (item names only).", true, false, false, false);
			FtpCommands.Add(dictionary, "NOOP", (session, command, argument) => session.aqtuz(), "No operation.", false, true, false, false);
			FtpCommands.Add(dictionary, "OPTS", (session, command, argument) => session.wvyps(argument), "Set options.", false, false, true, false);
			FtpCommands.Add(dictionary, "PASS", (session, command, argument) => session.zemcl(argument), "User password.", false, false, false, false);
			FtpCommands.Add(dictionary, "PASV", (session, command, argument) => session.jvjoh(command, argument, false), "Passive mode of transfer.", true, false, true, false);
			FtpCommands.Add(dictionary, "PBSZ", (session, command, argument) => session.zwhdo(argument), "Protection buffer size.", false, false, true, false);
			FtpCommands.Add(dictionary, "PORT", (session, command, argument) => session.soukr(command, argument, false), "Active mode of transfer.", true, false, true, false);
			FtpCommands.Add(dictionary, "PROT", (session, command, argument) => session.lqbmq(command, argument), "Data transfer protection.", false, false, true, false);
			FtpCommands.Add(dictionary, "PWD", (session, command, argument) => session.uidqj(), "Print working directory.", true, false, false, false);
			// QUIT is the only entry with closesSession set.
			FtpCommands.Add(dictionary, "QUIT", (session, command, argument) => session.tmpvh(), "Close session.", false, true, false, true);
			FtpCommands.Add(dictionary, "REST", (session, command, argument) => session.tshau(argument), "Restart transfer from specific position.", true, false, true, false);
			FtpCommands.Add(dictionary, "RETR", (session, command, argument) => session.ccwyk(argument), "Download file.", true, false, false, false);
			FtpCommands.Add(dictionary, "RMD", (session, command, argument) => session.uqmzm(argument), "Delete directory.", true, false, false, false);
			FtpCommands.Add(dictionary, "RNFR", (session, command, argument) => session.rfbmx(argument), "Rename from (first part of rename process).", true, false, false, false);
			FtpCommands.Add(dictionary, "RNTO", (session, command, argument) => session.qntfr(argument), "Rename to (second part of rename process).", true, false, false, false);
			FtpCommands.Add(dictionary, "SITE", (session, command, argument) => session.kqlnf(argument), "Custom commands.", false, false, false, false);
			FtpCommands.Add(dictionary, "SIZE", (session, command, argument) => session.uvpol(argument), "Get file length.", true, false, false, false);
			FtpCommands.Add(dictionary, "STAT", (session, command, argument) => session.kdcot(command, argument), "Print server or transfer status.", true, true, false, false);
			FtpCommands.Add(dictionary, "STOR", (session, command, argument) => session.ttthw(command, argument, false), "Upload file.", true, false, false, false);
			FtpCommands.Add(dictionary, "STRU", (session, command, argument) => session.ffggn(argument), "Set file structure mode.", true, false, true, false);
			FtpCommands.Add(dictionary, "SYST", (session, command, argument) => session.ruelx(argument), "Print system info.", false, false, false, false);
			FtpCommands.Add(dictionary, "TYPE", (session, command, argument) => session.rvpzh(argument), "Set data representation type.", true, false, true, false);
			FtpCommands.Add(dictionary, "USER", (session, command, argument) => session.ipbsy(argument), "User name.", false, false, false, false);
			// The X-prefixed aliases call the same session methods as their modern counterparts,
			// with the same flags.
			FtpCommands.Add(dictionary, "XCUP", (session, command, argument) => session.cwure(), "Legacy alias for 'CDUP'.", true, false, false, false);
			FtpCommands.Add(dictionary, "XCWD", (session, command, argument) => session.xlhpy(argument), "Legacy alias for 'CWD'.", true, false, false, false);
			FtpCommands.Add(dictionary, "XMKD", (session, command, argument) => session.rlkyx(argument), "Legacy alias for 'MKD'.", true, false, false, false);
			FtpCommands.Add(dictionary, "XPWD", (session, command, argument) => session.uidqj(), "Legacy alias for 'PWD'.", true, false, false, false);
			FtpCommands.Add(dictionary, "XRMD", (session, command, argument) => session.uqmzm(argument), "Legacy alias for 'RMD'.", true, false, false, false);
			FtpCommands.Commands = new yzafp<string, xghzo>(dictionary);
			System.Collections.Generic.Dictionary<string, xghzo> dictionary2 = new System.Collections.Generic.Dictionary<string, xghzo>(System.StringComparer.OrdinalIgnoreCase);
			// This HELP is separate from the top-level HELP entry: it calls gyutv rather than
			// shwxf, and it passes true for requiresLogin.
			FtpCommands.Add(dictionary2, "HELP", (session, command, argument) => session.gyutv(argument), "Print supported SITE commands.", true, false, false, false);
			FtpCommands.Add(dictionary2, "PSWD", (session, command, argument) => session.wsnbd(argument), "Change user's password (usage: PSWD <old_password> <new_password>).", true, false, false, false);
			FtpCommands.SiteCommands = new yzafp<string, xghzo>(dictionary2);
			// Built after both tables and never added to either, so a lookup miss must fall back
			// to this field explicitly.
			FtpCommands.UnknownCommand = new xghzo("", (session, command, argument) => session.onrop(command), "", false, false, false, false);
		}

		/// <summary>
		/// Wraps the handler and its metadata in an xghzo keyed by name.
		/// </summary>
		private static void Add(Dictionary<string, xghzo> commands, string name, vsckm<lcxon, string, string, smsua> handler, string description, bool requiresLogin = true, bool allowedDuringTransfer = false, bool isSessionSetting = false, bool closesSession = false)
		{
			commands.Add(name, new xghzo(name, handler, description, requiresLogin, allowedDuringTransfer, isSessionSetting, closesSession));
		}
	}

	/// <summary>
	/// Splits the control-connection byte stream into command lines. _length counts the unconsumed
	/// bytes at the start of the buffer, and they carry over between calls, so one network read
	/// holding several commands yields them one per call.
	/// </summary>
	internal class FtpControlReader
	{
		public enum ReadStatus : int
		{
			Success,
			LineTooLong,
			ConnectionClosed,
			Failed,
			Aborted
		}

		public struct ReadResult
		{
			public FtpControlReader.ReadStatus Status;

			public string Command;

			public ReadResult(string command)
			{
				this.Status = FtpControlReader.ReadStatus.Success;
				this.Command = command;
			}

			public static FtpControlReader.ReadResult FromStatus(FtpControlReader.ReadStatus status)
			{
				return new FtpControlReader.ReadResult
				{
					Status = status
				};
			}
		}

		/// <summary>
		/// Upper bound on a single command line including CRLF; a line that does not fit is
		/// reported as LineTooLong rather than grown into.
		/// </summary>
		private const int BufferSize = 2048;
		private readonly gpajq _channel;
		private readonly ArraySegment<byte> _buffer;
		private int _length;
		private Encoding _encoding;
		/// <summary>
		/// When set, LogCommand masks the arguments of PASS and SITE PSWD.
		/// </summary>
		private readonly bool _hidePasswords;
		private bool _isClosed;

		public Encoding Encoding
		{
			get
			{
				return this._encoding;
			}
			set
			{
				this._encoding = value;
			}
		}

		public xrddm Logger
		{
			get
			{
				return this._channel.ipzyi;
			}
		}

		public bool IsClosed
		{
			get
			{
				return this._isClosed;
			}
			private set
			{
				this._isClosed = value;
			}
		}

		public FtpControlReader(gpajq channel, Encoding encoding, bool hidePasswords)
		{
			this._channel = channel;
			this.Encoding = encoding;
			this._buffer = new ArraySegment<byte>(new byte[BufferSize]);
			this._hidePasswords = hidePasswords;
		}

		private void LogCommand(string command)
		{
			// Nothing is logged unless Info is enabled. The prefixes include the trailing space,
			// so a bare "PASS" with no argument is logged as is.
			if (probh.wwirj(this.Logger, LogLevel.Info))
			{
				if (this._hidePasswords && command.StartsWith("PASS ", StringComparison.OrdinalIgnoreCase))
				{
					ewjko.pfdka(this.Logger, "Command", "PASS **********");
					return;
				}
				if (this._hidePasswords && command.StartsWith("SITE PSWD ", StringComparison.OrdinalIgnoreCase))
				{
					ewjko.pfdka(this.Logger, "Command", "SITE PSWD **********");
					return;
				}
				ewjko.pfdka(this.Logger, "Command", command);
			}
		}

		public async zeodo<FtpControlReader.ReadResult> ReadCommandAsync()
		{
			string line = null;
			// Bytes left over from an earlier read may already hold a full line; serving it first
			// avoids a network read that could block while a command is waiting.
			if (this._length > 0)
			{
				line = this.ExtractLine(0, this._length);
			}
			while (line == null)
			{
				// The buffer is full and holds no complete line, so reading further has nowhere to
				// go.
				if (this._length >= BufferSize)
				{
					return FtpControlReader.ReadResult.FromStatus(FtpControlReader.ReadStatus.LineTooLong);
				}
				int offset = this._length;
				int count;
				try
				{
					// Passes the buffer with the current fill length as the offset, so new bytes
					// land after those already held.
					count = await fchnm.jpucs<int>(this._channel.olsyp(flpwa.pchym<byte>(this._buffer, offset)), false);
				}
				catch (Exception ex)
				{
					// Cancellation and timeout both report Aborted and, unlike the other failures,
					// leave IsClosed false.
					if (ewjko.vhoyf(ex))
					{
						ewjko.zvkqe(this.Logger, "Reading from control connection was canceled.");
						return FtpControlReader.ReadResult.FromStatus(FtpControlReader.ReadStatus.Aborted);
					}
					if (ewjko.rzgej(ex))
					{
						ewjko.smpqj(this.Logger, "Reading from control connection timed out.");
						return FtpControlReader.ReadResult.FromStatus(FtpControlReader.ReadStatus.Aborted);
					}
					if (probh.wwirj(this.Logger, LogLevel.Error))
					{
						SocketException socketException = ewjko.vhewt<SocketException>(ex);
						// 10054 is the socket connection-reset code; it is logged as a plain
						// message rather than with the full exception.
						if (socketException != null && lhpop.jjqdl(socketException) == 10054)
						{
							ewjko.smpqj(this.Logger, "Control connection was forcibly closed by the client.");
						}
						else
						{
							ewjko.oyhxy(this.Logger, LogLevel.Error, "Reading from control connection failed: {0}", ex, true);
						}
					}
					// Any other read failure marks the reader closed before reporting Failed.
					this.IsClosed = true;
					return FtpControlReader.ReadResult.FromStatus(FtpControlReader.ReadStatus.Failed);
				}
				// A zero-byte read means the peer ended the stream.
				if (count == 0)
				{
					this.IsClosed = true;
					return FtpControlReader.ReadResult.FromStatus(FtpControlReader.ReadStatus.ConnectionClosed);
				}
				this._length = this._length + count;
				// Only the newly received bytes are searched for LF, because older bytes were
				// already scanned. The CR check in ExtractLine still looks one byte back, so a CR
				// ending the previous chunk and an LF starting this one still form a line.
				line = this.ExtractLine(offset, count);
			}
			this.LogCommand(line);
			return new FtpControlReader.ReadResult(line);
		}

		/// <summary>
		/// Finds the first LF in the given range and, if a CR precedes it, decodes from buffer
		/// start up to the CR and shifts the remaining bytes to the front. Example: buffer
		/// "NOOP\r\nPWD\r\n" with _length 11 puts LF at 5 and returns "NOOP"; num becomes 6,
		/// _length becomes 5 and "PWD\r\n" moves to index 0. The next call returns "PWD" and sets
		/// _length to 0.
		/// </summary>
		private string ExtractLine(int offset, int count)
		{
			int num = Array.IndexOf<byte>(this._buffer.Array, 10, offset, count);
			// num > 0 keeps num - 1 inside the array. An LF with no CR before it yields null, so
			// the caller keeps reading.
			if (num > 0 && this._buffer.Array[num - 1] == 13)
			{
				// Decoding always starts at index 0, the start of the pending line. CR followed by
				// NUL collapses to CR, the Telnet encoding of a bare carriage return.
				string line = this.Encoding.GetString(this._buffer.Array, 0, num - 1).Replace("\r\0", "\r");
				// After the increment num counts the line plus its CRLF; only a strictly larger
				// _length leaves bytes to move.
				if (++num < this._length)
				{
					this._length -= num;
					Array.Copy(this._buffer.Array, num, this._buffer.Array, 0, this._length);
					return line;
				}
				this._length = 0;
				return line;
			}
			return null;
		}
	}

	/// <summary>
	/// Holds either a data channel or an error. Each implicit conversion sets only one of the two
	/// and leaves the other at its default, so callers can return either type where this struct is
	/// expected.
	/// </summary>
	internal struct DataConnectionResult
	{
		private gpajq _channel;

		private giyqg _error;

		public gpajq Channel
		{
			get
			{
				return this._channel;
			}
			private set
			{
				this._channel = value;
			}
		}

		public giyqg Error
		{
			get
			{
				return this._error;
			}
			private set
			{
				this._error = value;
			}
		}

		public static implicit operator DataConnectionResult(gpajq channel)
		{
			return new DataConnectionResult
			{
				Channel = channel
			};
		}

		public static implicit operator DataConnectionResult(giyqg error)
		{
			return new DataConnectionResult
			{
				Error = error
			};
		}
	}

	/// <summary>
	/// Per-session transfer state. The settings fields are public and set directly; Kind, Transfer
	/// and Item change only through Start and Reset.
	/// </summary>
	internal class TransferState
	{
		private zeodo<cvtwi> _transfer;

		private phazs _kind;

		public rptyj DataType;

		public brgcs TransferMode;

		private string _item;

		public int Counter;

		/// <summary>
		/// Byte position recorded for a restarted transfer.
		/// </summary>
		public long RestartOffset;

		public bool IsPassive;

		public ogofb Options;

		public gpajq DataChannel;

		/// <summary>
		/// A data connection that has been requested but not yet taken up; it is awaited to obtain
		/// a channel or an error.
		/// </summary>
		public zeodo<DataConnectionResult> PendingConnection;

		public zeodo<cvtwi> Transfer
		{
			get
			{
				return this._transfer;
			}
			private set
			{
				this._transfer = value;
			}
		}

		public phazs Kind
		{
			get
			{
				return this._kind;
			}
			private set
			{
				this._kind = value;
			}
		}

		public string Item
		{
			get
			{
				return this._item;
			}
			private set
			{
				this._item = value;
			}
		}

		/// <summary>
		/// Only DataType and Options get non-default starting values; the other fields start at
		/// their type defaults.
		/// </summary>
		public TransferState()
		{
			this.DataType = rptyj.ovxth;
			this.Options = cbkeo.sfvup;
		}

		/// <summary>
		/// Records the kind, the running task and the item it concerns together, so the three
		/// always describe the same transfer.
		/// </summary>
		public void Start(phazs kind, zeodo<cvtwi> transfer, string item)
		{
			this.Kind = kind;
			this.Transfer = transfer;
			this.Item = item;
		}

		/// <summary>
		/// Clears only the in-progress transfer and Counter. DataType, TransferMode, RestartOffset,
		/// IsPassive, Options, DataChannel and PendingConnection keep their values across
		/// transfers.
		/// </summary>
		public void Reset()
		{
			this.Kind = phazs.zveub;
			this.Transfer = null;
			this.Item = null;
			this.Counter = 0;
		}
	}

	/// <summary>
	/// Exposes the Type of an empty private nested class, so other code can use that Type object
	/// without access to the class itself.
	/// </summary>
	internal static class SessionTypeInfo
	{
		[Obfuscation(Exclude = true)]
		private class FtpSession
		{
		}

		public static readonly Type SessionType = typeof(FtpSession);
	}
}
