/*
 * Runs the server side of an SFTP subsystem. It decodes each client request, resolves the client's
 * path against a configured root, calls the file system driver and writes back a status, handle,
 * data, name or attributes reply. The first packet must be INIT; it fixes the protocol version,
 * which later handlers check to choose wire layouts, supported requests and status codes. Open
 * files and directories sit in a handle table shared under a lock with OnCleanup, which marks the
 * session closed and closes whatever the client left open. Exceptions from handlers are caught in
 * HandlePacket and turned into status replies. Replies are built in pooled buffers that are
 * disposed once the asynchronous send completes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rebex;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace Rebex.FileServer.SFTP
{
    /// <summary>
    /// SFTP session.
    /// </summary>
    internal class SFTPSession : BaseSessionSFTP
    {
        /// <summary>
        /// Largest data payload one READ reply carries, and the max read size advertised to version
        /// 5 clients.
        /// </summary>
        const int DefaultPacketLength = 65536;
        /// <summary>
        /// Compared with the configured receive buffer size in GetReceiveBufferSize; only a size
        /// different from this is logged.
        /// </summary>
        public const int DefaultBufferSize = 2 * DefaultPacketLength;

        /// <summary>
        /// Advertised in the INIT reply only when the file system helper reports it can sync;
        /// requests under this name go to HandleFSync.
        /// </summary>
        const string FsyncExtension = "fsync@openssh.com";
        /// <summary>
        /// Appears only in the version 5 supported block; the requests themselves arrive under the
        /// name and handle variants below.
        /// </summary>
        const string CheckFileExtension = "check-file";
        const string CheckFileNameExtension = "check-file-name";
        const string CheckFileHandleExtension = "check-file-handle";

        /// <summary>
        /// Rename flag bits, consulted only for protocol 5 and later, where the rename request
        /// carries a flags word.
        /// </summary>
        const uint FxfOverwriteFlag = 0x00000001;
        const uint FxfNativeFlag = 0x00000004;
        const uint FxfUnsupportedFlags = 0xFFFFFFFA;

        /// <summary>
        /// READ_DATA | WRITE_DATA; in a version 5+ OPEN, the access mask left after clearing the
        /// append and attribute bits must fit within these two bits and is then cast straight to
        /// DesiredAccess.
        /// </summary>
        const int ACE4_READ_WRITE_DATA = 3;
        const int ACE4_READ_DATA = 1;
        const int ACE4_WRITE_DATA = 2;
        const int ACE4_APPEND_DATA = 4;
        const int ACE4_READ_ATTRIBUTES = 128;
        const int ACE4_WRITE_ATTRIBUTES = 256;

        /// <summary>
        /// The low three bits of the version 5+ open flags select the disposition; HandleOpen adds
        /// one to turn them into a FileOpenMode.
        /// </summary>
        const int SSH_FXF_ACCESS_DISPOSITION = 7;
        const int SSH_FXF_APPEND_DATA = 8;
        const int SSH_FXF_APPEND_DATA_ATOMIC = 16;
        const int SSH_FXF_TEXT_MODE = 32;
        const int SSH_FXF_BLOCK_READ = 64;
        const int SSH_FXF_BLOCK_WRITE = 128;
        const int SSH_FXF_BLOCK_DELETE = 256;
        /// <summary>
        /// 47 = disposition bits (7) | APPEND_DATA (8) | TEXT_MODE (32); this is the open-flags
        /// value advertised in the version 5 supported block, and it leaves out atomic append and
        /// the block-lock bits.
        /// </summary>
        const int SSH_FXF_SUPPORTED_FLAGS = 47;

        /// <summary>
        /// DataBuffers hold DefaultPacketLength + 13 bytes so a READ reply's 13-byte header plus a
        /// full payload fits; every SendPacket reply uses them too. StatusBuffers are small and
        /// serve the fixed-size HANDLE and OK replies.
        /// </summary>
        readonly BufferManager DataBuffers, StatusBuffers;
        readonly string rootPath;
        readonly bool forceRootPathPrefix;
        readonly int maxProtocolVersion;
        /// <summary>
        /// Permission bits ORed into every attributes reply; writePermissions is added only for
        /// items without the read-only flag.
        /// </summary>
        readonly uint filePermissions, writePermissions, directoryPermissions;
        readonly LogLevel commandLogLevel;

        readonly IFileSystemDriver fileSystemDriver;
        readonly FileSystemHelper fs;
        readonly SSHServerConfiguration configuration;
        /// <summary>
        /// Set in OnInit; passed along with every exception reported to the configuration.
        /// </summary>
        SSHServerConnection connection;
        /// <summary>
        /// Set in OnInit from the client version string and passed to the long-name formatter for
        /// version 1 to 3 listings.
        /// </summary>
        bool isWinSCP;
        /// <summary>
        /// Zero until INIT has been handled; HandlePacket uses the zero to demand INIT first, and
        /// HandleInit never stores less than 1.
        /// </summary>
        int protocolVersion;
        /// <summary>
        /// Encoding given to every reply built by SendPacket; HandleInit replaces it with UTF-8
        /// when protocol 4 or later is agreed.
        /// </summary>
        Encoding encoding;
        /// <summary>
        /// The list index is the handle ID sent to the client. Null entries are free slots that
        /// RegisterHandle reuses. Every access locks the list itself.
        /// </summary>
        readonly List<Handle> Handles;
        /// <summary>
        /// Set under the Handles lock in OnCleanup; after that, registering or looking up a handle
        /// fails.
        /// </summary>
        bool isClosed;

        /// <summary>
        /// Initializes a new instance of the <see cref="SFTPSession"/> class.
        /// </summary>
        public SFTPSession(SSHServerConfiguration configuration, IFileSystemDriver fileSystemDriver)
            : base("sftp", GetReceiveBufferSize(configuration), configuration)
        {
            // All configuration values are read once here; the file system helper comes from the
            // driver the session was given.
            DataBuffers = new BufferManager(DefaultPacketLength + 13, 16);
            StatusBuffers = new BufferManager(256, 16);

            this.Handles = new List<Handle>();

            this.configuration = configuration;
            encoding = configuration.GetCommandChannelEncoding();
            rootPath = configuration.GetRootPath();
            forceRootPathPrefix = configuration.ForceRootPathPrefix;
            maxProtocolVersion = configuration.MaxProtocolVersion;
            filePermissions = (uint)configuration.DefaultFilePermissions;
            writePermissions = (uint)configuration.DefaultWritePermissions;
            directoryPermissions = (uint)configuration.DefaultDirectoryPermissions;
            commandLogLevel = configuration.CommandLogLevel;

            this.fileSystemDriver = fileSystemDriver;
            this.fs = fileSystemDriver.GetFileSystemHelper();
        }

        /// <summary>
        /// Static because it runs in the base constructor call, before any instance field is set.
        /// It logs the size only when it differs from DefaultBufferSize, then returns it unchanged.
        /// </summary>
        private static int GetReceiveBufferSize(SSHServerConfiguration configuration)
        {
            int bufferSize = configuration.ReceiveBufferSize;
            if (bufferSize != DefaultBufferSize)
            {
                configuration.LogWriteLine(LogLevel.Debug, "Receive buffer size: {0}", bufferSize);
            }
            return bufferSize;
        }

        /// <summary>
        /// Keeps the connection for error reporting and checks whether the client version string
        /// starts with "WinSCP", which changes how directory long names are formatted.
        /// </summary>
        protected override void OnInit(SSHServerConnection connection)
        {
            this.connection = connection;
            isWinSCP = connection.ClientVersion.StartsWith("WinSCP");
        }

        /// <summary>
        /// Passes the exception to the configuration together with the connection stored by OnInit.
        /// </summary>
        protected override void ExceptionThrown(Exception ex)
        {
            this.configuration.OnExceptionThrown(connection, ex);
        }

        /// <summary>
        /// Snapshots and clears the table under the lock and sets isClosed in the same step, so no
        /// other thread can register or fetch a handle afterwards. The items are then closed
        /// outside the lock. Null entries are free slots. A failure on one item is handled inside
        /// CloseItem, so the remaining items are still closed.
        /// </summary>
        protected override void OnCleanup()
        {
            try
            {
                Handle[] abandonedHandles;
                lock (Handles)
                {
                    isClosed = true;

                    abandonedHandles = Handles.ToArray();
                    Handles.Clear();
                }

                foreach (var handle in abandonedHandles)
                {
                    if (handle == null)
                        continue;

                    CloseItem(handle.Item);
                }
            }
            catch (Exception ex)
            {
                configuration.LogWriteLine(LogLevel.Error, "Error while closing abandoned handles: {0}", ex);
            }
        }

        /// <summary>
        /// Passes false to Close, unlike the client-requested close in HandleClose, which passes
        /// true. Exceptions are reported and logged but not rethrown, so callers can keep going.
        /// </summary>
        private void CloseItem(FileSystemHandle item)
        {
            try
            {
                item.Close(false);
            }
            catch (Exception ex)
            {
                ExceptionThrown(ex);
                configuration.LogWriteLine(LogLevel.Error, "Error while closing file system handle: {0}", ex);
            }
        }

        /// <summary>
        /// An empty path maps straight to the root. An ArgumentException from the helper becomes a
        /// ProtocolErrorException, which HandlePacket answers with a Failure status saying "Invalid
        /// path.".
        /// </summary>
        private string ResolvePath(string path)
        {
            if (path.Length == 0)
            {
                return rootPath;
            }

            try
            {
                return fs.ResolvePath(rootPath, path);
            }
            catch (ArgumentException)
            {
                throw new ProtocolErrorException("Invalid path.");
            }
        }

        /// <summary>
        /// Stores the open item under the lowest free handle ID. With slots [h0, null, h2] the new
        /// handle gets ID 1; with no free slot it gets ID Count. If the session has already closed,
        /// the item is closed here and the request fails, so the item is never left open.
        /// </summary>
        private Handle RegisterHandle(bool isFile, string path, FileSystemHandle item, bool append, bool textMode)
        {
            // any thread can modify the state
            lock (Handles)
            {
                if (!isClosed)
                {
                    // find a vacant handle
                    int handleID = -1;
                    for (int i = 0; i < Handles.Count; i++)
                    {
                        if (Handles[i] == null)
                        {
                            handleID = i;
                            break;
                        }
                    }
                    if (handleID < 0)
                    {
                        handleID = Handles.Count;
                        // Reserves the new slot with null so the assignment below has an index to
                        // write to.
                        Handles.Add(null);
                    }

                    var handle = new Handle(handleID, isFile, path, item, append, textMode);
                    Handles[handleID] = handle;
                    return handle;
                }
            }

            // session closed in the meantime, abandon the new handle
            CloseItem(item);
            throw new ProtocolErrorException("SFTP subsystem already closed.");
        }

        /// <summary>
        /// A handle travels as a string whose length must be 4, followed by an int32 ID. Any other
        /// length, an ID out of range or an empty slot sends a Failure "Invalid handle." status and
        /// returns null; callers must just return on null, because the reply has already been sent.
        /// With pop set, the slot is freed in the same locked step.
        /// </summary>
        private Handle GetHandle(EncodedPacket request, int commandID, bool pop = false)
        {
            // handles are 4-byte strings
            if (request.GetInt32() == 4)
            {
                var handleID = request.GetInt32();

                // any thread can modify the state, copy the reference under lock
                lock (Handles)
                {
                    if (isClosed)
                    {
                        throw new ProtocolErrorException("SFTP subsystem already closed.");
                    }

                    if (handleID >= 0 && handleID < Handles.Count)
                    {
                        var handle = Handles[handleID];
                        if (handle != null)
                        {
                            if (pop)
                            {
                                Handles[handleID] = null;
                            }

                            return handle;
                        }
                    }
                }
            }

            SendError(commandID, StatusCode.Failure, "Invalid handle.");
            return null;
        }

        /// <summary>
        /// Both failure paths have already sent an error status when this returns null.
        /// </summary>
        private DirectoryHandle GetDirectoryHandle(EncodedPacket request, int commandID)
        {
            var handle = GetHandle(request, commandID);
            if (handle == null)
            {
                return null;
            }

            var dirHandle = handle.Item as DirectoryHandle;
            if (dirHandle == null)
            {
                SendError(commandID, StatusCode.Failure, "Not a directory handle.");
            }
            return dirHandle;
        }

        /// <summary>
        /// Accepts only items that implement IStreamableFile; directory handles get "Not a file
        /// handle.".
        /// </summary>
        private Handle GetFileHandle(EncodedPacket request, int commandID)
        {
            var handle = GetHandle(request, commandID);
            if (handle == null)
            {
                return null;
            }

            if (handle.Item is IStreamableFile)
            {
                return handle;
            }

            SendError(commandID, StatusCode.Failure, "Not a file handle.");
            return null;
        }

        /// <summary>
        /// Gets the position during read/write operations.
        /// </summary>
        private long GetOffset(EncodedPacket request, int commandId)
        {
            var offset = request.GetInt64();

            if (offset < 0)
            {
                SendError(commandId, StatusCode.Failure, "Offsets higher than " + long.MaxValue + " are not supported.");
                return -1;
            }
            return offset;
        }

        /// <summary>
        /// Builds the SFTP 'attributes' structure based on real file information.
        /// </summary>
        private FileAttributes PackFileAttributes(ItemAttributes attributes)
        {
            var flags = AttributeFlags.Size | AttributeFlags.Permissions;
            if (protocolVersion < 4)
            {
                flags |= AttributeFlags.AccessModifiedTime;
            }
            else
            {
                flags |= AttributeFlags.AccessModifiedTime | AttributeFlags.CreationTime | AttributeFlags.ModifiedTime;
            }

            uint permissions = ((attributes.FileFlags & ItemFileFlags.ReadOnly) == 0) ? writePermissions : 0;
            FileType type;
            switch (attributes.ItemType)
            {
                case ItemType.Directory:
                    permissions |= 0x4000;
                    permissions |= directoryPermissions;
                    type = FileType.Directory;
                    break;

                case ItemType.File:
                    permissions |= 0x8000;
                    permissions |= filePermissions;
                    type = FileType.Regular;
                    break;

                case ItemType.SymbolicLink:
                    permissions = 0xA000;
                    permissions |= filePermissions;
                    type = FileType.SymLink;
                    break;

                default:
                    permissions = 0;
                    permissions |= filePermissions;
                    type = FileType.Unknown;
                    break;
            }

            var accessTime = attributes.LastAccessTimeUtc;
            var writeTime = attributes.LastWriteTimeUtc;
            var creationTime = attributes.CreationTimeUtc;

            return new FileAttributes(protocolVersion, flags, attributes.Length, 0, 0, null, null, permissions, type, creationTime, accessTime, writeTime);
        }

        /// <summary>
        /// Packs a new DIRECTORY entry using provided file information.
        /// </summary>
        /// <param name="info">File info.</param>
        /// <param name="now">Current timestamp (for calculating file-listing timestamp precision).</param>
        private FilePack PackFileInfo(ItemAttributes info, DateTime now)
        {
            string longName = protocolVersion < 4
                ? TextFormatter.FormatLongName(info, now, isWinSCP, configuration, 1)
                : null;

            return new FilePack(info.Name, longName, PackFileAttributes(info));
        }

        /// <summary>
        /// Creates item information by unpacking information from a packet.
        /// </summary>
        private static ItemAttributes CreateItemInfo(FileAttributes fattr)
        {
            var flags = fattr.Flags;
            DateTime? cretime = null;
            DateTime? acctime = null;
            DateTime? modtime = null;
            long? filesize = null;

            if (fattr.Version < 4) // SSH_FILEXFER_ATTR_ACMODTIME
            {
                if ((flags & AttributeFlags.AccessModifiedTime) != 0)
                {
                    acctime = fattr.LastAccessTime;
                    modtime = fattr.LastWriteTime;
                }
            }
            else
            {
                if ((flags & AttributeFlags.AccessModifiedTime) != 0)
                    acctime = fattr.LastAccessTime;

                if ((flags & AttributeFlags.CreationTime) != 0)
                    cretime = fattr.CreationTime;

                if ((flags & AttributeFlags.ModifiedTime) != 0)
                    modtime = fattr.LastWriteTime;
            }

            if ((flags & AttributeFlags.Size) != 0)
                filesize = fattr.FileSize;

            return new ItemAttributes(
                default(ItemType?),
                default(ItemFileFlags?),
                null,
                filesize,
                cretime,
                modtime,
                acctime);
        }

        /// <summary>
        /// CREAT+EXCL gives CreateNew, CREAT+TRUNC gives Create, CREAT alone gives OpenOrCreate,
        /// and neither gives Open. EXCL is checked before TRUNC when both are set. EXCL or TRUNC
        /// without CREAT returns 0, which HandleOpen rejects as an invalid mode.
        /// </summary>
        private static FileOpenMode GetOpenMode(OpenFlags mode)
        {
            if ((mode & OpenFlags.CREAT) != 0)
            {
                if ((mode & OpenFlags.EXCL) != 0)
                    return FileOpenMode.CreateNew;
                else if ((mode & OpenFlags.TRUNC) != 0)
                    return FileOpenMode.Create;
                else
                    return FileOpenMode.OpenOrCreate;
            }
            else
            {
                if ((mode & OpenFlags.EXCL) != 0)
                    return 0;
                else if ((mode & OpenFlags.TRUNC) != 0)
                    return 0;
                else
                    return FileOpenMode.Open;
            }
        }

        /// <summary>
        /// Returns 0 when neither READ nor WRITE is set; HandleOpen rejects that.
        /// </summary>
        private static DesiredAccess GetDesiredAccess(OpenFlags mode)
        {
            DesiredAccess r = 0;
            if ((mode & OpenFlags.READ) != 0) r |= DesiredAccess.Read;
            if ((mode & OpenFlags.WRITE) != 0) r |= DesiredAccess.Write;
            return r;
        }

        /// <summary>
        /// Performs processing of a request and provides response if required.
        /// </summary>
        protected override bool HandlePacket(EncodedPacket packet)
        {
            var commandValue = (CommandType)packet.GetByte();
            // A zero version means INIT has not been processed. Once it has, a second INIT reaches
            // the switch below and is answered as unsupported.
            if (protocolVersion == 0)
            {
                // first packet must be INIT
                if (commandValue != CommandType.InitializeVersion)
                {
                    // disconnect
                    return false;
                }
                HandleInit(packet);
                return true;
            }

            var command = packet.GetInt32();

            try
            {
                switch (commandValue)
                {
                    case CommandType.OpenHandle:
                        HandleOpen(packet, command);
                        break;

                    case CommandType.CloseHandle:
                        HandleClose(packet, command);
                        break;

                    case CommandType.Read:
                        HandleRead(packet, command);
                        break;

                    case CommandType.Write:
                        HandleWrite(packet, command);
                        break;

                    case CommandType.LStat:
                    case CommandType.FileStatHandle:
                    case CommandType.Stat:
                        HandleStat(packet, command, commandValue);
                        break;

                    case CommandType.SetFileStatHandle:
                        HandleFileSetStat(packet, command);
                        break;

                    case CommandType.OpenDirectory:
                        HandleOpenDirectory(packet, command);
                        break;

                    case CommandType.ReadDirectory:
                        HandleDirectory(packet, command);
                        break;

                    case CommandType.Rename:
                        // Rename exists only from protocol 2, and link requests only from protocol
                        // 3.
                        if (protocolVersion < 2)
                            SendError(command, StatusCode.OperationUnsupported, "Request not supported.");
                        else
                            HandlePathRequest(packet, command, commandValue);
                        break;

                    case CommandType.ReadSymbolicLink:
                    case CommandType.CreateSymbolicLink:
                        if (protocolVersion < 3)
                            SendError(command, StatusCode.OperationUnsupported, "Request not supported.");
                        else
                            HandlePathRequest(packet, command, commandValue);
                        break;

                    case CommandType.SetFileAttributes:
                    case CommandType.Remove:
                    case CommandType.MakeDirectory:
                    case CommandType.RemoveDirectory:
                    case CommandType.RealPath:
                        HandlePathRequest(packet, command, commandValue);
                        break;

                    case CommandType.Extended:
                        HandleExtended(packet, command);
                        break;

                    default:
                        SendError(command, StatusCode.OperationUnsupported, "Request not supported.");
                        break;
                }

            }
            catch (ParsedPacketException ex)
            {
                this.configuration.LogWriteLine(LogLevel.Info, "SFTP packet parser error: {0}", ex.Message);
                SendError(command, StatusCode.BadMessage, "Error while parsing request.");
            }
            catch (ProtocolErrorException ex)
            {
                this.configuration.LogWriteLine(LogLevel.Info, "SFTP protocol error: {0}", ex.Message);
                SendError(command, StatusCode.Failure, ex.Message);
            }
            catch (DriverException ex)
            {
                // With an inner exception the two messages are joined. For example, "Access
                // failed." with inner "Denied.\r\n" logs "Access failed: Denied.". The client only
                // receives the outer message through HandleSftpDriverErrorStatus.
                var filesystemAccessFailedMessage = ex.Message;
                string innerMessage;
                if (ex.InnerException != null)
                {
                    filesystemAccessFailedMessage = ex.Message.TrimEnd('.');
                    innerMessage = ": " + ex.InnerException.Message.TrimEnd('\r', '\n', '.') + ".";
                }
                else
                {
                    innerMessage = string.Empty;
                }

                // The hex error code is logged only when the driver gave a nonzero code but no
                // error type.
                if (ex.ErrorCode != 0 && ex.TypeId == ErrorType.None)
                {
                    this.configuration.LogWriteLine(this.commandLogLevel, "Filesystem access error: {0} (0x{1:X8}){2}", filesystemAccessFailedMessage, ex.ErrorCode, innerMessage);
                }
                else
                {
                    this.configuration.LogWriteLine(this.commandLogLevel, "Filesystem access error: {0}{1}", filesystemAccessFailedMessage, innerMessage);
                }
                HandleSftpDriverErrorStatus(command, ex);
            }
            catch (Exception ex)
            {
                // Unknown exceptions are reported and the client gets a generic message. If even
                // that reply cannot be sent, the channel is closed.
                ExceptionThrown(ex);
                try
                {
                    SendError(command, StatusCode.Failure, "Internal server error.");
                }
                catch
                {
                    // cannot notify the client about another exception
                    // just close the channel
                    return false;
                }
            }

            // keep going
            return true;
        }

        /// <summary>
        /// Reads the extension name as ASCII and dispatches it. Names that are not listed,
        /// including plain "check-file", get an OperationUnsupported status.
        /// </summary>
        private void HandleExtended(EncodedPacket request, int command)
        {
            var name = request.GetAsciiString();
            switch (name)
            {
                case FsyncExtension:
                    HandleFSync(request, command);
                    return;

                case CheckFileNameExtension:
                    HandleCheckFileName(request, command);
                    return;

                case CheckFileHandleExtension:
                    HandleCheckFileHandle(request, command);
                    return;
            }

            SendError(command, StatusCode.OperationUnsupported, "Extended request not supported.");
        }

        private void HandleCheckFileHandle(EncodedPacket request, int command)
        {
            var handle = GetFileHandle(request, command);
            if (handle == null)
            {
                return;
            }

            var file = (IStreamableFile)handle.Item;
            HandleCheckFile(request, command, file, handle);
        }

        /// <summary>
        /// Opens the named file for reading only for the length of the request. It is never placed
        /// in the handle table, and it is closed in the finally block whether hashing succeeds or
        /// fails.
        /// </summary>
        private void HandleCheckFileName(EncodedPacket request, int command)
        {
            var path = GetPath(request);
            path = ResolvePath(path);
            var file = fileSystemDriver.OpenItem(path, FileOpenMode.Open, DesiredAccess.Read);
            try
            {
                HandleCheckFile(request, command, file, null);
            }
            finally
            {
                ((FileSystemHandle)file).Close(true);
            }
        }

        /// <summary>
        /// The request fields after the file reference are the algorithm list, offset, length and
        /// block size. Block sizes 1 to 255 are rejected, and 0 is passed to the checksum code
        /// unchanged. Append and text handles are refused. For a registered handle, its cached
        /// position decides whether a seek is needed; afterwards the position is set to -1, which
        /// no valid offset can equal, so the next read or write on that handle seeks.
        /// </summary>
        private void HandleCheckFile(EncodedPacket request, int command, IStreamableFile file, Handle handle)
        {
            var algorithmNames = request.GetAsciiString();
            long offset = GetOffset(request, command);
            if (offset < 0)
            {
                return; // the error packet has been already sent
            }

            ulong length = request.GetUInt64();
            uint blockSize = request.GetUInt32();
            if (blockSize > 0 && blockSize < 256)
            {
                SendError(command, StatusCode.Failure, "Block size must be at least 256 bytes.");
                return;
            }

            long position = 0;
            if (handle != null)
            {
                if (handle.Append)
                {
                    SendError(command, StatusCode.Failure, "Hashing not supported for append mode files.");
                    return;
                }

                if (handle.TextMode)
                {
                    SendError(command, StatusCode.Failure, "Hashing not supported for text mode files.");
                    return;
                }

                position = handle.Position;
            }

            // pick the first requested algorithm that is supported
            string algorithmName = null;
            Func<IHashTransform> createTransform = null;
            // Takes the first name in the client's comma list that maps to a nonzero algorithm ID,
            // is supported and has a canonical name. For "x,y" where only y qualifies, y is used,
            // and the reply carries the canonical name.
            foreach (string name in algorithmNames.Split(','))
            {
                var algorithmId = HashingAlgorithmNames.GetAlgorithmId(name);
                if (algorithmId != 0 && HashingAlgorithm.IsSupported(algorithmId, true))
                {
                    algorithmName = HashingAlgorithmNames.GetAlgorithmName(algorithmId);
                    if (algorithmName != null)
                    {
                        createTransform = new HashingAlgorithm(algorithmId, true).CreateTransform;
                        break;
                    }
                }
            }

            if (createTransform == null)
            {
                SendError(command, StatusCode.Failure, "No common hashing algorithms.");
                return;
            }

            byte[] hashes;
            using (var transform = createTransform())
            {
                if (offset != position)
                {
                    position = file.Seek(FileSeekOrigin.Begin, offset);
                    if (handle != null)
                    {
                        handle.Position = position;
                    }

                    // A seek that lands short of the offset is an error; the handle has already
                    // been given the position actually reached.
                    if (position != offset)
                    {
                        SendError(command, StatusCode.Failure, "Unable to seek to offset.");
                        return;
                    }
                }

                try
                {
                    hashes = Checksum.ComputeHashes(file, transform, length, blockSize);
                }
                finally
                {
                    if (handle != null)
                    {
                        handle.Position = -1;
                    }
                }
            }

            // An empty result is reported as a Failure status, not as an EndOfFile status.
            if (hashes.Length == 0)
            {
                SendError(command, StatusCode.Failure, "End-of-file reached while computing hashes.");
                return;
            }

            SendPacket(command, new CheckFilePacket(algorithmName, hashes));
        }

        /// <summary>
        /// The version is clamped to the range 1 to maxProtocolVersion. With a max of 4, a client
        /// asking for 6 gets 4, a client asking for 0 gets 1, and a client asking for 3 gets 3. The
        /// extension list is flattened into name/value pairs.
        /// </summary>
        private void HandleInit(EncodedPacket packet)
        {
            var requestedVersion = packet.GetInt32();
            protocolVersion = Math.Max(1, Math.Min(requestedVersion, maxProtocolVersion));

            var extensions = new List<string>();
            if (protocolVersion <= 3)
            {
                extensions.Add("newline@sftp.ws");
                extensions.Add(LineTerminatorType.SystemDefault);

                extensions.Add("charset@sftp.ws");
                extensions.Add(encoding.WebName);
            }
            else
            {
                // If we are running protocol 4+, we will be interpreting names as UTF-8, encoding is meaningless in the protocol
                encoding = Encoding.UTF8;

                extensions.Add("newline");
                extensions.Add(LineTerminatorType.SystemDefault);
            }

            if (fs.CanSync)
            {
                extensions.Add(FsyncExtension);
                extensions.Add("1");
            }

            byte[] supportedInfo = null;
            if (protocolVersion == 5)
            {
                // Builds the version 5 "supported" block from the SFTP draft: attribute mask,
                // attribute bits, open flags, access mask, maximum read size and extension names,
                // in that order.
                var supported = new EncodedPacket();
                supported.PutUInt32(445);
                supported.PutUInt32(0);
                supported.PutUInt32(SSH_FXF_SUPPORTED_FLAGS);
                supported.PutUInt32(ACE4_READ_WRITE_DATA);
                supported.PutUInt32(DefaultPacketLength);
                supported.PutAscii(CheckFileExtension);
                supportedInfo = supported.ToArray();
            }

            configuration.LogWriteLine(LogLevel.Info, "Using SFTPv{0}.", protocolVersion);

            var response = new VersionPacket(protocolVersion, extensions.ToArray(), supportedInfo);
            packet.StringEncoding = encoding;

            // VERSION replies carry no request ID, so none is written.
            SendPacket(null, response);
        }

        /// <summary>
        /// Lists every entry using the "*" mask. If registering the handle fails, RegisterHandle
        /// closes the directory before throwing.
        /// </summary>
        private void HandleOpenDirectory(EncodedPacket request, int command)
        {
            var path = GetPath(request);
            path = ResolvePath(path);

            var directory = fileSystemDriver.OpenDirectory(path, "*");
            var handle = RegisterHandle(false, path, directory, false, false);
            SendHandle(command, handle.HandleID);
        }

        /// <summary>
        /// Protocol 1 to 4 sends a single pflags word, while 5 and later sends an access mask
        /// followed by a disposition/flags word. Each invalid or unsupported combination gets its
        /// own error reply before anything is opened. The path is resolved and the driver called
        /// only after all checks have passed.
        /// </summary>
        private void HandleOpen(EncodedPacket request, int command)
        {
            // get path
            var path = GetPath(request);

            FileOpenMode mode;
            bool isTextMode;
            bool append;
            DesiredAccess desiredAccess;
            if (protocolVersion <= 4)
            {
                var flags = (OpenFlags)request.GetUInt32();
                // Any bit outside the known pflags is rejected rather than ignored.
                var unsupportedFlags = flags & ~(OpenFlags.READ | OpenFlags.WRITE | OpenFlags.APPEND | OpenFlags.CREAT | OpenFlags.TRUNC | OpenFlags.EXCL | OpenFlags.TEXT);
                if (unsupportedFlags != 0)
                {
                    SendError(command, StatusCode.Failure, "Unsupported file open mode.");
                    return;
                }

                mode = GetOpenMode(flags);
                if (mode == 0)
                {
                    SendError(command, StatusCode.Failure, "Invalid file open mode.");
                    return;
                }

                desiredAccess = GetDesiredAccess(flags);
                if (desiredAccess == 0)
                {
                    SendError(command, StatusCode.Failure, "Invalid file access mode.");
                    return;
                }

                append = (flags & OpenFlags.APPEND) != 0;
                isTextMode = (flags & OpenFlags.TEXT) != 0;
            }
            else
            {
                // get the access flags that the client desires to the file
                var accessMask = request.GetInt32();
                // and the flags as well
                var sshDisposition = request.GetInt32();

                append = (sshDisposition & SSH_FXF_APPEND_DATA) != 0;
                isTextMode = (sshDisposition & SSH_FXF_TEXT_MODE) != 0;

                // append and attribute access bits are ignored
                accessMask &= ~ACE4_APPEND_DATA;
                accessMask &= ~(ACE4_READ_ATTRIBUTES | ACE4_WRITE_ATTRIBUTES);
                if ((accessMask & ~ACE4_READ_WRITE_DATA) != 0)
                {
                    SendError(command, StatusCode.Failure, "Unsupported file access mode.");
                    return;
                }
                desiredAccess = (DesiredAccess)accessMask;

                // Adds one to the three disposition bits, so wire value 0 becomes (FileOpenMode)1.
                // Results outside CreateNew to TruncateExisting are rejected.
                mode = (FileOpenMode)(1 + (sshDisposition & SSH_FXF_ACCESS_DISPOSITION));
                if (mode < FileOpenMode.CreateNew || mode > FileOpenMode.TruncateExisting)
                {
                    SendError(command, StatusCode.Failure, "Invalid file open mode.");
                    return;
                }

                // Atomic append is accepted only together with plain append, and is then treated
                // as plain append.
                if ((sshDisposition & SSH_FXF_APPEND_DATA_ATOMIC) != 0 && (sshDisposition & SSH_FXF_APPEND_DATA) == 0)
                {
                    SendError(command, StatusCode.Failure, "Atomic append not supported.");
                    return;
                }

                if ((sshDisposition & (SSH_FXF_BLOCK_READ | SSH_FXF_BLOCK_WRITE | SSH_FXF_BLOCK_DELETE)) != 0)
                {
                    SendError(command, StatusCode.Failure, "File locks not supported.");
                    return;
                }
            }

            // skip the attributes
            new FileAttributes(request, protocolVersion);

            path = ResolvePath(path);

            var item = fileSystemDriver.OpenItem(path, mode, desiredAccess);
            var handle = RegisterHandle(true, path, item, append, isTextMode);
            SendHandle(command, handle.HandleID);
        }

        /// <summary>
        /// Pops the handle first, so its ID is free again even if Close throws; in that case
        /// HandlePacket sends the error status.
        /// </summary>
        private void HandleClose(EncodedPacket request, int command)
        {
            var handle = GetHandle(request, command, true);
            if (handle == null)
            {
                return;
            }

            handle.Item.Close(true);
            SendSuccess(command);
        }

        /// <summary>
        /// A text-mode handle ignores the client offset and reads on from where it is. Other
        /// handles seek only when the offset differs from the cached position. The reply is built
        /// in place: a 13-byte header (length, type, request ID, data length) followed by the data
        /// read straight into the buffer.
        /// </summary>
        private void HandleRead(EncodedPacket request, int command)
        {
            var handle = GetFileHandle(request, command);
            if (handle == null)
            {
                return;
            }

            var file = (IStreamableFile)handle.Item;
            if (handle.Append)
            {
                SendError(command, StatusCode.Failure, "Cannot read in append mode.");
                return;
            }

            // get offset
            long offset = GetOffset(request, command);
            if (offset < 0)
            {
                return; // the error packet has been already sent
            }

            if (!handle.TextMode && offset != handle.Position)
            {
                handle.Position = file.Seek(FileSeekOrigin.Begin, offset);
            }

            var bytesRequested = request.GetInt32();

            // read up to bytes requested
            int readLimit = Math.Min(bytesRequested, DefaultPacketLength);

            // get data packet
            var response = DataBuffers.Obtain();
            response.SetLength(13 + readLimit);
            var responseArray = response.GetBuffer();

            var bytesGot = 0;

            // read loop
            bool eof = false;
            // Keeps reading until the limit is filled or Read returns 0. With 100 bytes left and
            // 32768 asked for, the first read gets 100, the second gets 0, and the reply carries
            // 100 bytes.
            while (readLimit > 0)
            {
                // read maximum available
                var bytesRead = file.Read(responseArray, 13 + bytesGot, readLimit);
                if (bytesRead == 0)
                {
                    // EOF
                    eof = true;
                    break;
                }

                // next iteration
                readLimit -= bytesRead;
                bytesGot += bytesRead;
                handle.Position += bytesRead;
            }

            // EndOfFile is sent only when nothing was read; a partial read goes back as a short
            // DATA reply.
            if (eof && bytesGot == 0)
            {
                SendError(command, StatusCode.EndOfFile, "End of file.");
                return;
            }

            // The length excludes its own 4 bytes: type (1) + ID (4) + data length (4) + data, so
            // 100 data bytes give 109 and a 113-byte packet.
            PacketHelper.PutInt32(responseArray, 0, bytesGot + 9);
            responseArray[4] = 103; // SSH_FXP_DATA
            PacketHelper.PutInt32(responseArray, 5, command);
            PacketHelper.PutInt32(responseArray, 9, bytesGot);
            response.Length = 13 + bytesGot;

            SendBuffer(response);
        }

        /// <summary>
        /// An append handle always writes at the end of the file and ignores the offset. A text
        /// handle writes on from its current position. Any other handle seeks only when the offset
        /// differs from the cached position. The data is written straight from the request buffer.
        /// </summary>
        private void HandleWrite(EncodedPacket request, int command)
        {
            var handle = GetFileHandle(request, command);
            if (handle == null)
            {
                return;
            }

            var file = (IStreamableFile)handle.Item;
            long offset = GetOffset(request, command);
            if (offset < 0)
            {
                return; // the error packet has been already sent
            }

            if (handle.Append)
            {
                handle.Position = file.Seek(FileSeekOrigin.End, 0);
            }
            else if (!handle.TextMode && offset != handle.Position)
            {
                handle.Position = file.Seek(FileSeekOrigin.Begin, offset);
            }

            // get data packet
            var size = request.GetInt32();
            var buffer = request.GetBuffer();
            var index = request.Position;
            var bufferRemaining = request.Length - index;
            // The declared size must match exactly the bytes left in the request; 4096 declared
            // with 4000 remaining is a BadMessage.
            if (size != bufferRemaining)
            {
                SendError(command, StatusCode.BadMessage, "Badly formed packet received.");
                return;
            }

            file.Write(buffer, index, size);
            handle.Position += size;

            SendSuccess(command);
        }

        /// <summary>
        /// Sends one batch of entries per request and EndOfFile once the listing is exhausted. The
        /// loop condition is tested after each add, so a batch stops at 65 entries or once the
        /// encoded size reaches 16384, which the last entry may push past.
        /// </summary>
        private void HandleDirectory(EncodedPacket request, int command)
        {
            var handle = GetDirectoryHandle(request, command);
            if (handle == null)
            {
                return;
            }

            // obtain time for timestamp precision calculation
            var now = DateTime.Now;

            var items = new List<FilePack>();

            var response = new NamePacket(items);
            int encodedLength = 0;
            do
            {
                var item = handle.NextInfo();
                if (item == null)
                {
                    break;
                }

                var file = PackFileInfo(item, now);
                items.Add(file);

                encodedLength += file.EncodedLength;
            }
            while (items.Count <= 64 && encodedLength < 16384);

            if (items.Count > 0)
            {
                SendPacket(command, response);
                return;
            }

            SendError(command, StatusCode.EndOfFile, "End of directory.");
        }

        /// <summary>
        /// Handles a command that operates on a path.
        /// </summary>
        private void HandlePathRequest(EncodedPacket request, int command, CommandType commandId)
        {
            var path = GetPath(request);
            path = ResolvePath(path);

            FileAttributes attr;
            ItemAttributes fi;
            switch (commandId)
            {
                case CommandType.ReadSymbolicLink:
                    SendError(command, StatusCode.Failure, "Not a symlink.");
                    return;

                case CommandType.CreateSymbolicLink:
                    SendError(command, StatusCode.Failure, "Symlinks not supported.");
                    return;

                case CommandType.Remove:
                    // remove file
                    fileSystemDriver.DeleteFile(path);
                    break;

                case CommandType.MakeDirectory:
                    attr = new FileAttributes(request, protocolVersion);
                    fi = CreateItemInfo(attr);
                    if ((fi.SpecifiedFields & ItemFields.Length) != 0)
                    {
                        SendError(command, StatusCode.Failure, "Cannot set specified flags.");
                        return;
                    }

                    fileSystemDriver.CreateDirectory(path);
                    break;

                case CommandType.RemoveDirectory:
                    // remove directory
                    fileSystemDriver.DeleteDirectory(path);
                    break;

                case CommandType.RealPath:
                    // resolve path to canonical form and send to client
                    SendPacket(command, new NamePacket(new FilePack(protocolVersion, path)));
                    return;

                case CommandType.Rename:
                    // get paths
                    var newPath = GetPath(request);
                    newPath = ResolvePath(newPath);

                    // From protocol 5, a flags word follows. When the native bit is set, both the
                    // unknown-flag check and the overwrite check are skipped. Earlier versions
                    // have no flags and go straight to Move.
                    if (protocolVersion >= 5)
                    {
                        uint flags = request.GetUInt32();
                        if ((flags & FxfNativeFlag) == 0)
                        {
                            // 0xFFFFFFFA rejects every bit except 0x1 (overwrite) and 0x4
                            // (native).
                            if ((flags & FxfUnsupportedFlags) != 0)
                            {
                                SendError(command, StatusCode.OperationUnsupported, "Unsupported rename flag.");
                                return;
                            }

                            // The overwrite check is a separate lookup before Move, not part of
                            // the move itself.
                            if ((flags & FxfOverwriteFlag) == 0 && fileSystemDriver.GetAttributes(newPath) != null)
                            {
                                SendError(command, StatusCode.FileAlreadyExists, "Already exists.");
                                return;
                            }
                        }
                    }

                    // rename path
                    fileSystemDriver.Move(path, newPath);
                    break;

                case CommandType.SetFileAttributes:
                    // set attributes on a path
                    attr = new FileAttributes(request, protocolVersion);
                    fi = CreateItemInfo(attr);
                    fileSystemDriver.SetAttributes(path, fi);
                    break;

                default:
                    SendError(command, StatusCode.Failure, "Bad packet type.");
                    return;
            }

            SendSuccess(command);
        }

        /// <summary>
        /// LSTAT and STAT are answered the same way. FSTAT uses the path stored with the handle and
        /// asks the driver by path, not through the open item. From protocol 4, the
        /// requested-attributes word is read and ignored. A null result from the driver becomes
        /// NoSuchFile.
        /// </summary>
        private void HandleStat(EncodedPacket request, int command, CommandType commandId)
        {
            string path;
            switch (commandId)
            {
                case CommandType.LStat:
                case CommandType.Stat:
                    path = GetPath(request);
                    path = ResolvePath(path);
                    break;

                case CommandType.FileStatHandle:
                    var handle = GetHandle(request, command);
                    if (handle == null)
                    {
                        return;
                    }

                    path = handle.Path;
                    break;

                default:
                    SendError(command, StatusCode.Failure, "Bad packet type.");
                    return;
            }

            if (protocolVersion >= 4)
            {
                request.GetUInt32(); // flags
            }

            var info = fileSystemDriver.GetAttributes(path);
            if (info == null)
            {
                SendError(command, StatusCode.NoSuchFile, "File not found.");
                return;
            }

            var attributes = PackFileAttributes(info);
            SendPacket(command, new AttributesPacket(attributes));
        }

        /// <summary>
        /// Accepts directory and file handles alike. The position is set to -1 so the next read or
        /// write on the handle seeks explicitly instead of trusting the cached value.
        /// </summary>
        private void HandleFileSetStat(EncodedPacket request, int command)
        {
            var handle = GetHandle(request, command);
            if (handle == null)
            {
                return;
            }

            var attr = new FileAttributes(request, protocolVersion);
            var fi = CreateItemInfo(attr);
            handle.Item.SetAttributes(fi);
            handle.Position = -1;

            SendSuccess(command);
        }

        /// <summary>
        /// Only a NotSupportedException is mapped to OperationUnsupported here; any other exception
        /// reaches the handlers in HandlePacket.
        /// </summary>
        public void HandleFSync(EncodedPacket request, int command)
        {
            var handle = GetFileHandle(request, command);
            if (handle == null)
                return;

            var fileSystemHandle = (IStreamableFile)handle.Item;
            try
            {
                fileSystemHandle.Sync();
            }
            catch (NotSupportedException)
            {
                SendError(command, StatusCode.OperationUnsupported, "Extended request not supported on this file system.");
                return;
            }

            SendSuccess(command);
        }

        /// <summary>
        /// Obtains a path that is requested by a client.
        /// </summary>
        private string GetPath(EncodedPacket packet)
        {
            // get raw path
            var path = packet.GetString();
            configuration.LogWriteLine(LogLevel.Debug, "Resolving path: {0}", path);

            path = TextFormatter.NormalizePath(path, fs, forceRootPathPrefix);
            return path;
        }

        /// <summary>
        /// Maps driver error types to SFTP status codes. NoSuchPath exists only from protocol 4, so
        /// earlier clients get NoSuchFile; FileLocked exists only from protocol 5, so earlier
        /// clients get Failure. The client receives only the outer exception message.
        /// </summary>
        private void HandleSftpDriverErrorStatus(int command, DriverException ex)
        {
            StatusCode status;

            switch (ex.TypeId)
            {
                case ErrorType.FileNotFound:
                    status = StatusCode.NoSuchFile;
                    break;

                case ErrorType.PathNotFound:
                case ErrorType.NotADirectory:
                    status = protocolVersion >= 4
                        ? StatusCode.NoSuchPath
                        : StatusCode.NoSuchFile;
                    break;

                case ErrorType.AccessDenied:
                case ErrorType.NotAuthorized:
                    status = StatusCode.PermissionDenied;
                    break;

                case ErrorType.ReadOnly:
                    status = StatusCode.WriteProtect;
                    break;

                case ErrorType.FileAlreadyExists:
                    status = StatusCode.FileAlreadyExists;
                    break;

                case ErrorType.FileLocked:
                    status = protocolVersion >= 5
                        ? StatusCode.FileLocked
                        : StatusCode.Failure;
                    break;

                default:
                    status = StatusCode.Failure;
                    break;
            }

            SendError(command, status, ex.Message);
        }

        /// <summary>
        /// Protocols before 4 define no status codes from InvalidHandle upward, so such codes are
        /// sent as Failure to those clients.
        /// </summary>
        private void SendError(int command, StatusCode status, string message)
        {
            if (protocolVersion < 4 && status >= StatusCode.InvalidHandle)
            {
                status = StatusCode.Failure;
            }

            SendPacket(command, new StatusPacket(status, message));
        }

        /// <summary>
        /// Fixed 17-byte HANDLE reply. The length is 13 = type (1) + ID (4) + string length (4) +
        /// handle ID (4).
        /// </summary>
        private void SendHandle(int command, int handleID)
        {
            var packet = StatusBuffers.Obtain();
            var buffer = packet.GetBuffer();
            PacketHelper.PutInt32(buffer, 0, 13);
            buffer[4] = 102; // SSH_FXP_HANDLE
            PacketHelper.PutInt32(buffer, 5, command);
            PacketHelper.PutInt32(buffer, 9, 4);
            PacketHelper.PutInt32(buffer, 13, handleID);
            packet.Length = 17;
            SendBuffer(packet);
        }

        /// <summary>
        /// Fixed 23-byte STATUS reply with code 0 and message "OK". The length is 19 = type (1) +
        /// ID (4) + code (4) + message length (4) + "OK" (2) + empty language tag length (4).
        /// </summary>
        private void SendSuccess(int command)
        {
            var packet = StatusBuffers.Obtain();
            var buffer = packet.GetBuffer();
            PacketHelper.PutInt32(buffer, 0, 19);
            buffer[4] = 101; // SSH_FXP_STATUS
            PacketHelper.PutInt32(buffer, 5, command);
            PacketHelper.PutInt32(buffer, 9, 0);
            PacketHelper.PutInt32(buffer, 13, 2);
            buffer[17] = (byte)'O';
            buffer[18] = (byte)'K';
            PacketHelper.PutInt32(buffer, 19, 0);
            packet.Length = 23;
            SendBuffer(packet);
        }

        /// <summary>
        /// Writes a zero length placeholder, the type, the optional request ID and the body, then
        /// patches the length. Only bytes 1 to 3 are patched and byte 0 stays zero from the
        /// placeholder, so only lengths below 2^24 are encoded.
        /// </summary>
        private void SendPacket(int? command, SftpPacket response)
        {
            var packet = DataBuffers.Obtain();
            packet.StringEncoding = encoding;
            var buffer = packet.GetBuffer();
            packet.Length = 0;
            packet.PutInt32(0);
            packet.PutByte((byte)response.PacketType);
            if (command.HasValue)
            {
                packet.PutInt32(command.Value);
            }
            response.Encode(packet);

            // fill in the length
            int length = packet.Length;
            length -= 4;
            buffer[1] = (byte)(length >> 16 & 255);
            buffer[2] = (byte)(length >> 8 & 255);
            buffer[3] = (byte)(length & 255);
            length += 4;
            packet.Length = length;

            SendBuffer(packet);
        }

        /// <summary>
        /// The packet is disposed in the send completion callback, not here, so callers must not
        /// touch it after this call. A send failure is reported on a thread-pool thread, and
        /// anything thrown inside the callback is swallowed.
        /// </summary>
        private void SendBuffer(EncodedPacket packet)
        {
            var buffer = packet.GetBuffer();
            SendAsync(new ArraySegment<byte>(buffer, 0, packet.Length), exception =>
            {
                try
                {
                    packet.Dispose();

                    if (exception != null)
                    {
                        ThreadPoolHelper.QueueUserWorkItem(state => ExceptionThrown(exception));
                    }
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Its message is sent to the client as a Failure status by HandlePacket.
        /// </summary>
        private class ProtocolErrorException : Exception
        {
            public ProtocolErrorException(string message)
                : base(message)
            {
            }
        }

        /// <summary>
        /// One open file or directory. HandleID equals its slot in the table. Position caches the
        /// current file offset so reads and writes at the expected offset skip the seek; -1 forces
        /// the next one to seek.
        /// </summary>
        private class Handle
        {
            public readonly int HandleID;
            public readonly bool IsFile;
            public readonly string Path;
            public readonly FileSystemHandle Item;
            public readonly bool Append;
            public readonly bool TextMode;
            /// <summary>
            /// Starts at 0, so a first read or write at offset 0 does no seek.
            /// </summary>
            public long Position;

            public Handle(int handleID, bool isFile, string path, FileSystemHandle item, bool append, bool textMode)
            {
                // A handle cannot exist without a path and an item; HandleStat and the close paths
                // rely on both.
                if (path == null)
                    throw new ArgumentNullException(nameof(path));
                if (item == null)
                    throw new ArgumentNullException(nameof(item));

                HandleID = handleID;
                IsFile = isFile;
                Path = path;
                Item = item;
                Append = append;
                TextMode = textMode;
            }
        }
    }
}
