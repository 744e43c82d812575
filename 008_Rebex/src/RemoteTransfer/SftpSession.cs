using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Collections;
using System.Globalization;

using Rebex;
using Rebex.Net;
using Common;


namespace RemoteTransfer
{
    /// <summary>
    /// SFTP session class. Low-level SFTP message maniuplation.
    /// </summary>
    internal class SftpSession
    {
        /// <summary>
        /// The timeout is in milliseconds.
        /// </summary>
        private int timeout = 60000;
        #region friends

        public int Timeout { set { timeout = value; } }
        #endregion
        byte[] receiveBuffer = new byte[InitialBufferSize];
        private const int InitialBufferSize = 32768;
        private const int MaxPacketSize = 64 * InitialBufferSize;

        // status codes
        private const uint StatusOk = 0;
        private const uint StatusEof = 1;
        private const uint StatusNoSuchFile = 2;
        private const uint StatusPermissionDenied = 3;
        private const uint StatusNoSuchPath = 10;

        // reply message types
        private const byte MessageVersion = 2;
        private const byte MessageStatus = 101;
        private const byte MessageHandle = 102;
        private const byte MessageData = 103;
        private const byte MessageName = 104;
        private const byte MessageAttrs = 105;

        // SFTP session
        private readonly Sftp sftp;
        // used encoding (for client->server strings)
        private Encoding encoding;
        // server type definition
        private TransferStep brand;

        // requested protocol version
        private int requestedVersion;

        // UTF8 mode forced
        private bool forceUtf8 = false;
        public int ProtocolVersion { get { return version.ProtocolVersion; } }

        // zaklad pro spojeni
        private ThrottledChannel channel;

        // pridany na vstup pro podporu vyssich SSH
        private ISocket socket;

        // internal property for sending and writing strings
        public Encoding Encoding
        {
            // When UTF-8 is forced, this setter does nothing, so the encoding cannot be changed.
            set
            {
                if (forceUtf8)
                    return;
                encoding = value;
                writer.ajy = value;
            }
        }

        // message overflow in the read buffer
        private int bufferedCount = 0;

        // buffer pro serializaci pole pred odesilanim
        private readonly PacketWriter writer;

        // current request identificator being generated
        private uint lastRequestId = 0;

        // session members
        private readonly object sendLock = new object();
        private readonly object receiveLock = new object();
        private readonly Hashtable pending = new Hashtable();
        private VersionMessage version;
        private bool posixRename = false;

        /// <summary>
        /// The method is synchronized so concurrent callers get distinct IDs. When the counter
        /// wraps it skips 0, because 0 stands for the version reply.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.Synchronized)]
        private uint NextRequestId()
        {
            lastRequestId++;
            if (lastRequestId == 0)
                lastRequestId++;
            return lastRequestId;
        }

        // constructor
        public SftpSession(Sftp sftp, Encoding encoding, TransferStep brand)
        {
            // Step7 fixes UTF-8 for good, so the Encoding setter is later ignored. Step9 only sets
            // UTF-8 as the starting encoding, which the setter may still change.
            switch (brand)
            {
                case TransferStep.Step7:
                    forceUtf8 = true;
                    encoding = Encoding.UTF8;
                    break;
                case TransferStep.Step9:
                    encoding = Encoding.UTF8;
                    break;
            }
            this.sftp = sftp;
            this.encoding = encoding;
            writer = new PacketWriter(encoding);
            // Version 4 is asked for unless it is turned off in the settings. The server's reply
            // decides the version actually used.
            requestedVersion = (!sftp.Settings.DisableSftp4) ? 4 : 3;

            this.brand = brand;
        }

        public SftpServerType Initialize(ThrottledChannel channel, SftpServerType serverType, TransferContext context)
        {
            // save connection
            this.channel = channel;

            return Initialize(serverType, context);
        }

        public SftpServerType Initialize(ISocket socket, TransferContext context)
        {
            // save connection
            this.socket = socket;

            return Initialize(SftpServerType.Unknown, context);
        }

        /// <summary>
        /// The init request must be the first packet and its version reply the first one read.
        /// Until then, version is null, and ReceivePacket uses that to allow resynchronization.
        /// </summary>
        private SftpServerType Initialize(SftpServerType defaultType, TransferContext context)
        {
            // send version
            var request = new InitMessage(requestedVersion);
            SendPacket(request, context);

            // SSH_FXP_VERSION
            SftpPacket reply;
            ReceivePacket(out reply);
            sftp.vb(request.GetType(), reply, context);
            CheckReply(reply, typeof(VersionMessage));
            version = (VersionMessage)reply;
            version.Brand = brand;

            // set up for version 4
            if (version.ProtocolVersion > 3)
            {
                encoding = Encoding.UTF8;
                writer.ajy = Encoding.UTF8;
            }

            // server type
            var serverType = defaultType;
            var platform = "";

            // The newline extension sets the platform. Any value other than CRLF or LF marks it as
            // unknown.
            var newline = version.GetExtension("newline");
            if (newline != null)
            {
                switch (newline)
                {
                    case "\r\n":
                        serverType = SftpServerType.Windows;
                        break;
                    case "\n":
                        serverType = SftpServerType.Unix;
                        break;
                    default:
                        serverType = SftpServerType.Unknown;
                        platform = " on an unknown platform";
                        break;
                }
            }

            // server supporting POSIX rename runs on a Unix-like platform
            if (version.GetExtension("posix-rename@openssh.com") == "1")
            {
                serverType = SftpServerType.Unix;
                posixRename = true;
            }

            switch (serverType)
            {
                case SftpServerType.Windows:
                    platform = " on a Windows-like platform";
                    break;
                case SftpServerType.Unix:
                    platform = " on a Unix-like platform";
                    break;
            }
            sftp.vc(LogLevel.Info, "Info", "Using SFTP v{0}{1}.", new object[] { version.ProtocolVersion, platform });

            return serverType;
        }

