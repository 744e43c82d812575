/*
 * Runs the SFTP request/reply protocol over either an SSH channel or a plain socket. Initialize
 * stores the transport and negotiates the protocol version, filename encoding, server type and
 * supported extensions; every operation after that must wait for it. Each operation takes a fresh
 * request id, registers it in pendingRequests, sends a length-prefixed packet and waits in
 * ReceiveReply. Whichever thread reads a packet parses it in ReadPacket and either returns it or
 * stores it on the pending entry of the request it answers. Reads started with BeginRead can write
 * their data straight into a target stream as the packet arrives.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace sjqkt
{
	internal class SftpChannel
	{
		private readonly Sftp client;
		/// <summary>
		/// Encoding for file names; Negotiate may replace it with UTF-8 or the server's charset,
		/// and it is passed to every parsed reply.
		/// </summary>
		private Encoding encoding;
		private SftpCompatibilityMode mode;
		private bool revertSymlinkArguments;
		private int requestedVersion;
		/// <summary>
		/// Set only by Utf8Fixed mode; while true, the FilenameEncoding setter does nothing.
		/// </summary>
		private bool encodingLocked;
		private SftpSshTransport channel;
		private ISocket socket;
		private const int InitialBufferSize = 32768;
		private const int MaxPacketLength = 2097152;
		/// <summary>
		/// Number of received bytes at the start of receiveBuffer not yet consumed by ReadPacket;
		/// it may hold part or all of the next packet.
		/// </summary>
		private int bufferedCount;
		private readonly SftpPacketWriter writer;
		/// <summary>
		/// Incremented atomically by NextRequestId, so several threads may allocate ids at once.
		/// </summary>
		private int lastRequestId;
		/// <summary>
		/// Environment.TickCount of the last successful receive, updated in FillBuffer.
		/// </summary>
		private int lastReceiveTime;
		/// <summary>
		/// Null until Negotiate has stored the server's version reply; ReadPacket uses this to tell
		/// the start-up phase from normal traffic.
		/// </summary>
		private SftpVersionPacket versionPacket;
		private bool supportsPosixRename;
		private bool supportsStatVfs;
		private bool supportsHardLink;
		private bool supportsFsync;

		/// <summary>
		/// Milliseconds ReceiveReply keeps looping for a reply before throwing.
		/// </summary>
		private int timeout = 60000;
		private byte[] receiveBuffer = new byte[InitialBufferSize];
		private readonly object sendLock = new object();
		private readonly object receiveLock = new object();
		/// <summary>
		/// Requests sent but not yet answered, keyed by request id; it also holds replies that
		/// arrived while another request was being waited for. Locked on itself.
		/// </summary>
		private readonly Dictionary<uint, PendingRequest> pendingRequests = new Dictionary<uint, PendingRequest>();

		public int Timeout
		{
			set { timeout = value; }
		}

		public int ProtocolVersion
		{
			// Valid only after Initialize; before that versionPacket is null and this throws.
			get { return versionPacket.Version; }
		}

		public Encoding FilenameEncoding
		{
			set
			{
				if (encodingLocked)
					return;
				encoding = value;
				writer.Encoding = value;
			}
		}

		public int LastReceiveTime
		{
			get { return lastReceiveTime; }
		}

		/// <summary>
		/// Masks to 31 bits, then maps 0 to 2147483648 because ReadPacket returns 0 for the version
		/// reply. Example: when lastRequestId is int.MaxValue the increment wraps to int.MinValue,
		/// the mask yields 0, and the id becomes 2147483648.
		/// </summary>
		private uint NextRequestId()
		{
			uint id = (uint)(Interlocked.Increment(ref lastRequestId) & int.MaxValue);
			if (id == 0)
				id = 2147483648u;
			return id;
		}

		/// <summary>
		/// The switch assigns the encoding parameter, not the field, so UTF-8 chosen here flows
		/// into the field and the writer below.
		/// </summary>
		public SftpChannel(Sftp client, Encoding encoding, SftpCompatibilityMode mode)
		{
			revertSymlinkArguments = client.Settings.RevertSymlinkArguments;
			switch (mode)
			{
				case SftpCompatibilityMode.Utf8Fixed:
					encodingLocked = true;
					encoding = Encoding.UTF8;
					break;
				case SftpCompatibilityMode.Utf8:
					encoding = Encoding.UTF8;
					break;
				case SftpCompatibilityMode.RevertSymlink:
				case SftpCompatibilityMode.RevertSymlinkLegacy:
					revertSymlinkArguments = true;
					break;
				case SftpCompatibilityMode.Default:
					break;
			}
			this.client = client;
			this.encoding = encoding;
			writer = new SftpPacketWriter(encoding);
			// Asks for SFTP v4 unless the settings disable it; the server's reply in Negotiate
			// decides the version actually used.
			requestedVersion = client.Settings.DisableSftp4 ? 3 : 4;
			this.mode = mode;
			lastReceiveTime = Environment.TickCount;
		}

		/// <summary>
		/// Either this overload or the socket overload must be called once before any other
		/// operation; the transport stored here is used by every send and receive.
		/// </summary>
		public SftpServerType Initialize(SftpSshTransport channel, SftpServerType defaultType, SftpOperationContext context)
		{
			this.channel = channel;
			return Negotiate(defaultType, context);
		}

		public SftpServerType Initialize(ISocket socket, SftpOperationContext context)
		{
			this.socket = socket;
			return Negotiate(SftpServerType.Unknown, context);
		}

		/// <summary>
		/// Sends the init packet and reads the version reply directly, without pendingRequests,
		/// since type 2 replies carry no request id.
		/// </summary>
		private SftpServerType Negotiate(SftpServerType defaultType, SftpOperationContext context)
		{
			SftpInitPacket init = new SftpInitPacket(requestedVersion);
			SendPacket(init, context);
			SftpPacket reply;
			ReadPacket(out reply);
			client.LogReply(init.GetType(), reply, context);
			EnsureReply(reply, typeof(SftpVersionPacket));
			versionPacket = (SftpVersionPacket)reply;
			versionPacket.Mode = mode;

			Encoding ascii = EncodingTools.ASCII;
			SftpServerType serverType;
			string platform;
			string newline;

			// Servers above v3 use UTF-8 names; for v3 the optional charset extension is tried,
			// and an unknown charset name keeps the current encoding.
			if (versionPacket.Version > 3)
			{
				encoding = Encoding.UTF8;
			}
			else
			{
				string charset = versionPacket.GetExtension("charset@sftp.ws", ascii);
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
			writer.Encoding = encoding;

			platform = "";
			// The newline extension decides the server type: CRLF means Windows, LF means Unix,
			// absence keeps defaultType, any other value gives Unknown.
			newline = versionPacket.GetExtension("newline", ascii) ?? versionPacket.GetExtension("newline@sftp.ws", ascii);
			switch (newline)
			{
				case "\r\n":
					serverType = SftpServerType.Windows;
					break;
				case "\n":
					serverType = SftpServerType.Unix;
					break;
				case null:
					serverType = defaultType;
					break;
				default:
					serverType = SftpServerType.Unknown;
					platform = " on an unknown platform";
					break;
			}

			// Advertising posix-rename also forces Unix and reversed symlink arguments, overriding
			// the newline result and the compatibility mode.
			if (versionPacket.GetExtension("posix-rename@openssh.com", ascii) == "1")
			{
				serverType = SftpServerType.Unix;
				supportsPosixRename = true;
				revertSymlinkArguments = true;
			}

			// Each extension is enabled only for the exact version string compared here; any other
			// value leaves it off, and the related method falls back or throws.
			supportsStatVfs = versionPacket.GetExtension("statvfs@openssh.com", ascii) == "2";
			supportsHardLink = versionPacket.GetExtension("hardlink@openssh.com", ascii) == "1";
			supportsFsync = versionPacket.GetExtension("fsync@openssh.com", ascii) == "1";

			switch (serverType)
			{
				case SftpServerType.Windows:
					platform = " on a Windows-like platform";
					break;
				case SftpServerType.Unix:
					platform = " on a Unix-like platform";
					break;
			}

			client.WriteLog(LogLevel.Info, "Info", "Using SFTP v{0}{1}.", new object[] { versionPacket.Version, platform });
			return serverType;
		}

		/// <summary>
		/// Status 2 (no such file in SFTP) returns null when throwIfNotFound is false; any other
		/// status throws in EnsureReply.
		/// </summary>
		public RemoteHandle OpenFile(string path, SftpOpenMode openMode, bool throwIfNotFound, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpOpenPacket request = new SftpOpenPacket(id, path, openMode, versionPacket);
			SftpPacket reply = Execute(request, id, context);
			SftpStatusPacket status = reply as SftpStatusPacket;
			if (status != null && status.StatusCode == 2 && !throwIfNotFound)
				return null;
			EnsureReply(reply, typeof(SftpHandlePacket));
			return new RemoteHandle(((SftpHandlePacket)reply).Handle);
		}

		/// <summary>
		/// When throwOnError is false, any status reply returns null and is handed back through
		/// status so the caller can inspect the code.
		/// </summary>
		public RemoteHandle OpenDirectory(string path, bool throwOnError, out SftpStatusPacket status, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpOpenDirPacket request = new SftpOpenDirPacket(id, path);
			SftpPacket reply = Execute(request, id, context);
			status = reply as SftpStatusPacket;
			if (status != null && !throwOnError)
				return null;
			EnsureReply(reply, typeof(SftpHandlePacket));
			return new RemoteHandle(((SftpHandlePacket)reply).Handle);
		}

		/// <summary>
		/// An error from close is swallowed only when the caller allows it and the
		/// IgnoreCloseErrors setting is on; otherwise it is rethrown unchanged.
		/// </summary>
		public void Close(RemoteHandle handle, bool mayIgnoreErrors, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpClosePacket request = new SftpClosePacket(id, handle.Value);
			try
			{
				SftpPacket reply = Execute(request, id, context);
				EnsureReply(reply, null);
			}
			catch
			{
				if (mayIgnoreErrors && client.Settings.IgnoreCloseErrors)
					return;
				throw;
			}
		}

		/// <summary>
		/// Returns null at end of file (status 1); the returned data may be shorter than length.
		/// </summary>
		public byte[] Read(RemoteHandle handle, long offset, int length, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpReadPacket request = new SftpReadPacket(id, handle.Value, offset, length);
			SftpPacket reply = Execute(request, id, context);
			SftpStatusPacket status = reply as SftpStatusPacket;
			if (status != null && status.StatusCode == 1)
				return null;
			EnsureReply(reply, typeof(SftpDataPacket));
			return ((SftpDataPacket)reply).Data;
		}

		/// <summary>
		/// The id is stored on readRequest before sending so ReadPacket can find the request and
		/// write the data into its target stream on whichever thread receives it.
		/// </summary>
		public void BeginRead(RemoteHandle handle, long offset, int length, SftpReadRequest readRequest, SftpOperationContext context)
		{
			uint id = NextRequestId();
			readRequest.RequestId = id;
			SftpReadPacket request = new SftpReadPacket(id, handle.Value, offset, length);
			SendRequest(request, id, readRequest, context);
		}

		/// <summary>
		/// Must be called once for each BeginRead id, since only ReceiveReply removes its pending
		/// entry. Returns the byte count written to the target, or null at end of file.
		/// </summary>
		public int? EndRead(uint requestId, SftpOperationContext context)
		{
			SftpPacket reply = ReceiveReply(requestId, false);
			client.LogReply(typeof(SftpReadPacket), reply, context);
			SftpStatusPacket status = reply as SftpStatusPacket;
			if (status != null && status.StatusCode == 1)
				return null;
			EnsureReply(reply, typeof(SftpDataPacket));
			return ((SftpDataPacket)reply).Length;
		}

		public void Write(RemoteHandle handle, long offset, byte[] buffer, int index, int count, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpWritePacket request = new SftpWritePacket(id, handle.Value, offset, buffer, index, count);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, null);
		}

		/// <summary>
		/// Sends without waiting so several writes can be in flight; each returned id must be
		/// passed to EndWrite, which collects the status reply and removes the pending entry.
		/// </summary>
		public uint BeginWrite(RemoteHandle handle, long offset, byte[] buffer, int index, int count, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpWritePacket request = new SftpWritePacket(id, handle.Value, offset, buffer, index, count);
			SendRequest(request, id, null, context);
			return id;
		}

		public void EndWrite(uint requestId, SftpOperationContext context)
		{
			SftpPacket reply = ReceiveReply(requestId, false);
			client.LogReply(typeof(SftpWritePacket), reply, context);
			EnsureReply(reply, null);
		}

		/// <summary>
		/// The returned item has null name and path because an fstat reply carries only attributes.
		/// A status reply returns null when throwOnError is false.
		/// </summary>
		public SftpItem GetAttributes(RemoteHandle handle, SftpAttributeFlags flags, bool throwOnError, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpFStatPacket request = new SftpFStatPacket(id, handle.Value, flags, versionPacket.Version);
			SftpPacket reply = Execute(request, id, context);
			if (reply is SftpStatusPacket && !throwOnError)
				return null;
			EnsureReply(reply, typeof(SftpAttrsPacket));
			SftpAttrsPacket attrs = (SftpAttrsPacket)reply;
			return new SftpItem((string)null, (string)null, attrs.Attributes);
		}

		/// <summary>
		/// Maps status replies to null by flag: 2 and 10 (no such file or path) follow
		/// throwIfNotFound, 3 (permission denied) throwIfDenied, 4 (failure) throwIfFailed. Other
		/// codes, or a flag set to true, throw in EnsureReply.
		/// </summary>
		public SftpItem GetItem(string path, bool followLinks, bool throwIfNotFound, bool throwIfDenied, bool throwIfFailed, SftpAttributeFlags flags, out SftpStatusPacket status, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpStatPacket request = new SftpStatPacket(id, path, followLinks, flags, versionPacket.Version);
			SftpPacket reply = Execute(request, id, context);
			status = reply as SftpStatusPacket;
			if (status != null)
			{
				if (status.StatusCode == 2 && !throwIfNotFound)
					return null;
				if (status.StatusCode == 10 && !throwIfNotFound)
					return null;
				if (status.StatusCode == 3 && !throwIfDenied)
					return null;
				if (status.StatusCode == 4 && !throwIfFailed)
					return null;
			}
			EnsureReply(reply, typeof(SftpAttrsPacket));
			SftpAttrsPacket attrs = (SftpAttrsPacket)reply;
			return new SftpItem(path, path, attrs.Attributes);
		}

		public void SetAttributes(string path, SftpAttributes attributes, SftpOperationContext context)
		{
			// Checked before anything is sent, so dates the negotiated version cannot encode never
			// reach the server.
			if (!attributes.IsValidForVersion(versionPacket.Version))
				throw new SftpException("Date is outside the range suitable for SFTP v3.", SftpExceptionStatus.OperationFailure);
			uint id = NextRequestId();
			SftpSetStatPacket request = new SftpSetStatPacket(id, path, attributes, versionPacket);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, null);
		}

		public void SetAttributes(RemoteHandle handle, SftpAttributes attributes, SftpOperationContext context)
		{
			if (!attributes.IsValidForVersion(versionPacket.Version))
				throw new SftpException("Date is outside the range suitable for SFTP v3.", SftpExceptionStatus.OperationFailure);
			uint id = NextRequestId();
			SftpFSetStatPacket request = new SftpFSetStatPacket(id, handle.Value, attributes, versionPacket);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, null);
		}

		/// <summary>
		/// Returns null at end of listing (status 1); callers repeat the call until then.
		/// </summary>
		public SftpItem[] ReadDirectory(RemoteHandle handle, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpReadDirPacket request = new SftpReadDirPacket(id, handle.Value);
			SftpPacket reply = Execute(request, id, context);
			SftpStatusPacket status = reply as SftpStatusPacket;
			if (status != null && status.StatusCode == 1)
				return null;
			EnsureReply(reply, typeof(SftpNamePacket));
			return ((SftpNamePacket)reply).Items;
		}

		public void DeleteFile(string path, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpRemovePacket request = new SftpRemovePacket(id, path);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, null);
		}

		public void CreateDirectory(string path, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpMkDirPacket request = new SftpMkDirPacket(id, path, versionPacket);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, null);
		}

		public void RemoveDirectory(string path, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpRmDirPacket request = new SftpRmDirPacket(id, path);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, null);
		}

		/// <summary>
		/// The posix-rename extension is used only when both preferred by the caller and advertised
		/// by the server; otherwise the standard rename request is sent.
		/// </summary>
		public void Rename(string oldPath, string newPath, bool preferPosixRename, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpPacket request;
			if (preferPosixRename && supportsPosixRename)
				request = new SftpPosixRenamePacket(id, oldPath, newPath);
			else
				request = new SftpRenamePacket(id, oldPath, newPath);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, null);
		}

		/// <summary>
		/// A status reply is not thrown but returned as error with a null hash and usedAlgorithm,
		/// so callers can decide how to handle the failure.
		/// </summary>
		public byte[] CheckFile(SftpHashAlgorithm algorithm, string path, long offset, long length, int blockSize, out string usedAlgorithm, out SftpException error, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpCheckFilePacket request = new SftpCheckFilePacket(id, algorithm, path, offset, length, blockSize);
			SftpPacket reply = Execute(request, id, context);
			SftpStatusPacket status = reply as SftpStatusPacket;
			if (status != null)
			{
				usedAlgorithm = null;
				error = new SftpException(status, ProtocolVersion);
				return null;
			}
			EnsureReply(reply, request.ReplyType);
			SftpCheckFileReply checkReply = (SftpCheckFileReply)reply;
			usedAlgorithm = checkReply.Algorithm;
			error = null;
			return checkReply.Hash;
		}

		public SftpFileSystemInfo GetFileSystemInfo(string path, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpExtendedPacket request;
			// Uses statvfs when the server advertised it, else the space-available request; each
			// request object knows its own reply type.
			if (supportsStatVfs)
				request = new SftpStatVfsPacket(id, path);
			else
				request = new SftpSpaceAvailablePacket(id, path);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, request.ReplyType);
			return ((SftpFileSystemInfoReply)reply).ToFileSystemInfo();
		}

		/// <summary>
		/// Throws without contacting the server when the extension was not advertised during
		/// negotiation.
		/// </summary>
		public void CreateHardLink(string existingPath, string newPath, SftpOperationContext context)
		{
			if (supportsHardLink)
			{
				uint id = NextRequestId();
				SftpExtendedPacket request = new SftpHardLinkPacket(id, existingPath, newPath);
				SftpPacket reply = Execute(request, id, context);
				EnsureReply(reply, request.ReplyType);
				return;
			}
			throw new SftpException(StringHelper.Format("The '{0}' extension is not supported.", "hardlink@openssh.com"), SftpExceptionStatus.OperationFailure);
		}

		public void Fsync(RemoteHandle handle, SftpOperationContext context)
		{
			if (supportsFsync)
			{
				uint id = NextRequestId();
				SftpExtendedPacket request = new SftpFsyncPacket(id, handle.Value);
				SftpPacket reply = Execute(request, id, context);
				EnsureReply(reply, request.ReplyType);
				return;
			}
			throw new SftpException(StringHelper.Format("The '{0}' extension is not supported.", "fsync@openssh.com"), SftpExceptionStatus.OperationFailure);
		}

		/// <summary>
		/// The server must return exactly one name; zero or several items count as a protocol
		/// violation.
		/// </summary>
		public string GetRealPath(string path, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpRealPathPacket request = new SftpRealPathPacket(id, path);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, typeof(SftpNamePacket));
			SftpItem[] items = ((SftpNamePacket)reply).Items;
			if (items.Length != 1)
				throw new SftpException("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);
			return items[0].Name;
		}

		/// <summary>
		/// Status 2 always returns null; status 4 returns null only when throwOnFailure is false;
		/// other statuses throw.
		/// </summary>
		public string ReadLink(string path, bool throwOnFailure, SftpOperationContext context)
		{
			uint id = NextRequestId();
			SftpReadLinkPacket request = new SftpReadLinkPacket(id, path);
			SftpPacket reply = Execute(request, id, context);
			SftpStatusPacket status = reply as SftpStatusPacket;
			if (status != null)
			{
				if (status.StatusCode == 2 || (!throwOnFailure && status.StatusCode == 4))
					return null;
			}
			EnsureReply(reply, typeof(SftpNamePacket));
			SftpItem[] items = ((SftpNamePacket)reply).Items;
			if (items.Length != 1)
				throw new SftpException("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);
			return items[0].Name;
		}

		public void CreateSymlink(string path, string target, SftpOperationContext context)
		{
			uint id = NextRequestId();
			// The flag decides the order in which path and target are written into the request; it
			// comes from settings, compatibility mode or posix-rename detection.
			SftpSymlinkPacket request = new SftpSymlinkPacket(id, path, target, revertSymlinkArguments);
			SftpPacket reply = Execute(request, id, context);
			EnsureReply(reply, null);
		}

		/// <summary>
		/// A reply of the expected type passes. A status 0 (OK) passes only when expectedType is
		/// null, meaning the operation expects a bare status; any other status becomes an
		/// SftpException carrying that status, and any other packet type is a protocol violation.
		/// </summary>
		private void EnsureReply(SftpPacket reply, Type expectedType)
		{
			if (reply.GetType() == expectedType)
				return;

			SftpStatusPacket status = reply as SftpStatusPacket;
			if (status == null)
				throw new SftpException(StringHelper.Format("Unexpected reply {0} was received.", reply.GetType().Name), SftpExceptionStatus.ServerProtocolViolation);

			if (status.StatusCode == 0)
			{
				if (expectedType == null)
					return;
				throw new SftpException(StringHelper.Format("Unexpected reply {0} was received.", reply.GetType().Name), SftpExceptionStatus.ServerProtocolViolation);
			}

			throw new SftpException(status, ProtocolVersion);
		}

		private void SendPacket(SftpPacket packet, SftpOperationContext context)
		{
			// The writer is shared, so the lock keeps one packet from being interleaved with
			// another during building and sending.
			lock (sendLock)
			{
				writer.SetLength(0);
				// Reserves four bytes for the length prefix, filled in once the body size is
				// known.
				writer.WriteByte(0);
				writer.WriteByte(0);
				writer.WriteByte(0);
				writer.WriteByte(0);
				packet.Write(writer);

				byte[] buffer = writer.GetBuffer();
				// The prefix counts only the body, written big-endian. Example: a 13-byte body
				// makes the writer 17 bytes long, length is 13 and the prefix is 00 00 00 0D.
				int length = (int)(writer.Length - 4);
				buffer[0] = (byte)((length >> 24) & 0xFF);
				buffer[1] = (byte)((length >> 16) & 0xFF);
				buffer[2] = (byte)((length >> 8) & 0xFF);
				buffer[3] = (byte)(length & 0xFF);

				if (channel != null)
					channel.Send(buffer, 0, length + 4);
				else
					socket.Send(buffer, 0, length + 4, SocketFlags.None);

				writer.SetLength(0);
			}
			client.LogRequest(packet, context);
		}

		/// <summary>
		/// The entry is added before sending so that a reply read by any thread is recognised; if
		/// sending fails the entry is removed so it does not linger.
		/// </summary>
		private void SendRequest(SftpPacket request, uint requestId, SftpReadRequest readRequest, SftpOperationContext context)
		{
			lock (pendingRequests)
			{
				pendingRequests.Add(requestId, new PendingRequest(request, readRequest));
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

		private SftpPacket Execute(SftpPacket request, uint requestId, SftpOperationContext context)
		{
			SendRequest(request, requestId, null, context);
			SftpPacket reply = ReceiveReply(requestId, false);
			client.LogReply(request.GetType(), reply, context);
			return reply;
		}

		/// <summary>
		/// Each pass first checks whether another thread already stored this request's reply, then
		/// reads one packet under receiveLock. A reply for another request is stored on that
		/// request's entry and the loop continues. The timeout is checked only between packets,
		/// since ReadPacket itself blocks. The requestId must be registered, or the indexer throws.
		/// </summary>
		private SftpPacket ReceiveReply(uint requestId, bool pollOnly)
		{
			int start = Environment.TickCount;
			do
			{
				lock (receiveLock)
				{
					lock (pendingRequests)
					{
						SftpPacket stored = pendingRequests[requestId].Reply;
						if (stored != null)
						{
							pendingRequests.Remove(requestId);
							return stored;
						}
					}

					// In poll mode, with nothing buffered and no readable data, returns null
					// immediately instead of blocking.
					if (pollOnly && bufferedCount == 0)
					{
						bool readable;
						if (channel != null)
							readable = channel.Socket.Poll(0, SocketSelectMode.SelectRead);
						else
							readable = socket.Poll(0, SocketSelectMode.SelectRead);
						if (!readable)
							return null;
					}

					SftpPacket reply;
					uint replyId = ReadPacket(out reply);

					lock (pendingRequests)
					{
						if (replyId == requestId)
						{
							pendingRequests.Remove(requestId);
							return reply;
						}

						PendingRequest pending;
						// A reply for an id that is not pending, or already answered, breaks the
						// protocol.
						if (!pendingRequests.TryGetValue(replyId, out pending) || pending.Reply != null)
							throw new SftpException("Reply for an unknown request was received.", SftpExceptionStatus.ServerProtocolViolation);

						pending.Reply = reply;
					}
				}

				if (pollOnly)
					return null;
			}
			while (Environment.TickCount - start <= timeout);

			throw new SftpException("Timeout exceeded.", SftpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Grows the buffer by doubling while keeping buffered bytes, then receives until at least
		/// count bytes are buffered. Example: for count 100000 the 32768-byte buffer grows to
		/// 65536, then 131072. Each receive may fetch more than needed; the surplus stays buffered
		/// for the next packet. A receive of 0 bytes means the peer closed.
		/// </summary>
		private void FillBuffer(int count)
		{
			if (count > receiveBuffer.Length)
			{
				int size = receiveBuffer.Length;
				while (size < count)
					size *= 2;
				byte[] buffer = new byte[size];
				Array.Copy(receiveBuffer, 0, buffer, 0, bufferedCount);
				receiveBuffer = buffer;
			}

			while (bufferedCount < count)
			{
				int received;
				if (channel != null)
					received = channel.Receive(receiveBuffer, bufferedCount, receiveBuffer.Length - bufferedCount);
				else
					received = socket.Receive(receiveBuffer, bufferedCount, receiveBuffer.Length - bufferedCount, SocketFlags.None);

				if (received == 0)
					throw new SftpException("The server has closed the connection.", SftpExceptionStatus.ConnectionClosed);

				lastReceiveTime = Environment.TickCount;
				bufferedCount += received;
			}
		}

		/// <summary>
		/// Big-endian: bytes 00 00 01 02 give 258.
		/// </summary>
		public static uint ReadUInt32(byte[] buffer, int offset)
		{
			return ((uint)buffer[offset] << 24) + ((uint)buffer[offset + 1] << 16) + ((uint)buffer[offset + 2] << 8) + buffer[offset + 3];
		}

		/// <summary>
		/// Frames one packet: a 4-byte length, then a type byte at offset 4 and, for all but the
		/// version reply, the request id at offset 5. Returns that id, or 0 for the version reply.
		/// </summary>
		private uint ReadPacket(out SftpPacket packet)
		{
			int length;
			while (true)
			{
				FillBuffer(4);
				uint declared = ReadUInt32(receiveBuffer, 0);
				// At least 5 bytes are required for the type byte plus the four bytes after it;
				// the total frame, prefix included, must not exceed 2 MiB.
				if (declared >= 5)
				{
					length = (int)declared + 4;
					if (length <= MaxPacketLength)
					{
						FillBuffer(length);
						break;
					}
				}

				// Before the version reply is stored, a bad length drops everything buffered and
				// the read starts again; afterwards it is fatal.
				if (versionPacket != null)
					throw new SftpException(StringHelper.Format("Message with invalid length {0} was received.", declared), SftpExceptionStatus.ServerProtocolViolation);

				client.WriteLog(LogLevel.Info, "Info", "Received invalid SFTP data, ignoring {0} bytes.", new object[] { bufferedCount });
				bufferedCount = 0;
			}

			try
			{
				byte type = receiveBuffer[4];
				if (type == 2)
				{
					packet = new SftpVersionPacket(receiveBuffer, 4, length - 4, encoding);
					return 0;
				}

				uint requestId = ReadUInt32(receiveBuffer, 5);
				PendingRequest pending;
				SftpReadRequest readRequest;
				// The pending entry is looked up under the lock; only data replies (type 103) use
				// its read request.
				lock (pendingRequests)
				{
					if (!pendingRequests.TryGetValue(requestId, out pending) || pending.Reply != null)
						throw new SftpException("Reply for an unknown request was received.", SftpExceptionStatus.ServerProtocolViolation);

					if (type == 103)
						readRequest = pending.ReadRequest;
					else
						readRequest = null;
				}

				// Parsers receive the frame from the type byte on. Types map as follows: 101
				// status, 102 handle, 103 data, 104 name, 105 attributes, 201 extended reply,
				// parsed by the request that asked for it.
				switch (type)
				{
					case 101:
						packet = new SftpStatusPacket(receiveBuffer, 4, length - 4, encoding);
						break;
					case 102:
						packet = new SftpHandlePacket(receiveBuffer, 4, length - 4, encoding);
						break;
					case 103:
						if (readRequest != null)
							packet = ReadDataToStream(readRequest, receiveBuffer, 4, length - 4);
						else
							packet = new SftpDataPacket(receiveBuffer, 4, length - 4, encoding);
						break;
					case 104:
						packet = new SftpNamePacket(receiveBuffer, 4, length - 4, encoding, versionPacket.Version, encodingLocked);
						break;
					case 105:
						packet = new SftpAttrsPacket(receiveBuffer, 4, length - 4, encoding, versionPacket.Version);
						break;
					case 201:
						SftpExtendedPacket extended = pending.Request as SftpExtendedPacket;
						if (extended == null)
							throw new SftpException("Unexpected reply {0} was received.", SftpExceptionStatus.ServerProtocolViolation);
						packet = extended.ParseReply(receiveBuffer, 4, length - 4, encoding);
						break;
					default:
						throw new SftpException(StringHelper.Format("Unsupported reply {0} was received.", type), SftpExceptionStatus.ServerProtocolViolation);
				}

				return requestId;
			}
			finally
			{
				// Runs even when parsing throws, so the frame is always consumed and any following
				// bytes are moved to the buffer start.
				bufferedCount -= length;
				Array.Copy(receiveBuffer, length, receiveBuffer, 0, bufferedCount);
			}
		}

		/// <summary>
		/// Writes a data reply into the read request's target stream instead of copying it into a
		/// new packet. offset points at the type byte; the 5 bytes of type and id are skipped, then
		/// a 4-byte data length is read, hence the minimum of 9.
		/// </summary>
		private SftpPacket ReadDataToStream(SftpReadRequest readRequest, byte[] buffer, int offset, int count)
		{
			if (count < 9)
				throw new InvalidOperationException("Not enough data.");

			offset += 5;
			count -= 5;
			int length = (int)ReadUInt32(buffer, offset);
			offset += 4;
			count -= 4;

			if (length > 65536 || length < 0)
				throw new InvalidOperationException("Data too long.");
			if (length > count)
				throw new InvalidOperationException("Not enough data.");

			// Stream errors are stored on readRequest.Error rather than thrown, so the receive
			// loop and other pending requests are not disturbed.
			readRequest.Begin();
			try
			{
				SftpReadTarget target = readRequest.Target;
				// Once a target is completed, later data for it is consumed but not written.
				if (!target.Completed)
				{
					Stream stream = target.Stream;
					// Turns each LF not preceded by CR into CRLF. LastByte persists across
					// packets, so a CR ending one packet and an LF starting the next stay a single
					// pair. Example: "a\nb" with LastByte 0 writes "a", CR LF, then "b".
					if (target.ConvertNewLines)
					{
						int start = offset;
						for (int i = 0; i < length; i++)
						{
							int position = i + offset;
							if (buffer[position] == 10 && target.LastByte != 13)
							{
								stream.Write(buffer, start, position - start);
								stream.WriteByte(13);
								stream.WriteByte(10);
								start = position + 1;
							}
							target.LastByte = buffer[position];
						}
						stream.Write(buffer, start, length + offset - start);
					}
					else
					{
						stream.Write(buffer, offset, length);
					}

					// A reply shorter than requested marks the target completed, so data from
					// reads issued later for it is discarded.
					if (readRequest.RequestedLength != length)
						target.Completed = true;
				}
			}
			catch (Exception ex)
			{
				readRequest.Error = ex;
			}

			// Returns only the id and length, which EndRead passes back as the byte count.
			return new SftpDataPacket(readRequest.RequestId, length);
		}
	}
}
