/*
 * Holds fixed English messages for the ends of a file transfer: one for a transfer that has
 * already finished, one for cancellation, and one each for the remote sender or receiver closing
 * the connection. These are compile-time constants, so any code using them embeds the text when it
 * is compiled.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;
using ipksn.gzbzm;
using ipksn.iindk;
using ipksn.vekpm;
using ipksn.xggzg;
using ipksn.yjxyf;
using ipksn.yyiop;
using ipksn.zablu;
using ipksn.zycyz.aassb;
using ipksn.zycyz.hpkyl;
using ipksn.zycyz.zfhqg;
using ipksn.zzlas;
using Microsoft.Win32.SafeHandles;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Logging;
using Rebex.TerminalEmulation.Platform;
namespace ipksn
{
	internal static class FileTransferMessages
	{
		public const string AlreadyFinished = "File transfer is already finished.";

		public const string Cancelled = "The file transfer was cancelled.";

		public const string SenderClosed = "Remote sender closed the connection.";

		public const string ReceiverClosed = "Remote receiver closed the connection.";
	}
}