        /// <summary>
        /// Opens a file on the server and returns the resulting <see cref="FileHandle"/>.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <param name="flags">Bits of the open flags.</param>
        /// <param name="throwOnError">Whether an exception should be thrown if the file does not exist.</param>
        /// <param name="context">Transfer context.</param>
        /// <returns>File handle or null.</returns>
        public FileHandle OpenFile(string path, SftpOpenFlags flags, bool throwOnError, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send SSH_FXP_OPEN
            var request = new OpenRequest(requestId, path, flags, version);
            var reply = Request(request, requestId, context);

            // SSH_FXP_HANDLE?
            var status = reply as StatusMessage;
            if (status != null)
            {
                // Only a missing file can be suppressed. Any other status still throws in
                // CheckReply.
                if (status.StatusCode == StatusNoSuchFile && !throwOnError)
                    return null;
            }
            CheckReply(reply, typeof(HandleMessage));
            var handleReply = (HandleMessage)reply;

            // respond with stream wrapped native handle
            return new FileHandle(handleReply.Handle);
        }

        /// <summary>
        /// Opens a directory with the specified path and return its handle.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <param name="throwOnError">Whether an exception should be thrown if the status is anything but SSH_FX_OK.</param>
        /// <param name="status">Resulting status.</param>
        /// <param name="context">Transfer context.</param>
        /// <returns>Directory handle or null.</returns>
        public FileHandle OpenDirectory(string path, bool throwOnError, out StatusMessage status, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send SSH_FXP_OPENDIR
            var request = new OpenDirMessage(requestId, path);
            var reply = Request(request, requestId, context);

            // SSH_FXP_HANDLE?
            status = reply as StatusMessage;
            if (status != null)
            {
                // When throwOnError is false, any status reply returns null. The caller can
                // inspect it through the status out value.
                if (!throwOnError)
                    return null;
            }
            CheckReply(reply, typeof(HandleMessage));
            var handleReply = (HandleMessage)reply;

            // respond with stream wrapped native handle
            return new FileHandle(handleReply.Handle);
        }

        /// <summary>
        /// Close resource (file or directory) handle.
        /// </summary>
        /// <param name="handle">Stream wrapped native handle.</param>
        /// <param name="silent">Whether errors while sending or receiving should be ignored.</param>
        /// <param name="context">Transfer context.</param>
        public void CloseHandle(FileHandle handle, bool silent, TransferContext context)
        {
            uint requestId = NextRequestId();

            // send SSH_FXP_CLOSE
            var request = new CloseRequest(requestId, handle.Handle);

            // silent covers only failures while sending or receiving. An error status from the
            // server still throws in CheckReply.
            SftpPacket reply;
            try
            {
                reply = Request(request, requestId, context);
            }
            catch
            {
                if (silent)
                    return;
                else
                    throw;
            }
            CheckReply(reply, null);
        }

        /// <summary>
        /// Read bytes from opened file at specified position.
        /// </summary>
        /// <param name="handle">Stream wrapped native handle (file).</param>
        /// <param name="position">File position.</param>
        /// <param name="count">Count of bytes to read.</param>
        /// <param name="context">Transfer context.</param>
        /// <returns></returns>
        public byte[] ReadData(FileHandle handle, long position, int count, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send SSH_FXP_READ
            var request = new ReadRequest(requestId, handle.Handle, position, count);

            var reply = Request(request, requestId, context);
            var status = reply as StatusMessage;
            // End of file is returned as an empty array, not as an exception.
            if ((status != null) && (status.StatusCode == StatusEof))
                return new byte[0];
            CheckReply(reply, typeof(DataMessage));

            var dataReply = (DataMessage)reply;
            return dataReply.Data;
        }

        /// <summary>
        /// Begins to async read bytes from opened file at specified position.
        /// </summary>
        /// <param name="handle">Stream wrapped native handle (file).</param>
        /// <param name="position">File position.</param>
        /// <param name="count">Count of bytes to read.</param>
        /// <param name="result">Source of operation results.</param>
        /// <param name="context">Transfer context.</param>
        public void BeginReadData(FileHandle handle, long position, int count, ChunkTransferState result, TransferContext context)
        {
            uint requestId = NextRequestId();

            // The ID is stored on the state before sending, because ProcessData may run on another
            // thread as soon as the request is sent.
            result.Rexem = requestId;

            // send SSH_FXP_READ async
            var request = new ReadRequest(requestId, handle.Handle, position, count);
            SendPacket(request, requestId, result, context);
        }

        /// <summary>
        /// Reads result of reading bytes from opened file.
        /// </summary>
        /// <param name="requestId">Id of request</param>
        /// <param name="context">Transfer context.</param>
        /// <returns></returns>
        public int GetReadLength(uint requestId, TransferContext context)
        {
            var reply = WaitForReply(requestId);
            sftp.vb(typeof(ReadRequest), reply, context);

            // received SSH_FXP_STATUS with SSH_FX_EOF
            var status = reply as StatusMessage;
            // End of file is reported as a length of 0.
            if ((status != null) && (status.StatusCode == StatusEof))
                return 0;

            CheckReply(reply, typeof(DataMessage));
            return ((DataMessage)reply).Length;
        }

