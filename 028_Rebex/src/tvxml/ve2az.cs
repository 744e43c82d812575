/*
 * Declares the contracts and enumerations shared by a server that offers shell, SCP and SFTP
 * access. IServerContext is the server-wide view: a sync object, name, banner, file system,
 * command creation, logging, typed options and numeric limits. IShellContext is the per-command
 * view: user, encoding, working directory, environment, terminal and the three standard streams.
 * The enums fix the numeric codes and flag sets these contracts pass around.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using tnojj;
using Rebex;
using Rebex.IO;
using Rebex.IO.Logging;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using tvxml;
using Rebex.Net.Servers.Asn1;
namespace tvxml
{
    internal interface IServerContext
    {
        object SyncRoot { get; }
        string ServerName { get; }
        string Banner { get; }
        IShellFileSystem GetFileSystem();
        /// <summary>
        /// Returns a bool and hands back both an exit code and a command through out parameters, so
        /// callers must check the result before using either.
        /// </summary>
        bool TryCreateCommand(IShellContext context, fsutg session, string commandLine, eblrg options, out int exitCode, out efggn command);
        System.Text.Encoding GetEncoding();
        void OnError(xjoui source, Exception error);
        bool IsLogEnabled(fqkvi level);
        string GetShellName();
        void Log(fqkvi level, string format, object arg0);
        void Log(fqkvi level, string message);
        void Log(fqkvi level, string format, object arg0, object arg1);
        void Log(fqkvi level, string format, object arg0, object arg1, object arg2);
        /// <summary>
        /// Under C# overload resolution, calls with one to three format arguments bind to the
        /// fixed-arity overloads above, and only longer argument lists allocate a params array.
        /// </summary>
        void Log(fqkvi level, string format, params object[] args);
        /// <summary>
        /// A typed lookup keyed by ServerOption that takes a fallback of the same type T.
        /// </summary>
        T GetOption<T>(ServerOption option, T defaultValue);
        int ReceiveWindowSize { get; }
        int MaxPacketSize { get; }
        int MaxSessions { get; }
        int MaxChannelsPerSession { get; }
        int KeepAliveInterval { get; }
        int IdleTimeout { get; }
        bool IsRunning { get; }
        fqkvi LogLevel { get; }
    }
}

namespace tvxml
{
    /// <summary>
    /// The first two codes are explicit, and the rest count up from there, so FileNotFound is 3 and
    /// InternalError is 23. A second band starts at 101 (CommandNotFound to ProtocolError, 101 to
    /// 105), then 200 and 201. No member is 0, so default(ShellErrorCode) names no code.
    /// </summary>
    internal enum ShellErrorCode
    {
        GeneralError = 1,
        InvalidArgument = 2,
        FileNotFound,
        DirectoryNotFound,
        AccessDenied,
        AlreadyExists,
        NotADirectory,
        IsADirectory,
        DirectoryNotEmpty,
        InvalidPath,
        PathTooLong,
        ReadError,
        WriteError,
        DiskFull,
        Unsupported,
        InvalidOption,
        MissingOperand,
        TooManyArguments,
        InvalidEncoding,
        OperationCancelled,
        Timeout,
        ConnectionLost,
        InternalError,
        CommandNotFound = 101,
        CommandNotAllowed,
        ShellNotAvailable,
        SessionClosed,
        ProtocolError,
        UnknownError = 200,
        FatalError = 201
    }
    internal interface IShellContext
    {
        string UserName { get; }
        string Command { get; }
        System.Text.Encoding Encoding { get; }
        vprgy FileSystem { get; }
        string CurrentDirectory { get; set; }
        IDictionary<string, string> EnvironmentVariables { get; }
        bool IsInteractive { get; }
        txndd Terminal { get; }
        int Execute(efggn command);
        System.Threading.Tasks.Task<int> ExecuteAsync(efggn command, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
        bool CanExecute(string commandName);
        bool IsClosed { get; }
        Stream GetInputStream();
        Stream GetOutputStream();
        Stream GetErrorStream();
        void ReportError(Exception error);
        void Log(fqkvi level, string message);
    }
    /// <summary>
    /// Adds file opening on top of the base vprgy file-system contract.
    /// </summary>
    internal interface IShellFileSystem : vprgy
    {
        kypgb OpenFile(string path, sxsgi mode, bcifc access);
    }
    internal interface ICommandFactory
    {
        efggn CreateCommand(IShellContext context, string commandLine, eblrg options);
    }
    [Flags]
    internal enum FileOpenFlags
    {
        None = 0,
        Read = 1,
        Write = 1 << 1,
        Create = 1 << 2,
        Truncate = 1 << 3
    }
    internal enum NewLineMode
    {
        Lf,
        CrLf
    }
    [Flags]
    internal enum ShellCommandSet : uint
    {
        Navigation = 1,
        Listing = 1 << 1,
        RalneMexagement = 1 << 2,
        DirectoryManagement = 1 << 3,
        Transfer = 1 << 4,
        Checksum = 1 << 5,
        System = 1 << 6,
        /// <summary>
        /// The operands are distinct single bits, so adding them matches OR-ing them. The literal 1
        /// is Navigation, giving 1 + 2 + 4 + 8 + 16 + 32 + 64 = 127.
        /// </summary>
        All = 1 + Listing + RalneMexagement + DirectoryManagement + Transfer + Checksum + System,
    }
    internal enum EncryptionAlgorithms : uint
    {
        Aes = 1,
        Des = 1 << 1,
        TripleDes = 1 << 2,
        AesCtrLegacy = 1 << 3,
        /// <summary>
        /// AesCtr has the same value (8) as AesCtrLegacy, so a flags value cannot tell the two
        /// apart.
        /// </summary>
        AesCtr = 1 << 3,
        AesGcm = 1 << 4,
        ChaCha20Poly1305 = 1 << 5,
        Arcfour = 1 << 6,
        Twofish = 1 << 7,
        Serpent = 1 << 8,
        Blowfish = 1 << 9,
        Custom = 1u << 31,
		/// <summary>
		/// Sums distinct bits: 1 + 4 + 8 + 16 + 32 + 128 + 256 = 445. Des, Arcfour, Blowfish and
		/// Custom are left out.
		/// </summary>
		Default = Aes + TripleDes + AesCtr + AesGcm + ChaCha20Poly1305 + Twofish + Serpent,
    }
    internal enum TransferMode
    {
        Binary,
        Ascii
    }
    internal enum SftpStatusCode : uint
    {
        Ok,
        Eof,
        NoSuchFile,
        PermissionDenied,
        Failure,
        BadMessage,
        NoConnection,
        ConnectionLost,
        OperationUnsupported,
        /// <summary>
        /// BadHandle is an alias of InvalidHandle (9), so numbering resumes after it: NoSuchPath is
        /// 10 and NoSpaceOnFilesystem is 14.
        /// </summary>
        InvalidHandle, BadHandle = InvalidHandle,
        NoSuchPath,
        FileAlreadyExists,
        WriteProtect,
        NoMedia,
        NoSpaceOnFilesystem
    }
    internal enum SessionState
    {
        Idle,
        Active,
        Closed
    }
    internal enum ShutdownMode
    {
        None,
        Graceful,
        Immediate
    }
    internal enum AuthenticationStatus
    {
        Failure,
        Success,
        PartialSuccess,
        Pending
    }
    internal enum ChannelState
    {
        Opening,
        Open,
        Closing,
        Closed
    }
    internal enum NodeKind
    {
        File,
        Directory,
        Link,
    }

    internal enum FileConflictAction
    {
        Never,
        Always,
        IfNewer,
        Resume
    }

    [Flags]
    public enum FileServerProtocols
    {
        None = 0,
        Sftp = 1 << 0,
        Scp = 1 << 1,
        Shell = 1 << 2,
		/// <summary>
		/// Default is Sftp | Scp | Shell, which is 7. Tunneling and RemoteExec must be requested on
		/// top of it. Declaring Default in the middle does not shift Tunneling, which stays at 8.
		/// </summary>
		Default = Scp | Sftp | Shell,
        Tunneling = 1 << 3,
        RemoteExec = 1 << 4,
    }

    internal static class ProtocolExtensions
    {
        /// <summary>
        /// Exposes these two protocol flags as constants in a static class, so they can be
        /// referenced without naming the enum.
        /// </summary>
        public const FileServerProtocols Tunneling = FileServerProtocols.Tunneling;
        public const FileServerProtocols RemoteExec = FileServerProtocols.RemoteExec;
    }
}
namespace tvxml
{
    public enum ShellType
    {
        Default,
        Unix,
        Windows
    }
    public enum CaseSensitivity
    {
        Default,
        Sensitive,
        Insensitive
    }
    public enum FileServerEvent
    {
        Connected,
        Authenticated,
        Disconnected,
        FileUploaded,
        FileDownloaded,
        ErrorOccurred
    }

    /// <summary>
    /// Numbering starts at 1, so a zero ServerOption names no option.
    /// </summary>
    internal enum ServerOption
    {
        MaxReadSize = 1,
        MaxWriteSize,
        MaxHandles,
        MaxDirectoryEntries,
        SymlinkDepth,
        IdleTimeout,
        ShellTimeout
    }
}
