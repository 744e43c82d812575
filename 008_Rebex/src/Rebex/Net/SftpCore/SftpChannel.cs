/*
 * Runs an SFTP session over either an SSH channel or a plain socket. One of the Initialize
 * overloads must be called first to exchange INIT and VERSION and to set the server version,
 * encoding and extension flags. After that, each operation takes a fresh request id, sends its
 * packet through SendPacket and waits in ReceiveReply. Outstanding requests live in
 * pendingRequests, so several threads or pipelined reads and writes can share one connection.
 * Whichever thread holds receiveLock reads the next packet and files it under its request id for
 * the thread that owns it. Received bytes gather in buffer, where ReadPacket frames and parses
 * them before shifting them out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Rebex.Net.SftpCore
{
	internal class SftpChannel
	{
		/// <summary>
		/// Starting size of the receive buffer; Fill doubles it whenever a packet needs more room.
		/// </summary>
		private const int InitialBufferSize = 32768;
		/// <summary>
		/// Largest packet accepted, including its 4-byte length prefix; ReadPacket rejects or skips
		/// anything longer.
		/// </summary>
		private const int MaxPacketLength = 2097152;

		private readonly Sftp client;
		private Encoding encoding;
		private SftpClientType clientType;
		/// <summary>
		/// Passed to each Symlink request; it comes from settings, from the reversed client types,
		/// or from the server advertising posix-rename.
		/// </summary>
		private bool revertSymlinkArguments;
		private int requestedVersion;
		/// <summary>
		/// When true, the TextEncoding setter is ignored and Name replies are told that the
		/// encoding is fixed.
		/// </summary>
		private bool encodingFixed;
		private SshChannel channel;
		private ISocket socket;
		/// <summary>
		/// Number of bytes at the start of buffer that were received but not yet consumed by
		/// ReadPacket.
		/// </summary>
		private int bufferedBytes;
		private readonly PacketStream outputStream;
		/// <summary>
		/// Raw counter behind NextRequestId; it is incremented atomically so concurrent callers get
		/// distinct ids.
		/// </summary>
		private int lastRequestId;
		/// <summary>
		/// Environment.TickCount of the last successful receive in Fill, or of construction if
		/// nothing has been received.
		/// </summary>
		private int lastActivity;
		/// <summary>
		/// Null until Negotiate stores the server's reply. ReadPacket uses this to decide whether
		/// bad framing is skipped or fatal, and most operations read its Value.
		/// </summary>
		private Version serverVersion;
		/// <summary>
		/// Extension flags set by Negotiate; Rename, GetFileSystemInfo, CreateHardLink and Flush
		/// use them to choose a request or to refuse.
		/// </summary>
		private bool posixRenameSupported;
		private bool statVfsSupported;
		private bool hardLinkSupported;
		private bool fsyncSupported;

		public int Timeout
		{
			set { timeout = value; }
		}

		public int ServerVersion
		{
			// Valid only after Initialize, because serverVersion is null until Negotiate sets it.
			get { return serverVersion.Value; }
		}

		public Encoding TextEncoding
		{
			set
			{
				// An encoding locked by FixedUtf8 cannot be replaced here. Otherwise the output
				// stream is updated too, so outgoing strings use the same encoding as incoming
				// parsing.
				if (encodingFixed)
					return;
				encoding = value;
				outputStream.Encoding = value;
			}
		}

		public int LastActivity
		{
			get { return lastActivity; }
		}

		private uint NextRequestId()
		{
			// The result is masked to 31 bits. A masked value of 0 becomes 0x80000000, because
			// ReadPacket returns 0 to mark a VERSION packet. For example, when the counter wraps
			// from int.MaxValue to int.MinValue, the mask gives 0 and the id becomes 0x80000000.
			uint id = (uint) (Interlocked.Increment(ref lastRequestId) & int.MaxValue);
			if (id == 0)
				id = 0x80000000;
			return id;
		}

		/// <summary>
		/// Milliseconds that ReceiveReply keeps reading other requests' replies before it gives up.
		/// </summary>
		private int timeout = 60000;
		private byte[] buffer = new byte[InitialBufferSize];
		/// <summary>
		/// sendLock serializes use of the shared outputStream. receiveLock lets only one thread
		/// read from the connection at a time. pendingRequests maps each outstanding id to its
		/// request and, once another thread has read it, to its reply.
		/// </summary>
		private readonly object sendLock = new object();
		private readonly object receiveLock = new object();
		private readonly Dictionary<uint, PendingRequest> pendingRequests = new Dictionary<uint, PendingRequest>();

		public SftpChannel(Sftp client, Encoding encoding, SftpClientType clientType)
		{
			revertSymlinkArguments = client.Settings.RevertSymlinkArguments;
			// For the UTF-8 client types, the encoding parameter is replaced with UTF-8 before it
			// is stored, and FixedUtf8 also locks it against TextEncoding. Negotiate may still
			// replace it later.
			switch (clientType)
			{
				case SftpClientType.FixedUtf8:
					encodingFixed = true;
					encoding = Encoding.UTF8;
					break;
				case SftpClientType.Utf8:
					encoding = Encoding.UTF8;
					break;
				case SftpClientType.SymlinkReversed:
				case SftpClientType.SymlinkReversedAlt:
					revertSymlinkArguments = true;
					break;
			}
			this.client = client;
			this.encoding = encoding;
			outputStream = new PacketStream(encoding);
			// Version offered in INIT: 3 when SFTP v4 is disabled in settings, otherwise 4.
			requestedVersion = client.Settings.DisableSftp4 ? 3 : 4;
			this.clientType = clientType;
			lastActivity = Environment.TickCount;
		}

		public SftpServerType Initialize(SshChannel channel, SftpServerType serverType, OperationContext context)
		{
			this.channel = channel;
			return Negotiate(serverType, context);
		}

		public SftpServerType Initialize(ISocket socket, OperationContext context)
		{
			this.socket = socket;
			return Negotiate(SftpServerType.Unknown, context);
		}

		/// <summary>
		/// Exchanges versions and derives the encoding, server type and extension flags from the
		/// reply. It must run before any other request, since most operations read serverVersion.
		/// </summary>
		private SftpServerType Negotiate(SftpServerType defaultServerType, OperationContext context)
		{
			var init = new Init(requestedVersion);
			SendPacket(init, context);
			AbstractPacket reply;
			// The reply is read directly rather than through ReceiveReply, because no id is
			// registered. ReadPacket returns a VERSION packet without a lookup, and any other
			// packet type fails there as an unknown request.
			ReadPacket(out reply);
			client.LogReceived(init.GetType(), reply, context);
			CheckReply(reply, typeof(Version));
			serverVersion = (Version) reply;
			serverVersion.ClientType = clientType;

			Encoding ascii = EncodingTools.ASCII;
			// Versions above 3 use UTF-8. For version 3 the charset extension may choose another
			// encoding; a name that GetEncoding rejects leaves the current encoding unchanged.
			if (serverVersion.Value > 3)
			{
				encoding = Encoding.UTF8;
			}
			else
			{
				string charset = serverVersion.GetExtensionString("charset@sftp.ws", ascii);
				if (charset != null)
				{
					try
					{
						encoding = EncodingTools.GetEncoding(charset);
					}
					catch
					{
					}
				}
			}
			outputStream.Encoding = encoding;

			SftpServerType serverType;
			string platform = "";
			// The newline extension, or its alternate name, sets the server type. CRLF gives
			// Windows, LF gives Unix, any other value gives Unknown, and absence keeps the
			// caller's default.
			string newline = serverVersion.GetExtensionString("newline", ascii) ?? serverVersion.GetExtensionString("newline@sftp.ws", ascii);
			if (newline == null)
			{
				serverType = defaultServerType;
			}
			else if (newline == "\r\n")
			{
				serverType = SftpServerType.Windows;
			}
			else if (newline == "\n")
			{
				serverType = SftpServerType.Unix;
			}
			else
			{
				serverType = SftpServerType.Unknown;
				platform = " on an unknown platform";
			}

			// A posix-rename value of 1 overrides the newline result with Unix. It also enables
			// POSIX rename for overwriting renames and turns on reversed symlink arguments.
			if (serverVersion.GetExtensionString("posix-rename@openssh.com", ascii) == "1")
			{
				serverType = SftpServerType.Unix;
				posixRenameSupported = true;
				revertSymlinkArguments = true;
			}
			// Each flag needs its exact version string; statvfs counts only when advertised as 2,
			// the others only as 1.
			statVfsSupported = serverVersion.GetExtensionString("statvfs@openssh.com", ascii) == "2";
			hardLinkSupported = serverVersion.GetExtensionString("hardlink@openssh.com", ascii) == "1";
			fsyncSupported = serverVersion.GetExtensionString("fsync@openssh.com", ascii) == "1";

			switch (serverType)
			{
				case SftpServerType.Windows:
					platform = " on a Windows-like platform";
					break;
				case SftpServerType.Unix:
					platform = " on a Unix-like platform";
					break;
			}

			client.Log(LogLevel.Info, "Info", "Using SFTP v{0}{1}.", new object[] { serverVersion.Value, platform });
			return serverType;
		}

		public SftpHandle OpenFile(string path, SftpOpenMode mode, bool mustExist, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new Open(id, path, mode, serverVersion);
			AbstractPacket reply = Execute(request, id, context);
			var status = reply as Status;
			// A status with code 2 gives a null handle when the file need not exist. Any other
			// status goes to CheckReply and is thrown.
			if (status != null && status.Code == 2 && !mustExist)
				return null;
			CheckReply(reply, typeof(Handle));
			var handle = (Handle) reply;
			return new SftpHandle(handle.Handle_);
		}

		public SftpHandle OpenDirectory(string path, bool throwOnError, out Status status, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new OpenDir(id, path);
			AbstractPacket reply = Execute(request, id, context);
			status = reply as Status;
			// With throwOnError false, any status reply returns null, and the status is handed
			// back through the out parameter for the caller to inspect.
			if (status != null && !throwOnError)
				return null;
			CheckReply(reply, typeof(Handle));
			var handle = (Handle) reply;
			return new SftpHandle(handle.Handle_);
		}

		public void CloseHandle(SftpHandle handle, bool lenient, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new Close(id, handle.Data);
			try
			{
				AbstractPacket reply = Execute(request, id, context);
				CheckReply(reply, null);
			}
			catch
			{
				// The catch covers both error statuses and transport failures. So when lenient is
				// set and IgnoreCloseErrors is enabled, the close never throws.
				if (lenient && client.Settings.IgnoreCloseErrors)
					return;
				throw;
			}
		}

		public byte[] ReadFile(SftpHandle handle, long offset, int length, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new Read(id, handle.Data, offset, length);
			AbstractPacket reply = Execute(request, id, context);
			var status = reply as Status;
			// A status with code 1 returns null instead of throwing; other statuses throw from
			// CheckReply.
			if (status != null && status.Code == 1)
				return null;
			CheckReply(reply, typeof(Data));
			var data = (Data) reply;
			return data.Buffer;
		}

		public void BeginReadFile(SftpHandle handle, long offset, int length, AsyncReadState state, OperationContext context)
		{
			uint id = NextRequestId();
			// The id is stored in state before sending, so ProcessData can build the Data result
			// for this request whichever thread reads the reply.
			state.RequestId = id;
			var request = new Read(id, handle.Data, offset, length);
			// Nothing is awaited here. EndReadFile with the same id must follow, otherwise the
			// entry stays in pendingRequests.
			SendRequest(request, id, state, context);
		}

		public int? EndReadFile(uint requestId, OperationContext context)
		{
			// For reads started with a state, ReadPacket has already streamed the payload into the
			// state's target. The Data reply carries only the byte count returned here, and null
			// stands for a status with code 1.
			AbstractPacket reply = ReceiveReply(requestId, false);
			client.LogReceived(typeof(Read), reply, context);
			var status = reply as Status;
			if (status != null && status.Code == 1)
				return null;
			CheckReply(reply, typeof(Data));
			var data = (Data) reply;
			return data.Length;
		}

		public void WriteFile(SftpHandle handle, long offset, byte[] buf, int index, int count, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new Write(id, handle.Data, offset, buf, index, count);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, null);
		}

		public uint BeginWriteFile(SftpHandle handle, long offset, byte[] buf, int index, int count, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new Write(id, handle.Data, offset, buf, index, count);
			// Sends without waiting, so several writes can be in flight at once. The returned id
			// must be passed to EndWriteFile, which collects and checks the reply.
			SendRequest(request, id, null, context);
			return id;
		}

		public void EndWriteFile(uint requestId, OperationContext context)
		{
			AbstractPacket reply = ReceiveReply(requestId, false);
			client.LogReceived(typeof(Write), reply, context);
			CheckReply(reply, null);
		}

		public SftpItem GetHandleAttributes(SftpHandle handle, AttributeFlags flags, bool throwOnError, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new FStat(id, handle.Data, flags, serverVersion.Value);
			AbstractPacket reply = Execute(request, id, context);
			var status = reply as Status;
			if (status != null && !throwOnError)
				return null;
			CheckReply(reply, typeof(Attrs));
			var attrs = (Attrs) reply;
			// A handle has no name, so the item is built with null names.
			return new SftpItem((string) null, (string) null, attrs.Attributes);
		}

		public SftpItem GetAttributes(string path, bool resolveLinks, bool failIfNotFound, bool failIfDenied, bool failOnFailure, AttributeFlags flags, out Status status, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new Stat(id, path, resolveLinks, flags, serverVersion.Value);
			AbstractPacket reply = Execute(request, id, context);
			status = reply as Status;
			// Codes 2 and 10 are governed by failIfNotFound, 3 by failIfDenied and 4 by
			// failOnFailure. A tolerated code returns null with status set, and any other status
			// throws from CheckReply.
			if (status != null)
			{
				if (status.Code == 2 && !failIfNotFound)
					return null;
				if (status.Code == 10 && !failIfNotFound)
					return null;
				if (status.Code == 3 && !failIfDenied)
					return null;
				if (status.Code == 4 && !failOnFailure)
					return null;
			}
			CheckReply(reply, typeof(Attrs));
			var attrs = (Attrs) reply;
			return new SftpItem(path, path, attrs.Attributes);
		}

		public void SetAttributes(string path, SftpAttributes attributes, OperationContext context)
		{
			// Attributes are checked against the negotiated version before anything is sent, so an
			// out-of-range date fails locally without a round trip.
			if (!attributes.IsValidFor(serverVersion.Value))
				throw new SftpException("Date is outside the range suitable for SFTP v3.", SftpExceptionStatus.OperationFailure);
			uint id = NextRequestId();
			var request = new SetStat(id, path, attributes, serverVersion);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, null);
		}

		public void SetHandleAttributes(SftpHandle handle, SftpAttributes attributes, OperationContext context)
		{
			if (!attributes.IsValidFor(serverVersion.Value))
				throw new SftpException("Date is outside the range suitable for SFTP v3.", SftpExceptionStatus.OperationFailure);
			uint id = NextRequestId();
			var request = new FSetStat(id, handle.Data, attributes, serverVersion);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, null);
		}

		public SftpItem[] ReadDirectory(SftpHandle handle, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new ReadDir(id, handle.Data);
			AbstractPacket reply = Execute(request, id, context);
			var status = reply as Status;
			// Code 1 ends the listing with null; otherwise each call returns the next batch of
			// items from a Name reply.
			if (status != null && status.Code == 1)
				return null;
			CheckReply(reply, typeof(Name));
			var name = (Name) reply;
			return name.Items;
		}

		public void DeleteFile(string path, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new Remove(id, path);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, null);
		}

		public void CreateDirectory(string path, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new MkDir(id, path, serverVersion);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, null);
		}

		public void RemoveDirectory(string path, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new RmDir(id, path);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, null);
		}

		public void Rename(string oldPath, string newPath, bool overwrite, OperationContext context)
		{
			uint id = NextRequestId();
			AbstractPacket request;
			// The POSIX rename is sent only when overwriting is requested and the server
			// advertised the extension; otherwise a standard rename is sent.
			if (overwrite && posixRenameSupported)
				request = new PosixRename(id, oldPath, newPath);
			else
				request = new Rename(id, oldPath, newPath);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, null);
		}

		public byte[] CalculateChecksum(ChecksumAlgorithms algorithms, string path, long offset, long length, int blockSize, out string algorithm, out SftpException error, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new CheckFile(id, algorithms, path, offset, length, blockSize);
			AbstractPacket reply = Execute(request, id, context);
			var status = reply as Status;
			// Error statuses are returned through error instead of being thrown. On success, error
			// is null and algorithm holds the name reported in the reply.
			if (status != null)
			{
				algorithm = null;
				error = new SftpException(status, ServerVersion);
				return null;
			}
			CheckReply(reply, request.ReplyType);
			var checksum = (CheckFileReply) reply;
			algorithm = checksum.Algorithm;
			error = null;
			return checksum.Hash;
		}

		public SftpFileSystemInfo GetFileSystemInfo(string path, OperationContext context)
		{
			uint id = NextRequestId();
			ExtendedRequest request;
			// Both requests yield a FileSystemInfoReply, so the result is converted the same way
			// whichever one was sent.
			if (statVfsSupported)
				request = new StatVfs(id, path);
			else
				request = new SpaceAvailable(id, path);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, request.ReplyType);
			var info = (FileSystemInfoReply) reply;
			return info.ToFileSystemInfo();
		}

		public void CreateHardLink(string sourcePath, string linkPath, OperationContext context)
		{
			// Without the advertised extension, the method throws before sending anything.
			if (hardLinkSupported)
			{
				uint id = NextRequestId();
				ExtendedRequest request = new HardLink(id, sourcePath, linkPath);
				AbstractPacket reply = Execute(request, id, context);
				CheckReply(reply, request.ReplyType);
				return;
			}
			throw new SftpException(String.Format("The '{0}' extension is not supported.", "hardlink@openssh.com"), SftpExceptionStatus.OperationFailure);
		}

		public void Flush(SftpHandle handle, OperationContext context)
		{
			// Fails locally with an SftpException when fsync was not advertised during
			// negotiation.
			if (fsyncSupported)
			{
				uint id = NextRequestId();
				ExtendedRequest request = new FSync(id, handle.Data);
				AbstractPacket reply = Execute(request, id, context);
				CheckReply(reply, request.ReplyType);
				return;
			}
			throw new SftpException(String.Format("The '{0}' extension is not supported.", "fsync@openssh.com"), SftpExceptionStatus.OperationFailure);
		}

		public string GetFullPath(string path, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new RealPath(id, path);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, typeof(Name));
			var name = (Name) reply;
			SftpItem[] items = name.Items;
			// RealPath must return exactly one name; an empty reply or one with several items is a
			// protocol violation.
			if (items.Length != 1)
				throw new SftpException("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);
			return items[0].Name;
		}

		public string ReadSymlink(string path, bool failOnFailure, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new ReadLink(id, path);
			AbstractPacket reply = Execute(request, id, context);
			var status = reply as Status;
			if (status != null)
			{
				// Code 2 always returns null, and code 4 returns null only when failOnFailure is
				// false; every other status throws.
				if (status.Code == 2 || !failOnFailure && status.Code == 4)
					return null;
			}
			CheckReply(reply, typeof(Name));
			var name = (Name) reply;
			SftpItem[] items = name.Items;
			if (items.Length != 1)
				throw new SftpException("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);
			return items[0].Name;
		}

		public void CreateSymlink(string targetPath, string linkPath, OperationContext context)
		{
			uint id = NextRequestId();
			var request = new Symlink(id, targetPath, linkPath, revertSymlinkArguments);
			AbstractPacket reply = Execute(request, id, context);
			CheckReply(reply, null);
		}

		private void CheckReply(AbstractPacket reply, Type expectedType)
		{
			// Passes a reply of the expected type. Otherwise only a Status is acceptable: code 0
			// passes only when expectedType is null, a non-zero code becomes an SftpException
			// built from the status, and any other packet type is a protocol violation.
			if (reply.GetType() == expectedType)
				return;

			var status = reply as Status;
			if (status == null)
				throw new SftpException(String.Format("Unexpected reply {0} was received.", reply.GetType().Name), SftpExceptionStatus.ServerProtocolViolation);

			if (status.Code == 0)
			{
				if (expectedType == null)
					return;
				throw new SftpException(String.Format("Unexpected reply {0} was received.", reply.GetType().Name), SftpExceptionStatus.ServerProtocolViolation);
			}

			throw new SftpException(status, ServerVersion);
		}

		private void SendPacket(AbstractPacket packet, OperationContext context)
		{
			lock (sendLock)
			{
				// Four zero bytes reserve room for the length prefix, which is filled in once the
				// size of the body is known.
				outputStream.SetLength(0);
				outputStream.WriteByte(0);
				outputStream.WriteByte(0);
				outputStream.WriteByte(0);
				outputStream.WriteByte(0);
				packet.EncodeTo(outputStream);

				byte[] data = outputStream.GetBuffer();
				// The prefix counts only the body. An INIT packet is one type byte plus a 4-byte
				// version, so length is 5 and the header bytes are 00 00 00 05.
				int length = (int) (outputStream.Length - 4);
				data[0] = (byte) ((length >> 24) & 0xFF);
				data[1] = (byte) ((length >> 16) & 0xFF);
				data[2] = (byte) ((length >> 8) & 0xFF);
				data[3] = (byte) (length & 0xFF);

				if (channel != null)
					channel.Send(data, 0, length + 4);
				else
					socket.Send(data, 0, length + 4, SocketFlags.None);

				outputStream.SetLength(0);
			}
			// Logged outside sendLock, and only after the send has succeeded.
			client.LogSent(packet, context);
		}

		private void SendRequest(AbstractPacket request, uint requestId, AsyncReadState state, OperationContext context)
		{
			// The entry is added before the packet goes out, so a reply read by another thread in
			// ReceiveReply finds its owner. A failed send removes the entry again, and a duplicate
			// id makes Add throw before anything is sent.
			lock (pendingRequests)
			{
				pendingRequests.Add(requestId, new PendingRequest(request, state));
			}

			try
			{
				SendPacket(request, context);
			}
			catch
			{
				lock (pendingRequests)
				{
					pendingRequests.Remove(requestId);
				}
				throw;
			}
		}

		private AbstractPacket Execute(AbstractPacket request, uint requestId, OperationContext context)
		{
			SendRequest(request, requestId, null, context);
			AbstractPacket reply = ReceiveReply(requestId, false);
			client.LogReceived(request.GetType(), reply, context);
			return reply;
		}

		private AbstractPacket ReceiveReply(uint requestId, bool poll)
		{
			// Loops until the reply for requestId is found: first in an entry another reader has
			// filled, otherwise by reading packets itself and filing replies for other ids into
			// their entries. The id must still be pending, or the indexer throws.
			int start = Environment.TickCount;
			do
			{
				lock (receiveLock)
				{
					lock (pendingRequests)
					{
						PendingRequest pending = pendingRequests[requestId];
						AbstractPacket response = pending.Response;
						if (response != null)
						{
							pendingRequests.Remove(requestId);
							return response;
						}
					}

					// In poll mode, when nothing is buffered and the socket has no data, return
					// null instead of blocking.
					if (poll && bufferedBytes == 0)
					{
						bool available;
						if (channel != null)
							available = channel.Socket.Poll(0, SocketSelectMode.SelectRead);
						else
							available = socket.Poll(0, SocketSelectMode.SelectRead);

						if (!available)
							return null;
					}

					AbstractPacket packet;
					uint id = ReadPacket(out packet);

					lock (pendingRequests)
					{
						if (id == requestId)
						{
							pendingRequests.Remove(requestId);
							return packet;
						}

						PendingRequest other;
						// A reply for an id that is not pending, or whose entry already holds a
						// reply, is a protocol violation.
						if (!pendingRequests.TryGetValue(id, out other) || other.Response != null)
							throw new SftpException("Reply for an unknown request was received.", SftpExceptionStatus.ServerProtocolViolation);

						other.Response = packet;
					}
				}

				if (poll)
					return null;
			}
			while (Environment.TickCount - start <= timeout);

			throw new SftpException("Timeout exceeded.", SftpExceptionStatus.ServerProtocolViolation);
		}

		private void Fill(int count)
		{
			// Grows by doubling until count fits, keeping the bytes already buffered; for example,
			// a 32768-byte buffer asked for 100000 becomes 131072.
			if (count > buffer.Length)
			{
				int size = buffer.Length;
				while (size < count)
					size *= 2;

				byte[] newBuffer = new byte[size];
				Array.Copy(buffer, 0, newBuffer, 0, bufferedBytes);
				buffer = newBuffer;
			}

			// Each receive may take more than count bytes, up to the free space, and any surplus
			// stays buffered for the next packet. A receive of zero bytes means the peer closed
			// the connection.
			while (bufferedBytes < count)
			{
				int received;
				if (channel != null)
					received = channel.Receive(buffer, bufferedBytes, buffer.Length - bufferedBytes);
				else
					received = socket.Receive(buffer, bufferedBytes, buffer.Length - bufferedBytes, SocketFlags.None);

				if (received == 0)
					throw new SftpException("The server has closed the connection.", SftpExceptionStatus.ConnectionClosed);

				lastActivity = Environment.TickCount;
				bufferedBytes += received;
			}
		}

		public static uint ReadUInt32(byte[] buf, int offset)
		{
			// Reads four bytes big-endian, as in the packet length prefix; bytes 00 00 01 02 give
			// 258.
			return ((uint) buf[offset] << 24) + ((uint) buf[offset + 1] << 16) + ((uint) buf[offset + 2] << 8) + buf[offset + 3];
		}

		private uint ReadPacket(out AbstractPacket packet)
		{
			int total;
			while (true)
			{
				// The 4-byte prefix gives the body length. A valid body holds at least a type byte
				// and a 4-byte field, so it is 5 to 2097148 bytes, and total adds the prefix.
				Fill(4);
				uint length = ReadUInt32(buffer, 0);
				if (length >= 5 && length <= MaxPacketLength - 4)
				{
					total = (int) length + 4;
					if (total <= MaxPacketLength)
					{
						Fill(total);
						break;
					}
				}

				// Before VERSION arrives, bad framing is tolerated by discarding everything
				// buffered and reading again; after negotiation it is fatal.
				if (serverVersion != null)
					throw new SftpException(String.Format("Message with invalid length {0} was received.", length), SftpExceptionStatus.ServerProtocolViolation);

				client.Log(LogLevel.Info, "Info", "Received invalid SFTP data, ignoring {0} bytes.", new object[] { bufferedBytes });
				bufferedBytes = 0;
			}

			try
			{
				byte packetType = buffer[4];
				// VERSION carries no request id; returning 0 cannot collide with a real id because
				// NextRequestId never issues 0.
				if (packetType == (byte) PacketType.SSH_FXP_VERSION)
				{
					packet = new Version(buffer, 4, total - 4, encoding);
					return 0;
				}

				uint requestId = ReadUInt32(buffer, 5);
				PendingRequest pending;
				AsyncReadState state;
				// The pending entry is checked before parsing. Its state is used only for DATA
				// replies, so their payload can stream straight to the target.
				lock (pendingRequests)
				{
					if (!pendingRequests.TryGetValue(requestId, out pending) || pending.Response != null)
						throw new SftpException("Reply for an unknown request was received.", SftpExceptionStatus.ServerProtocolViolation);

					if (packetType == (byte) PacketType.SSH_FXP_DATA)
						state = pending.State;
					else
						state = null;
				}

				switch ((PacketType) packetType)
				{
					case PacketType.SSH_FXP_STATUS:
						packet = new Status(buffer, 4, total - 4, encoding);
						break;
					case PacketType.SSH_FXP_HANDLE:
						packet = new Handle(buffer, 4, total - 4, encoding);
						break;
					case PacketType.SSH_FXP_DATA:
						if (state != null)
							packet = ProcessData(state, buffer, 4, total - 4);
						else
							packet = new Data(buffer, 4, total - 4, encoding);
						break;
					case PacketType.SSH_FXP_NAME:
						packet = new Name(buffer, 4, total - 4, encoding, serverVersion.Value, encodingFixed);
						break;
					case PacketType.SSH_FXP_ATTRS:
						packet = new Attrs(buffer, 4, total - 4, encoding, serverVersion.Value);
						break;
					case PacketType.SSH_FXP_EXTENDED_REPLY:
						// An extended reply is parsed by the request that asked for it, through
						// that request's ParseReply.
						var extended = pending.Request as ExtendedRequest;
						if (extended == null)
							throw new SftpException(String.Format("Unexpected reply {0} was received.", packetType), SftpExceptionStatus.ServerProtocolViolation);
						packet = extended.ParseReply(buffer, 4, total - 4, encoding);
						break;
					default:
						throw new SftpException(String.Format("Unsupported reply {0} was received.", packetType), SftpExceptionStatus.ServerProtocolViolation);
				}

				return requestId;
			}
			finally
			{
				// Runs even when parsing throws, so the packet's bytes are always dropped and the
				// next packet starts at buffer[0].
				bufferedBytes -= total;
				Array.Copy(buffer, total, buffer, 0, bufferedBytes);
			}
		}

		private AbstractPacket ProcessData(AsyncReadState state, byte[] buf, int offset, int length)
		{
			// buf[offset] is the type byte, followed by the 4-byte request id and the 4-byte data
			// count; this gives the 9-byte minimum and the skips of 5 and 4.
			if (length < 9)
				throw new InvalidOperationException("Not enough data.");

			offset += 5;
			length -= 5;
			int count = (int) ReadUInt32(buf, offset);
			offset += 4;
			length -= 4;

			// A count above 65536, or larger than the bytes left in the packet, is rejected.
			if (count > 65536 || count < 0)
				throw new InvalidOperationException("Data too long.");
			if (count > length)
				throw new InvalidOperationException("Not enough data.");

			state.OnDataReceived();
			try
			{
				TransferTarget target = state.Target;
				if (!target.Completed)
				{
					Stream output = target.Stream;
					// Each LF not preceded by CR becomes CRLF. LastByte carries over between
					// packets, so a CR ending one chunk and an LF starting the next stay as they
					// are. For a, LF, b it writes a, then CR LF, then b.
					if (target.ConvertNewlines)
					{
						int start = offset;
						for (int i = 0; i < count; i++)
						{
							int pos = i + offset;
							if (buf[pos] == 10 && target.LastByte != 13)
							{
								output.Write(buf, start, pos - start);
								output.WriteByte(13);
								output.WriteByte(10);
								start = pos + 1;
							}
							target.LastByte = buf[pos];
						}
						output.Write(buf, start, count + offset - start);
					}
					else
					{
						output.Write(buf, offset, count);
					}

					// A reply whose count differs from the requested length marks the target
					// completed, so later replies for this target are not written.
					if (state.Length != count)
						target.Completed = true;
				}
			}
			catch (Exception ex)
			{
				// Write failures are recorded on state instead of thrown, so the packet is still
				// consumed and the count still reaches EndReadFile.
				state.Error = ex;
			}

			// Only the id and count are returned, because the bytes were already written to the
			// target.
			return new Data(state.RequestId, count);
		}
	}
}