        /// <summary>
        /// Write (a portion of) specified bytes to an opened file at specified position.
        /// </summary>
        /// <param name="handle">Stream wrapped native handle (file).</param>
        /// <param name="position">File position.</param>
        /// <param name="data">Bytes to send.</param>
        /// <param name="offset">Initial offset.</param>
        /// <param name="count">Count of bytes to send.</param>
        /// <param name="context">Transfer context.</param>
        public void WriteData(FileHandle handle, long position, byte[] data, int offset, int count, TransferContext context)
        {
            uint requestId = NextRequestId();

            // send SSH_FXP_WRITE
            var request = new WriteRequest(requestId, handle.Handle, position, data, offset, count);

            var reply = Request(request, requestId, context);
            CheckReply(reply, null);
        }

        /// <summary>
        /// Begins to write (a portion of) specified bytes to an opened file at specified position.
        /// </summary>
        /// <param name="handle">Stream wrapped native handle (file).</param>
        /// <param name="position">File position.</param>
        /// <param name="data">Bytes to send.</param>
        /// <param name="offset">Initial offset.</param>
        /// <param name="count">Count of bytes to send.</param>
        /// <param name="context">Transfer context.</param>
        /// <returns>Id of the request.</returns>
        public uint BeginWriteData(FileHandle handle, long position, byte[] data, int offset, int count, TransferContext context)
        {
            uint requestId = NextRequestId();

            // send SSH_FXP_WRITE
            var request = new WriteRequest(requestId, handle.Handle, position, data, offset, count);

            // Registering with a null store makes the reply be parsed normally. EndWriteData
            // collects it with the same ID.
            SendPacket(request, requestId, null, context);
            return requestId;
        }

        /// <summary>
        /// Retrieves writing result.
        /// </summary>
        /// <param name="requestId">Id of the request.</param>
        /// <param name="context">Transfer context.</param>
        public void EndWriteData(uint requestId, TransferContext context)
        {
            var reply = WaitForReply(requestId);
            sftp.vb(typeof(WriteRequest), reply, context);
            CheckReply(reply, null);
        }

        /// <summary>
        /// File attributes of the opened file.
        /// </summary>
        /// <param name="handle">Stream wrapped native handle.</param>
        /// <param name="flags">Requested attributes.</param>
        /// <param name="throwOnError">Whether an exception should be thrown if the status is anything but SSH_FX_OK</param>
        /// <param name="context">Transfer context.</param>
        /// <returns>Item or null if not <paramref name="throwOnError"/> and a status was received.</returns>
        public SftpItem GetHandleAttributes(FileHandle handle, SftpAttributeFlags flags, bool throwOnError, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send SSH_FXP_FSTAT
            var request = new FstatRequest(requestId, handle.Handle, flags, version.ProtocolVersion);

            var reply = Request(request, requestId, context);
            var status = reply as StatusMessage;
            if (status != null)
            {
                if (!throwOnError)
                    return null;
            }

            // return result
            CheckReply(reply, typeof(AttrsResponse));
            var attrs = (AttrsResponse)reply;
            return new SftpItem(null, null, attrs.Attributes);
        }

        /// <summary>
        /// File attributes of the specified file path.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <param name="followLinks">Whether symbolic links are should be resolved, otherwise attributes of the selected link are returned.</param>
        /// <param name="throwIfMissing">Whether an exception should be thrown if the path does not exist.</param>
        /// <param name="throwIfDenied">Whether an exception should be thrown if the permission is denied.</param>
        /// <param name="name">Item name, or null to use the file name.</param>
        /// <param name="serverType">Server platform.</param>
        /// <param name="flags">Requested attributes.</param>
        /// <param name="status">Resulting status.</param>
        /// <param name="context">Transfer context.</param>
        /// <returns>Item or null if the error is not to be thrown.</returns>
        public SftpItem GetAttributes(string path, bool followLinks, bool throwIfMissing, bool throwIfDenied, string name, SftpServerType serverType,
            SftpAttributeFlags flags, out StatusMessage status, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send stat request
            var request = new StatRequest(requestId, path, followLinks, flags, version.ProtocolVersion);

            var reply = Request(request, requestId, context);
            // A missing file or path, or a permission error, returns null only when the matching
            // flag allows it. Other statuses throw.
            status = reply as StatusMessage;
            if (status != null)
            {
                if ((status.StatusCode == StatusNoSuchFile) && !throwIfMissing)
                    return null;

                if ((status.StatusCode == StatusNoSuchPath) && !throwIfMissing)
                    return null;

                if ((status.StatusCode == StatusPermissionDenied) && !throwIfDenied)
                    return null;
            }

            // return result
            CheckReply(reply, typeof(AttrsResponse));
            var attrs = (AttrsResponse)reply;

            // calculate the filename
            string caption;
            int separator = 0;

            // On Windows servers any separator character is accepted. Elsewhere only '/' is used.
            // For example, "/home/a.txt" gives "a.txt", and a path with no separator is used
            // whole.
            if (serverType == SftpServerType.Windows)
                separator = StringHelpers.LastIndexOfAnyChar(path, RemotePathHelper.jd);
            else
                separator = path.LastIndexOf('/');

            if (separator >= 0)
                caption = path.Substring(separator + 1);
            else
                caption = path;

            // create result
            var item = new SftpItem(name ?? caption, caption, attrs.Attributes);
            return item;
        }

        /// <summary>
        /// Sets attributes on a specified file or directory.
        /// </summary>
        /// <param name="path">File to change.</param>
        /// <param name="attributes">New attributes.</param>
        /// <param name="context">Transfer context.</param>
        public void SetAttributes(string path, SftpAttributes attributes, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send SSH_FXP_SETSTAT
            var request = new SetstatRequest(requestId, path, attributes, version);

            var reply = Request(request, requestId, context);
            CheckReply(reply, null);
        }

        /// <summary>
        /// Sets attributes on an opened file.
        /// </summary>
        /// <param name="handle">Stream wrapped native handle.</param>
        /// <param name="attributes">New attributes.</param>
        /// <param name="context">Transfer context.</param>
        public void SetHandleAttributes(FileHandle handle, SftpAttributes attributes, TransferContext context)
        {
            uint requestId = NextRequestId();
            var request = new FsetstatRequest(requestId, handle.Handle, attributes, version);

            var reply = Request(request, requestId, context);
            CheckReply(reply, null);
        }

        /// <summary>
        /// Lists files/folder names of an opened directory.
        /// </summary>
        /// <param name="handle">Handle of the opened directory.</param>
        /// <param name="context">Transfer context.</param>
        /// <returns>Document entries of the selected directory or null at the end of the list.</returns>
        public SftpItem[] ReadDirectory(FileHandle handle, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send SSH_FXP_READDIR
            var request = new ReaddirRequest(requestId, handle.Handle);

            var reply = Request(request, requestId, context);
            var status = reply as StatusMessage;
            // A null result marks the end of the listing, so callers loop until they get null.
            if ((status != null) && (status.StatusCode == StatusEof))
                return null;
            CheckReply(reply, typeof(NameResponse));

            var names = (NameResponse)reply;
            return names.Items;
        }

        /// <summary>
        /// Sends a directory request for the specified path.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <param name="context">Transfer context.</param>
        public void CreateDirectory(string path, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send SSH_FXP_MKDIR
            var request = new MkdirRequest(requestId, path, version);

            var reply = Request(request, requestId, context);
            CheckReply(reply, null);
        }

        /// <summary>
        /// Creates a directory with the specified path.
        /// </summary>
        public void CreateLink(string path, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send SSH_FXP_MKDIR
            var request = new MkdirRequest(requestId, path, version);

            var reply = Request(request, requestId, context);
            CheckReply(reply, null);
        }

        /// <summary>
        /// Removes an existing file.
        /// </summary>
        /// <param name="path">Path.</param>
        /// <param name="context">Transfer context.</param>
        public void RemoveFile(string path, TransferContext context)
        {
            uint requestId = NextRequestId();
            // send SSH_FXP_REMOVE
            var request = new RemoveMessage(requestId, path);

            var reply = Request(request, requestId, context);
            CheckReply(reply, null);
        }

        /// <summary>
        /// Rename file.
        /// </summary>
        /// <param name="oldPath">Old path.</param>
        /// <param name="newPath">New path.</param>
        /// <param name="overwrite">Whether the POSIX rename extension should be used when the server supports it.</param>
        /// <param name="context">Transfer context.</param>
        public void RenameFile(string oldPath, string newPath, bool overwrite, TransferContext context)
        {
            uint requestId = NextRequestId();
            SftpPacket request;
            // The extension request is used only when the caller allows overwriting and the server
            // announced support. Otherwise a plain rename is sent.
            if (overwrite && posixRename)
                request = new PosixRenameMessage(requestId, oldPath, newPath);
            else
                request = new RenameMessage(requestId, oldPath, newPath);

            var reply = Request(request, requestId, context);
            CheckReply(reply, null);
        }

        /// <summary>
        /// Resolves the specified path at server side.
        /// </summary>
        /// <param name="path">The path to resolve.</param>
        /// <param name="context">Transfer context.</param>
        /// <returns></returns>
        public string GetRealPath(string path, TransferContext context)
        {
            uint requestId = NextRequestId();
            var request = new ReadlinkRequest(requestId, path);

            var reply = Request(request, requestId, context);
            CheckReply(reply, typeof(NameResponse));

            var names = (NameResponse)reply;
            SftpItem[] items = names.Items;
            // The reply must hold exactly one item. An empty or longer list counts as a protocol
            // violation.
            if (items.Length != 1)
                throw new SftpException("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);

            return items[0].Name;
        }

        /// <summary>
        /// Reads the target of the specified link.
        /// </summary>
        /// <param name="path">The link path.</param>
        /// <param name="context">Transfer context.</param>
        /// <returns>The name or null if the path does not exist.</returns>
        public string ReadLink(string path, TransferContext context)
        {
            uint requestId = NextRequestId();
            var request = new RealpathRequest(requestId, path);

            var reply = Request(request, requestId, context);
            var status = reply as StatusMessage;
            // A missing path returns null. Any other status throws.
            if ((status != null) && (status.StatusCode == StatusNoSuchFile))
                return null;

            CheckReply(reply, typeof(NameResponse));

            var names = (NameResponse)reply;
            SftpItem[] items = names.Items;
            if (items.Length != 1)
                throw new SftpException("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);

            return items[0].Name;
        }

        /// <summary>
        /// When expected is null, only an OK status is accepted. An OK status where a typed reply
        /// was expected is a protocol violation. Any other status becomes an SftpException built
        /// from it.
        /// </summary>
        private static void CheckReply(SftpPacket reply, Type expected)
        {
            // test type
            if (reply.GetType() == expected) return;

            // test status
            var status = reply as StatusMessage;
            if (status == null)
            {
                throw new SftpException(String.Format(CultureInfo.InvariantCulture, "Unexpected reply {0} was received.", reply.GetType().Name), SftpExceptionStatus.ServerProtocolViolation);
            }

            // return exception for SSH_FX_OK
            if (status.StatusCode == StatusOk)
            {
                if (expected == null)
                    return;
                throw new SftpException(String.Format(CultureInfo.InvariantCulture, "Unexpected reply {0} was received.", reply.GetType().Name), SftpExceptionStatus.ServerProtocolViolation);
            }

            // otherwise convert to the server status to the client exception
            throw new SftpException(status);
        }

        /// <summary>
        /// The frame is a 4-byte big-endian length followed by the body. The length does not count
        /// itself.
        /// </summary>
        private void SendPacket(SftpPacket packet, TransferContext context)
        {
            // The lock keeps the shared writer and the frame from being mixed up by concurrent
            // senders.
            lock (sendLock)
            {
                // serialize
                writer.SetLength(0);
                // Four placeholder bytes hold space for the length, which is known only after the
                // body is written. A 9-byte body gives a writer length of 13 and a prefix of 9.
                writer.WriteByte(0);
                writer.WriteByte(0);
                writer.WriteByte(0);
                writer.WriteByte(0);
                packet.__n1dffcabc251183fd48c0c79e(writer);
                var buffer = writer.GetBuffer();
                var length = (int)writer.Length - 4;
                buffer[0] = (byte)((length >> 24) & 0xff);
                buffer[1] = (byte)((length >> 16) & 0xff);
                buffer[2] = (byte)((length >> 8) & 0xff);
                buffer[3] = (byte)(length & 0xff);

                // send
                if (channel != null)
                    channel.Send(buffer, 0, length + 4);
                else
                    socket.Send(buffer, 0, length + 4, SocketFlags.None);
                writer.SetLength(0); // save memory
            }

            // log
            sftp.va(packet, context);
        }

        private void SendPacket(SftpPacket packet, uint requestId, ChunkTransferState store, TransferContext context)
        {
            // The request is registered before it is sent. A reply that arrives at once, read by
            // another thread, then finds its entry. The value is this for a plain waiter, or the
            // ChunkTransferState for a streamed read.
            lock (pending.SyncRoot)
                pending.Add(requestId,
                    ((store == null) ? this :
                    ((object)store)));

            try
            {
                SendPacket(packet, context);
            }
            catch
            {
                // The entry is removed when sending fails. Otherwise a stale placeholder would
                // remain and a later reply with that ID would be stored where no one waits for it.
                lock (pending.SyncRoot)
                {
                    pending.Remove(requestId);
                    throw;
                }
            }
        }

        private SftpPacket Request(SftpPacket request, uint requestId, TransferContext context)
        {
            SendPacket(request, requestId, null, context);
            var reply = WaitForReply(requestId);
            sftp.vb(request.GetType(), reply, context);
            return reply;
        }

        /// <summary>
        /// Only one thread reads from the connection at a time, under receiveLock. A thread that
        /// reads a reply meant for another request stores it in pending, and the owner collects it
        /// on its next pass.
        /// </summary>
        private SftpPacket WaitForReply(uint requestId)
        {
            var start = Environment.TickCount;
            while (true)
            {
                lock (receiveLock)
                {
                    lock (pending.SyncRoot)
                    {
                        // process pending messages
                        var stored = pending[requestId] as SftpPacket;
                        if (stored != null)
                        {
                            pending.Remove(requestId);
                            return stored;
                        }
                    }

                    // read the next reply
                    SftpPacket reply;
                    var replyId = ReceivePacket(out reply);

                    // process message assigned to different session
                    lock (pending.SyncRoot)
                    {
                        if (replyId == requestId)
                        {
                            pending.Remove(requestId);
                            return reply;
                        }

                        // assigned to another request waiting for our read
                        var waiting = pending[replyId];
                        // The ID must belong to a registered request that has no reply yet. A
                        // missing entry or an already stored packet means an unknown or duplicate
                        // reply.
                        if ((waiting == null) || (waiting is SftpPacket))
                            throw new SftpException("Reply for an unknown request was received.", SftpExceptionStatus.ServerProtocolViolation);
                        pending[replyId] = reply;
                    }
                }

                // The timeout is checked only between packets, because ReceivePacket blocks until
                // a whole packet arrives. Subtracting TickCount values stays correct when the
                // counter wraps.
                if ((Environment.TickCount - start) > timeout)
                    throw new SftpException("Timeout exceeded.", SftpExceptionStatus.ServerProtocolViolation);

            }
        }

        /// <summary>
        /// The buffer grows by doubling until it holds count bytes, and already buffered bytes are
        /// kept. For example, 32768 with a need of 100000 gives 131072.
        /// </summary>
        private void EnsureBuffered(int count)
        {
            if (count > receiveBuffer.Length)
            {
                // reallocate
                int i;
                for (i = receiveBuffer.Length; count > i; i *= 2)
                    ;
                var buffer = new byte[i];
                Array.Copy(receiveBuffer, 0, buffer, 0, bufferedCount);
                receiveBuffer = buffer;
            }

            // A receive may return bytes past count that belong to the next packet. bufferedCount
            // keeps them for the next call.
            while (bufferedCount < count)
            {
                int received;
                if (channel != null)
                    received = channel.Receive(receiveBuffer, bufferedCount, receiveBuffer.Length - bufferedCount);
                else
                    received = socket.Receive(receiveBuffer, bufferedCount, receiveBuffer.Length - bufferedCount, SocketFlags.None);
                // A zero-byte receive means the peer closed the stream. Looping again would never
                // make progress.
                if (received == 0)
                    throw new SftpException("The server has closed the connection.", SftpExceptionStatus.ConnectionClosed);
                bufferedCount += received;
            }
        }

        /// <summary>
        /// Reads a big-endian unsigned 32-bit value. Bytes 00 00 01 00 give 256.
        /// </summary>
        public static uint ReadUInt32(byte[] buffer, int offset)
        {
            var value = ((uint)buffer[offset] << 24) +
                   ((uint)buffer[offset + 1] << 16) +
                   ((uint)buffer[offset + 2] << 8) +
                   ((uint)buffer[offset + 3]);

            return value;
        }

        /// <summary>
        /// A packet is complete only once the whole length plus 4 bytes are buffered. All offsets
        /// below assume it starts at 0.
        /// </summary>
        private uint ReceivePacket(out SftpPacket packet)
        {
            int size;
            while (true)
            {
                // read data packet to the read buffer
                EnsureBuffered(4);
                var length = ReadUInt32(receiveBuffer, 0);
                // A valid reply holds at least a type byte and a four-byte field, so anything
                // under 5 is rejected. The upper bound is 64 × 32768 = 2097152 bytes, including
                // the 4-byte length prefix.
                if ((length < 5) || (length + 4 > MaxPacketSize))
                {
                    // Once the version reply has been parsed, a bad length means the stream is out
                    // of step and cannot be recovered. Before that, stray bytes such as server
                    // text are dropped and the read starts over.
                    if (version != null)
                        throw new SftpException(String.Format("Message with invalid length {0} was received.", length), SftpExceptionStatus.ServerProtocolViolation);

                    // invalid data, synchronize
                    sftp.vc(LogLevel.Info, "Info", "Received invalid SFTP data, ignoring {0} bytes.", new object[] { bufferedCount });
                    bufferedCount = 0;
                    continue;
                }
                else
                {
                    size = (int)length + 4;
                    EnsureBuffered(size);
                    break;
                }
            }

            // read current request ID
            var messageType = receiveBuffer[4];
            // The version reply carries no request ID, so it reports 0. NextRequestId never hands
            // out 0, so this can never match a real request.
            var requestId = ((messageType != MessageVersion) ?
                ReadUInt32(receiveBuffer, 5) : 0);

            try
            {
                // check types with known store mapping
                if (messageType == MessageData)
                {
                    ChunkTransferState store;
                    lock (pending.SyncRoot)
                        store = pending[requestId] as ChunkTransferState;

                    if (store != null)
                    {
                        packet = ProcessData(store, receiveBuffer, 4, size - 4);
                        return requestId;
                    }
                }

                //process message by type
                switch (messageType)
                {
                    case MessageVersion:
                        // SSH_FXP_VERSION
                        packet = new VersionMessage(receiveBuffer, 4, size - 4, encoding);
                        break;

                    case MessageStatus:
                        // SSH_FXP_STATUS
                        packet = new StatusMessage(receiveBuffer, 4, size - 4, encoding);
                        break;

                    case MessageHandle:
                        // SSH_FXP_HANDLE
                        packet = new HandleMessage(receiveBuffer, 4, size - 4, encoding);
                        break;

                    case MessageData:
                        // SSH_FXP_DATA
                        packet = new DataMessage(receiveBuffer, 4, size - 4, encoding);
                        break;

                    case MessageName:
                        // SSH_FXP_NAME
                        packet = new NameResponse(receiveBuffer, 4, size - 4, encoding, version.ProtocolVersion, forceUtf8);
                        break;

                    case MessageAttrs:
                        // SSH_FXP_ATTRS
                        packet = new AttrsResponse(receiveBuffer, 4, size - 4, encoding, version.ProtocolVersion);
                        break;

                    default:
                        throw new SftpException(String.Format(CultureInfo.InvariantCulture, "Unsupported reply {0} was received.", messageType), SftpExceptionStatus.ServerProtocolViolation);
                }
            }
            finally
            {
                // Remove the read data from the buffer
                bufferedCount -= size;
                Array.Copy(receiveBuffer, size, receiveBuffer, 0, bufferedCount);
            }

            return requestId;
        }

        private SftpPacket ProcessData(ChunkTransferState store, byte[] src, int offset, int count)
        {
            // The packet needs at least a type byte, a request ID and a data length, which is 9
            // bytes.
            if (count < 9)
                throw new InvalidOperationException("Not enough data.");

            // Skips the type byte and the request ID, which ReceivePacket has already read.
            offset += 1 + 4;
            count -= 1 + 4;

            //get and check SSH_FXP_DATA length
            var length = (int)ReadUInt32(src, offset);
            offset += 4;
            count -= 4;

            // A data block over 65536 bytes, or one whose length turns negative once cast to int,
            // is rejected. Its length must also fit inside the packet.
            if ((length > 65536) || (length < 0))
                throw new InvalidOperationException("Data too long.");
            if (length > count)
                throw new InvalidOperationException("Not enough data.");
            try
            {
                // handle text mode
                var dataStore = store.State;
                if (!dataStore.HasPendingCarriageReturn)
                {
                    var stream = dataStore.Output;
                    if (dataStore.AddCarriageReturn)
                    {
                        // Convert to CRLF
                        int startInx = offset;

                        // In CRLF mode, CR is inserted only before an LF whose preceding byte was
                        // not CR. For example, "a\nb" becomes "a\r\nb", while "a\r\nb" is left as
                        // it is.
                        for (int i = 0; i < length; i++)
                        {
                            int msgInx = i + offset;

                            if ((src[msgInx] == 0x0A) && (dataStore.LastCharacter != 0x0D))
                            {
                                stream.Write(src, startInx, msgInx - startInx);

                                stream.WriteByte(0x0D);
                                stream.WriteByte(0x0A);

                                startInx = msgInx + 1;
                            }

                            // LastCharacter carries over between chunks. A CR at the end of one
                            // chunk followed by an LF at the start of the next is therefore not
                            // doubled.
                            dataStore.LastCharacter = src[msgInx];
                        }

                        // Writes the tail after the last LF. When no LF was converted, this is the
                        // whole block.
                        stream.Write(src, startInx, length + offset - startInx);
                    }
                    else
                    {
                        // be raw
                        stream.Write(src, offset, length);
                    }

                    // mark completion (but don't close)
                    if (store.Count != length)
                        dataStore.HasPendingCarriageReturn = true;
                }
            }
            catch (Exception xx)
            {
                // A failure writing to the output is stored on the state instead of thrown. The
                // receive loop keeps running and the packet is still consumed.
                store.Error = xx;
            }

            // The returned message carries only the request ID and length, and Data stays null.
            // Callers of the streamed path use Length.
            return new DataMessage(store.Rexem, length);
        }

    }

    /// <summary>
    /// SSH_FXP_INIT
    /// </summary>
    internal class InitMessage : SftpPacket
    {
        private readonly uint version;

        /// <summary>
        /// The init packet holds type 1 and then the version, with no request ID.
        /// </summary>
        public override void __n1dffcabc251183fd48c0c79e(PacketWriter e)
        {
            __n1dffcabc251183fd48c0c79e(e, (byte)1);
            __n1dffcabc251183fd48c0c79e(e, version);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="version">Requested version.</param>
        public InitMessage(int version)
        {
            this.version = (uint)version;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "SSH_FXP_INIT ({0})", version);
        }
    }

    /// <summary>
    /// SSH_FXP_VERSION
    /// </summary>
    internal class VersionMessage : SftpPacket
    {
        private readonly int protocolVersion;
        private TransferStep brand;

        public TransferStep Brand
        {
            get { return brand; }
            set { brand = value; }
        }

        // server major version
        public int ProtocolVersion { get { return protocolVersion; } }

        /// <summary>
        /// Array of extension names supported by the server.
        /// </summary>
        public string[] GetExtensionNames()
        {
            string[] arr = new string[extensions.Keys.Count];
            extensions.Keys.CopyTo(arr, 0);
            return arr;
        }
        public string GetExtension(string name)
        {
            return extensions[name] as string;
        }

        // collection of supported extensions
        private readonly Hashtable extensions = new Hashtable();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <param name="encoding"></param>
        public VersionMessage(byte[] buffer, int offset, int count, Encoding encoding)
        {
            var reader = new PacketReader(buffer, offset, count, encoding);
            var msgType = reader.YHfJaZ();
            if (msgType != 2)
                throw new InvalidOperationException("Invalid message.");

            // version
            protocolVersion = (int)reader.b481W();

            // optional zero, one or multiple extensions
            while (reader.ajx > 0)
            {
                var name = reader.nq5WYZ();
                var value = reader.nq5WYZ();

                extensions.Add(name, value);
            }
        }

        /// <summary>
        /// Represent the message as a string. Used for logging
        /// </summary>
        /// <returns>The message as a string</returns>
        public override string ToString()
        {
            return string.Format(
                CultureInfo.InvariantCulture,
                "SSH_FXP_VERSION ({0}, {1} extension{2})",
                protocolVersion,
                extensions.Count, (extensions.Count != 1) ? "s" : "");
        }
    }

    /// <summary>
    /// SSH_FXP_STATUS
    /// </summary>
    internal class StatusMessage : SftpPacket
    {
        private uint requestId;
        private uint statusCode;
        private string errorMessage;

        // request identifier
        public uint RequestId { get { return requestId; } }

        // error status
        public uint StatusCode { get { return statusCode; } }

        // message describing the error
        public string ErrorMessage { get { return errorMessage; } }

        /// <summary>
        /// Constructor.
        /// </summary>
        public StatusMessage(byte[] buffer, int offset, int count, Encoding encoding)
        {
            var reader = new PacketReader(buffer, offset, count, encoding);
            var msgType = reader.YHfJaZ();
            if (msgType != 101)
                throw new InvalidOperationException("Invalid message.");

            requestId = reader.b481W();
            statusCode = reader.b481W();
            // The error text is optional. When it is absent, the message is an empty string.
            errorMessage = (reader.ajx > 0) ? reader.nq5WYZ() : "";
        }

        /// <summary>
        /// Represent the message as a string. Used for logging
        /// </summary>
        /// <returns>The message as a string</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "SSH_FXP_STATUS ({0}, {1}, '{2}')",
                requestId, statusCode, errorMessage);
        }
    }

    /// <summary>
    /// SSH_FXP_HANDLE
    /// </summary>
    internal class HandleMessage : SftpPacket
    {
        private uint requestId;
        private byte[] handle;

        // request identifier
        public uint RequestId { get { return requestId; } }

        // file handle
        public byte[] Handle { get { return handle; } }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HandleMessage(byte[] buffer, int offset, int count, Encoding encoding)
        {
            var reader = new PacketReader(buffer, offset, count, encoding);
            var msgType = reader.YHfJaZ();
            if (msgType != 102)
                throw new InvalidOperationException("Invalid message.");

            requestId = reader.b481W();
            handle = reader.lx();
        }

        /// <summary>
        /// Represent the handle as a string. Used for logging
        /// </summary>
        /// <returns>The handle as a string</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "SSH_FXP_HANDLE ({0}, 0x{1})",
                requestId, zfk9bZ(handle));
        }
    }

    /// <summary>
    /// SSH_FXP_DATA
    /// </summary>
    internal class DataMessage : SftpPacket
    {
        private uint requestId;
        private byte[] data;
        private int length;

        // request identifier
        public uint RequestId { get { return requestId; } }

        // requested bytes
        public byte[] Data { get { return data; } }

        // requested bytes count
        public int Length { get { return length; } }

        /// <summary>
        /// This is used by the streamed read path, which has no data array.
        /// </summary>
        public DataMessage(uint requestId, int length)
        {
            this.requestId = requestId;
            this.length = length;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataMessage(byte[] buffer, int offset, int count, Encoding encoding)
        {
            var reader = new PacketReader(buffer, offset, count, encoding);
            var msgType = reader.YHfJaZ();
            if (msgType != 103)
                throw new InvalidOperationException("Invalid message.");

            requestId = reader.b481W();
            data = reader.lx();
            length = data.Length;
        }

        /// <summary>
        /// Represent the message as a string. Used for logging
        /// </summary>
        /// <returns>The message as a string</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "SSH_FXP_DATA ({0}, {1} byte{2})",
                requestId,
                length, (length != 1) ? "s" : "");
        }
    }

    /// <summary>
    /// SSH_FXP_OPENDIR
    /// </summary>
    internal class OpenDirMessage : SftpPacket
    {
        private uint requestId;
        private string path;

        public override void __n1dffcabc251183fd48c0c79e(PacketWriter e)
        {
            __n1dffcabc251183fd48c0c79e(e, (byte)11);
            __n1dffcabc251183fd48c0c79e(e, requestId);
            __n1dffcabc251183fd48c0c79e(e, path);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="requestId">Request ID.</param>
        /// <param name="path">Directory path.</param>
        public OpenDirMessage(uint requestId, string path)
        {
            this.requestId = requestId;
            this.path = path;
        }

        /// <summary>
        /// Represent the message as a string. Used for logging
        /// </summary>
        /// <returns>The message as a string</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "SSH_FXP_OPENDIR ({0}, '{1}')",
                requestId, path);
        }
    }

    /// <summary>
    /// SSH_FXP_REMOVE
    /// </summary>
    internal class RemoveMessage : SftpPacket
    {
        private uint requestId;
        private string path;

        public override void __n1dffcabc251183fd48c0c79e(PacketWriter e)
        {
            __n1dffcabc251183fd48c0c79e(e, (byte)13);
            __n1dffcabc251183fd48c0c79e(e, requestId);
            __n1dffcabc251183fd48c0c79e(e, path);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="requestId">Request ID.</param>
        /// <param name="path">File path.</param>
        public RemoveMessage(uint requestId, string path)
        {
            this.requestId = requestId;
            this.path = path;
        }

        /// <summary>
        /// Represent the message as a string. Used for logging
        /// </summary>
        /// <returns>The message as a string</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "SSH_FXP_REMOVE ({0}, '{1}')",
                requestId, path);
        }
    }

    /// <summary>
    /// SSH_FXP_RENAME
    /// </summary>
    internal class RenameMessage : SftpPacket
    {
        private uint requestId;
        private string newPath;
        private string oldPath;

        public override void __n1dffcabc251183fd48c0c79e(PacketWriter e)
        {
            __n1dffcabc251183fd48c0c79e(e, (byte)18);
            __n1dffcabc251183fd48c0c79e(e, requestId);
            __n1dffcabc251183fd48c0c79e(e, oldPath);
            __n1dffcabc251183fd48c0c79e(e, newPath);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="requestId">Request ID.</param>
        /// <param name="oldPath">Old path.</param>
        /// <param name="newPath">New path.</param>
        public RenameMessage(uint requestId, string oldPath, string newPath)
        {
            this.requestId = requestId;
            this.oldPath = oldPath;
            this.newPath = newPath;
        }

        /// <summary>
        /// Represent the message as a string. Used for logging
        /// </summary>
        /// <returns>The message as a string</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "SSH_FXP_RENAME ({0}, '{1}', '{2}')",
                requestId, oldPath, newPath);
        }
    }

    /// <summary>
    /// SSH_FXP_EXTENDED
    /// </summary>
    internal class PosixRenameMessage : SftpPacket
    {
        public const string PosixRenameExtensionName = "posix-rename@openssh.com";
        private uint requestId;
        private string newPath;
        private string oldPath;

        public override void __n1dffcabc251183fd48c0c79e(PacketWriter e)
        {
            // The request is type 200 with the extension name, followed by the old and new paths.
            __n1dffcabc251183fd48c0c79e(e, (byte)200);
            __n1dffcabc251183fd48c0c79e(e, requestId);
            __n1dffcabc251183fd48c0c79e(e, PosixRenameExtensionName);
            __n1dffcabc251183fd48c0c79e(e, oldPath);
            __n1dffcabc251183fd48c0c79e(e, newPath);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="requestId">Request ID.</param>
        /// <param name="oldPath">Old path.</param>
        /// <param name="newPath">New path.</param>
        public PosixRenameMessage(uint requestId, string oldPath, string newPath)
        {
            this.requestId = requestId;
            this.oldPath = oldPath;
            this.newPath = newPath;
        }

        /// <summary>
        /// Represent the message as a string. Used for logging
        /// </summary>
        /// <returns>The message as a string</returns>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}')",
                requestId, PosixRenameExtensionName, oldPath, newPath);
        }
    }
}
