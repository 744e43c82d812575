using System;
using System.Collections;
using System.Globalization;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;

#pragma warning disable 1591

// ReSharper disable once CheckNamespace
namespace wWGvS
{
	/// <summary>
	/// Implements the SFTP packet protocol used by the <see cref="T:Rebex.Net.Sftp"/> object.
	/// </summary>
	internal class SftpSession
	{
		/// <summary>
		/// Initial capacity of the receive buffer. EnsureReceived doubles it as needed, so it only
		/// ever holds whole packets of up to MaxReceiveBufferLength bytes.
		/// </summary>
		private const int DefaultReceiveBufferLength = 32768;
		/// <summary>
		/// Upper bound on one received packet, counting its 4-byte length prefix. A declared length
		/// above this is rejected as a protocol violation once the version is known.
		/// </summary>
		private const int MaxReceiveBufferLength = 1024 * 1024 * 2;

		/// <summary>
		/// Status codes compared against the status field of a STATUS reply. Any other code
		/// reaching CheckResponse becomes an SftpException.
		/// </summary>
		private const uint StatusOk = 0;
		private const uint StatusEof = 1;
		private const uint StatusNoSuchFile = 2;
		private const uint StatusPermissionDenied = 3;

		/// <summary>
		/// Packet type tags, read from the byte that follows the 4-byte length prefix.
		/// </summary>
		private const byte PacketVersion = 2;
		private const byte PacketStatus = 101;
		private const byte PacketHandle = 102;
		private const byte PacketData = 103;
		private const byte PacketName = 104;
		private const byte PacketAttributes = 105;

		private readonly Rebex.Net.Sftp _sftp;

		private Encoding _encoding;

		private Rebex.Net.SftpServerBrand _serverBrand;
		private int _latestSupportedVersion;

		private bool _workaroundWsFtp;

		/// <summary>
		/// SSH wrapper connection.
		/// </summary>
		private ThrottledChannel _channel;

		/// <summary>
		/// Socket connection.
		/// </summary>
		private ISocket _socket;

		/// <summary>
		/// Number of bytes in the _receivedBuffer field.
		/// </summary>
		private int _receivedBytes;

		/// <summary>
		/// Milliseconds ReceiveResponse keeps looping before it throws. The deadline is checked
		/// only after a packet has been received, so a single blocking read can run longer than
		/// this.
		/// </summary>
		private int _timeout = 60000; // 1 minute

		private byte[] _receivedBuffer = new byte[DefaultReceiveBufferLength];
		private readonly PacketStream _sendBuffer;

		/// <summary>
		/// The last ID handed out by NextRequestId. Zero is skipped, so real requests never use 0,
		/// the ID that ReceivePacket assigns to a VERSION reply.
		/// </summary>
		private uint _requestId;

		private readonly object _syncSend = new object();
		private readonly object _syncReceive = new object();
		/// <summary>
		/// Maps a request ID to its pending state. The value is this instance while a synchronous
		/// reply is awaited, a ReadRequest reader for an asynchronous READ, or the parsed reply once it
		/// has arrived for another waiter.
		/// </summary>
		private readonly Hashtable _receivedPackets = new Hashtable();

		private VersionMessage _version;

		/// <summary>
		/// Sets the number of milliseconds that synchronous receive calls will wait for a reply before timing out.
		/// </summary>
		public int Timeout
		{
			set => _timeout = value;
		}

		/// <summary>
		/// Gets the negotiated SFTP protocol version.
		/// </summary>
		public int Version => _version.Version;

		/// <summary>
		/// Sets the encoding used to encode and decode SFTP names and paths.
		/// </summary>
		public Encoding Encoding
		{
			// Once a v4 server is negotiated, Initialize forces UTF-8, but a later assignment here
			// still overrides it. Only the WsFtp workaround blocks the change.
			set
			{
				// the workaround always uses UTF-8
				if (_workaroundWsFtp)
				{
					return;
				}

				_encoding = value;
				_sendBuffer.Encoding = value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SftpSession"/> class.
		/// </summary>
		/// <param name="sftp">Associated <see cref="Sftp"/> instance.</param>
		/// <param name="encoding">Encoding to be used to encode names and paths.</param>
		/// <param name="brand">Server brand.</param>
		/// <param name="options">SFTP client options.</param>
		public SftpSession(Rebex.Net.Sftp sftp, Encoding encoding, Rebex.Net.SftpServerBrand brand, SftpOptions options)
		{
			// For these brands the caller's encoding is replaced with UTF-8. Only WsFtp also sets
			// the flag that makes the encoding setter ignore later changes.
			switch (brand)
			{
				case Rebex.Net.SftpServerBrand.WsFtp:
					_workaroundWsFtp = true;
					encoding = Encoding.UTF8;
					break;

				case Rebex.Net.SftpServerBrand.JScape:
					encoding = Encoding.UTF8;
					break;
			}

			_sftp = sftp;
			_encoding = encoding;
			_sendBuffer = new PacketStream(encoding);

			// Offers version 4 unless DisableSftp4 is set, in which case it offers 3.
			_latestSupportedVersion = 0 == (options & SftpOptions.DisableSftp4) ? 4 : 3;
			_serverBrand = brand;
		}

		/// <summary>
		/// Sends the INIT request packet, waits for a reply and negotiates version.
		/// </summary>
		/// <param name="channel">Actual channel wrapper.</param>
		/// <param name="serverType">Server type.</param>
		public SftpServerType Initialize(ThrottledChannel channel, SftpServerType serverType)
		{
			_channel = channel;
			return Initialize(serverType);
		}

		/// <summary>
		/// Sends the INIT request packet, waits for a reply and negotiates version.
		/// </summary>
		/// <param name="socket">Actual socket.</param>
		public SftpServerType Initialize(ISocket socket)
		{
			_socket = socket;
			return Initialize(SftpServerType.Unknown);
		}

		/// <summary>
		/// Sends the INIT request packet, waits for a reply and negotiates version.
		/// </summary>
		private SftpServerType Initialize(SftpServerType defaultType)
		{
			InitMessage request = new InitMessage(_latestSupportedVersion);
			SendRequest(request);

			SftpMessage response;
			// The VERSION reply has no request ID, so it is read straight off the wire rather than
			// through the pending-request table. No other request can be outstanding at this
			// point.
			ReceivePacket(out response);

			_sftp.ReportResponseRead(request.GetType(), response);

			CheckResponse(response, typeof(VersionMessage));
			_version = (VersionMessage)response;

			// The brand is stored on the version object, which is then passed into request
			// constructors that take _version.
			_version.Brand = _serverBrand;

			// the server uses v4 -> switch to UTF-8 as the encoding is not used in v4
			if (_version.Version > 3)
			{
				_encoding = Encoding.UTF8;
				_sendBuffer.Encoding = Encoding.UTF8;
			}

			SftpServerType serverType;
			string platform = "";
			// The server's "newline" extension decides the platform. A missing extension keeps the
			// caller's default, and any other value is reported as Unknown.
			switch (_version.GetExtension("newline"))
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

			switch (serverType)
			{
				case SftpServerType.Windows:
					platform = " on a Windows-like platform";
					break;

				case SftpServerType.Unix:
					platform = " on a Unix-like platform";
					break;
			}

			_sftp.Log(LogLevel.Info, Rebex.Net.LogArea.Info, "Using SFTP v{0}{1}.", _version.Version, platform);

			return serverType;
		}

		/// <summary>
		/// Sends the OPEN request packet, waits for a reply and returns OPENREPLY packet.
		/// </summary>
		/// <returns><see langword="null" /> when the file does not exist and <paramref name="throwIfNotFound" /> is <see langword="false" />. A <see cref="T:wWGvS.SftpHandle" /> instance that is associated with the
		/// newly opened file.</returns>
		public SftpHandle OpenFile(string pathname, Rebex.Net.SftpOpenMode openFlags, bool throwIfNotFound)
		{
			var requestId = NextRequestId();
			SftpOpenPacket request = new SftpOpenPacket(requestId, pathname, openFlags, _version);
			var result = SendAndReceive(request, requestId);

			var status = result as StatusMessage;
			// Only NO_SUCH_FILE is turned into null. Every other status still throws from
			// CheckResponse.
			if (status != null && status.Code == StatusNoSuchFile && !throwIfNotFound)
			{
				return null;
			}

			CheckResponse(result, typeof(HandleMessage));
			var reply = (HandleMessage)result;

			return new SftpHandle(reply.Handle);
		}

		/// <summary>
		/// Sends the OPENDIR request packet, waits for a reply and returns OPENDIRREPLY packet.
		/// </summary>
		/// <returns>
		/// <see langword="null" /> when the opening has failed and <paramref name="throwOnError" /> is <see langword="false" />. A <see cref="T:wWGvS.SftpHandle" /> instance that is associated with the newly opened directory.
		/// </returns>
		public SftpHandle OpenDirectory(string pathname, bool throwOnError, out StatusMessage statusMessage)
		{
			var requestId = NextRequestId();
			SftpOpenDirPacket request = new SftpOpenDirPacket(requestId, pathname);
			var result = SendAndReceive(request, requestId);

			statusMessage = result as StatusMessage;
			// Unlike OpenFile, any status reply, OK included, returns null here when throwOnError is
			// false. The status itself is handed back through statusMessage.
			if (statusMessage != null && !throwOnError)
			{
				return null;
			}

			CheckResponse(result, typeof(HandleMessage));
			var reply = (HandleMessage)result;

			return new SftpHandle(reply.Handle);
		}

		/// <summary>
		/// Sends the CLOSE request packet, waits for a reply and checks it.
		/// </summary>
		public void CloseHandle(SftpHandle handle, bool ignoreErrors)
		{
			var requestId = NextRequestId();
			SftpClosePacket request = new SftpClosePacket(requestId, handle.Handle);

			SftpMessage result;
			// With ignoreErrors set, only failures in sending or receiving are swallowed. An error
			// status in the reply still throws from CheckResponse.
			try
			{
				result = SendAndReceive(request, requestId);
			}
			catch (Exception)
			{
				if (ignoreErrors)
					return;
				throw;
			}

			CheckResponse(result, null);
		}

		/// <summary>
		/// Sends the READ request packet, waits for a reply and returns DATA packet.
		/// </summary>
		public byte[] ReadData(SftpHandle handle, long offset, int length)
		{
			var requestId = NextRequestId();
			SftpReadPacket request = new SftpReadPacket(requestId, handle.Handle, offset, length);

			var result = SendAndReceive(request, requestId);

			var status = result as StatusMessage;
			// EOF comes back as an empty array, never null, so a caller detects the end by a
			// length of zero.
			if (status != null && status.Code == StatusEof)
			{
				return new byte[0];
			}

			CheckResponse(result, typeof(SftpDataPacket));
			var reply = (SftpDataPacket)result;
			return reply.Data;
		}

		/// <summary>
		/// Sends the READ request packet and wraps the waiting for the reply. Used for internal purposes.
		/// </summary>
		public void BeginReadData(SftpHandle handle, long offset, int length, ReadRequest reader)
		{
			var requestId = NextRequestId();
			// The reader's ID must be set before the request is sent, because WriteDataReply
			// builds its reply from reader.RequestId.
			reader.RequestId = requestId;
			SftpReadPacket request = new SftpReadPacket(requestId, handle.Handle, offset, length);

			// Registers the reader instead of this instance. ReceivePacket uses it to stream DATA
			// straight into the output.
			SendRequest(request, requestId, reader);
		}

		/// <summary>
		/// Processes the DATA packet received as a reply to an asynchronous READ request. Used for internal purposes.
		/// </summary>
		public int GetReadLength(uint requestId)
		{
			// The reply returned here is a SftpDataPacket holding only a byte count, since WriteDataReply
			// already wrote the data to the output stream.
			var result = ReceiveResponse(requestId);

			_sftp.ReportResponseRead(typeof(SftpReadPacket), result);

			var status = result as StatusMessage;
			if (status != null && status.Code == StatusEof)
			{
				return 0;
			}

			CheckResponse(result, typeof(SftpDataPacket));
			var reply = (SftpDataPacket)result;
			return reply.Length;
		}

		/// <summary>
		/// Sends the WRITE request packet, waits for a reply and checks it.
		/// </summary>
		public void WriteData(SftpHandle handle, long filePos, byte[] buf, int bufPos, int count)
		{
			var requestId = NextRequestId();
			SftpWritePacket request = new SftpWritePacket(requestId, handle.Handle, filePos, buf, bufPos, count);

			var result = SendAndReceive(request, requestId);

			CheckResponse(result, null);
		}

		/// <summary>
		/// Sends the WRITE request packet, and wraps the waiting for the reply. Used for internal purposes.
		/// </summary>
		public uint BeginWriteData(SftpHandle handle, long filePos, byte[] buf, int bufPos, int count)
		{
			var requestId = NextRequestId();
			SftpWritePacket request = new SftpWritePacket(requestId, handle.Handle, filePos, buf, bufPos, count);

			// The ID stays in the pending table until EndWriteData is called with it. Until then its
			// reply is parked there, and the table entry is never cleared by anything else.
			SendRequest(request, requestId, null);

			return requestId;
		}

		/// <summary>
		/// Processes the STATUS packet received as a reply to an asynchronous WRITE request. Used for internal purposes.
		/// </summary>
		public void EndWriteData(uint requestId)
		{
			var result = ReceiveResponse(requestId);

			_sftp.ReportResponseRead(typeof(SftpWritePacket), result);

			CheckResponse(result, null);
		}

		/// <summary>
		/// Sends the FSTAT request packet, waits for a reply and returns SftpItem instance.
		/// </summary>
		/// <returns><see langword="null" /> when the server replies with a status and <paramref name="throwOnError" /> is <see langword="false" />. An <see cref="T:Rebex.Net.SftpItem" /> instance that holds the attributes.</returns>
		public SftpItem GetHandleAttributes(SftpHandle handle, Rebex.Net.FxpAttributeFlags flags, bool throwOnError)
		{
			var requestId = NextRequestId();
			SftpFileStatPacket request = new SftpFileStatPacket(requestId, handle.Handle, flags, _version.Version);

			var result = SendAndReceive(request, requestId);

			var status = result as StatusMessage;
			// Any status, OK included, yields null when throwOnError is false.
			if (status != null && !throwOnError)
			{
				return null;
			}

			CheckResponse(result, typeof(SftpAttrsPacket));
			var reply = (SftpAttrsPacket)result;
			return new SftpItem(null, reply.Attributes);
		}

		/// <summary>
		/// Sends STAT/LSTAT request packet, waits for a reply and returns SftpItem instance.
		/// </summary>
		public SftpItem GetAttributes(string path, bool linkFlag, bool throwIfNotFound, bool throwIfDenied, SftpServerType serverType, Rebex.Net.FxpAttributeFlags flags, out StatusMessage status)
		{
			var requestId = NextRequestId();
			SftpStatPacket request = new SftpStatPacket(requestId, path, linkFlag, flags, _version.Version);

			var result = SendAndReceive(request, requestId);

			status = result as StatusMessage;
			if (status != null)
			{
				if (status.Code == StatusNoSuchFile && !throwIfNotFound)
				{
					return null;
				}

				if (status.Code == StatusPermissionDenied && !throwIfDenied)
				{
					return null;
				}
			}

			CheckResponse(result, typeof(SftpAttrsPacket));
			var reply = (SftpAttrsPacket)result;

			string name;

			int index;
			// On a Windows-type server the name is cut at the last of either separator. Otherwise
			// it is cut at the last '/'. Example: "/a/b/c.txt" gives "c.txt". A path with no
			// separator is used whole.
			if (serverType == SftpServerType.Windows)
			{
				index = path.LastIndexOfAny(PathHelper.WindowsDirectorySeparators);
			}
			else
			{
				index = path.LastIndexOf('/');
			}

			if (index >= 0)
			{
				name = path.Substring(index + 1);
			}
			else
			{
				name = path;
			}

			return new SftpItem(name, reply.Attributes);
		}

		/// <summary>
		/// Sends the SETSTAT request packet, waits for a reply and checks it.
		/// </summary>
		public void SetAttributes(string pathname, SftpAttributes attributes)
		{
			var requestId = NextRequestId();

			SftpSetStatPacket request = new SftpSetStatPacket(requestId, pathname, attributes, _version);

			var result = SendAndReceive(request, requestId);

			CheckResponse(result, null);
		}

		/// <summary>
		/// Sends the FSETSTAT request packet, waits for a reply and checks it.
		/// </summary>
		public void SetHandleAttributes(SftpHandle handle, SftpAttributes attributes)
		{
			var requestId = NextRequestId();

			SftpFileSetStatPacket request = new SftpFileSetStatPacket(requestId, handle.Handle, attributes, _version);

			var result = SendAndReceive(request, requestId);

			CheckResponse(result, null);
		}

		/// <summary>
		/// Sends the READDIR request packet, waits for a reply and returns SftpItem(s).
		/// </summary>
		/// <returns><see langword="null" /> when end of the stream is reached (no more items to read). An array of <see cref="T:Rebex.Net.SftpItem" /> instances read from the directory.</returns>
		public SftpItem[] ReadDirectory(SftpHandle handle)
		{
			var requestId = NextRequestId();
			SftpReadDirPacket request = new SftpReadDirPacket(requestId, handle.Handle);

			var result = SendAndReceive(request, requestId);

			var status = result as StatusMessage;
			if (status != null && status.Code == StatusEof)
			{
				return null;
			}

			CheckResponse(result, typeof(SftpNamePacket));
			var reply = (SftpNamePacket)result;

			return reply.Items;
		}

		/// <summary>
		/// Sends the RMDIR request packet, waits for a reply and checks it.
		/// </summary>
		public void RemoveDirectory(string pathname)
		{
			var requestId = NextRequestId();
			SftpRemoveDirPacket request = new SftpRemoveDirPacket(requestId, pathname);

			var result = SendAndReceive(request, requestId);

			CheckResponse(result, null);
		}

		/// <summary>
		/// Sends the MKDIR request packet, waits for a reply and checks it.
		/// </summary>
		public void CreateDirectory(string pathname)
		{
			var requestId = NextRequestId();
			SftpMakeDirPacket request = new SftpMakeDirPacket(requestId, pathname, _version);

			var result = SendAndReceive(request, requestId);

			CheckResponse(result, null);
		}

		/// <summary>
		/// Sends the REMOVE request packet, waits for a reply and checks it.
		/// </summary>
		public void RemoveFile(string pathname)
		{
			var requestId = NextRequestId();
			SftpRemovePacket request = new SftpRemovePacket(requestId, pathname);

			var result = SendAndReceive(request, requestId);

			CheckResponse(result, null);
		}

		/// <summary>
		/// Sends the RENAME request packet, waits for a reply and checks it.
		/// </summary>
		public void RenameFile(string oldPath, string newPath)
		{
			var requestId = NextRequestId();
			SftpRenamePacket request = new SftpRenamePacket(requestId, oldPath, newPath);

			var result = SendAndReceive(request, requestId);

			CheckResponse(result, null);
		}

		/// <summary>
		/// Sends the READLINK request packet, waits for NAME reply and returns the Sftp path stored in it.
		/// </summary>
		public string ReadLink(string pathname)
		{
			var requestId = NextRequestId();
			SftpReadLinkPacket request = new SftpReadLinkPacket(requestId, pathname);

			var result = SendAndReceive(request, requestId);

			CheckResponse(result, typeof(SftpNamePacket));
			var reply = (SftpNamePacket)result;

			var items = reply.Items;
			// A READLINK reply has to carry exactly one name. Zero names or several are treated as
			// a protocol violation.
			if (items.Length != 1)
			{
				throw new SftpException("A name reply with a single item was expected.",
					SftpExceptionStatus.ServerProtocolViolation);
			}

			return items[0].Name;
		}

		/// <summary>
		/// Sends the REALPATH
		/// request packet, waits for NAME reply and returns the Sftp path stored in it. Null reference is returned when the requested path does not exist.
		/// </summary>
		public string GetRealPath(string pathname)
		{
			var requestId = NextRequestId();
			SftpRealPathPacket request = new SftpRealPathPacket(requestId, pathname);

			var result = SendAndReceive(request, requestId);

			var status = result as StatusMessage;
			// NO_SUCH_FILE becomes null here without any flag, while other statuses still throw.
			if (status != null && status.Code == StatusNoSuchFile)
			{
				return null;
			}

			CheckResponse(result, typeof(SftpNamePacket));
			var reply = (SftpNamePacket)result;

			var items = reply.Items;
			if (items.Length != 1)
			{
				throw new SftpException("A name reply with a single item was expected.",
					SftpExceptionStatus.ServerProtocolViolation);
			}

			return items[0].Name;
		}

		/// <summary>
		/// Checks whether a response packet has an expected type. After this method finishes without exception, code can safely
		/// cast the response to the expected type.
		/// </summary>
		/// <param name="response">Response packet.</param>
		/// <param name="expected">Expected type. If the response type matches the expected type, this method finishes
		/// without exception. If the response is an OK status and no type is expected, this method finishes without
		/// exception as well. If the response is an unexpected non-status reply or an OK status when a type is expected,
		/// an exception regarding the invalid server response is thrown. If the response is an error,
		/// an exception containing the error is thrown.</param>
		private static void CheckResponse(SftpMessage response, Type expected)
		{
			// Comparing exact types means a subclass of the expected type would not match.
			if (response.GetType() == expected)
			{
				return;
			}

			if (!(response is StatusMessage status))
			{
				throw new SftpException(string.Format(CultureInfo.InvariantCulture, "Unexpected reply {0} was received.",
					response.GetType().Name), SftpExceptionStatus.ServerProtocolViolation);
			}

			// An OK status is success only when no typed reply was expected. If a HANDLE, DATA or
			// similar reply was expected, OK counts as a protocol violation.
			if (status.Code == StatusOk)
			{
				if (expected == null)
					return;

				throw new SftpException(string.Format(CultureInfo.InvariantCulture,
					"Unexpected reply {0} was received.", response.GetType().Name),
					SftpExceptionStatus.ServerProtocolViolation);
			}

			throw new SftpException(status);
		}

		/// <summary>
		/// Serialize a request to _sendBuffer, prepend length and send it.
		/// </summary>
		private void SendRequest(SftpMessage request)
		{
			// The send lock covers filling and writing the shared buffer. Without it, two threads
			// could interleave their bytes on the wire.
			lock (_syncSend)
			{
				// clear the buffer
				_sendBuffer.SetLength(0);

				// packet length gets filled later
				_sendBuffer.WriteByte(0);
				_sendBuffer.WriteByte(0);
				_sendBuffer.WriteByte(0);
				_sendBuffer.WriteByte(0);

				// serialize request
				request.Write(_sendBuffer);

				// send
				var array = _sendBuffer.GetBuffer();
				// The length field excludes its own 4 bytes.
				var length = (int)_sendBuffer.Length - 4;

				array[0] = (byte)((length >> 24) & 0xff);
				array[1] = (byte)((length >> 16) & 0xff);
				array[2] = (byte)((length >> 8) & 0xff);
				array[3] = (byte)(length & 0xff);

				if (_channel != null)
				{
					_channel.Write(array, 0, length + 4);
				}
				else
				{
					_socket.Send(array, 0, length + 4, SocketFlags.None);
				}

				_sendBuffer.SetLength(0);
			}

			// Called outside the lock, after the data has gone out.
			_sftp.ReportCommandSent(request);
		}

		/// <summary>
		/// Serialize a request to _sendBuffer, prepend length and send it.
		///
		/// Store the response callback for the request under the given ID. The request is mapped to the
		/// response using the given ID.
		/// </summary>
		private void SendRequest(SftpMessage request, uint id, ReadRequest onReply)
		{
			// The ID is registered before sending so that a reply read by another thread is never
			// seen as unknown. On a failed send the entry is removed again.
			lock (_receivedPackets.SyncRoot)
			{
				object v = onReply == null ? this : (object)onReply;
				// Hashtable.Add throws if the ID is already present. That can only happen if a
				// pending ID is reused after the counter wraps.
				_receivedPackets.Add(id, v);
			}

			try
			{
				SendRequest(request);
			}
			catch (Exception)
			{
				lock (_receivedPackets.SyncRoot)
				{
					_receivedPackets.Remove(id);
				}

				throw;
			}
		}

		/// <summary>
		/// Serialize a request to _sendBuffer, prepend length and send it
		/// and then wait for the response and deserialize it.
		/// </summary>
		private SftpMessage SendAndReceive(SftpMessage request, uint id)
		{
			SendRequest(request, id, null);

			var response = ReceiveResponse(id);

			_sftp.ReportResponseRead(request.GetType(), response);

			return response;
		}

		/// <summary>
		/// Wait for the response and deserialize it.
		/// </summary>
		private SftpMessage ReceiveResponse(uint id)
		{
			// initial time
			var timeStart = Environment.TickCount;
			SftpMessage response;

			for (; ; )
			{
				// Only one thread reads from the wire at a time. The others wait here, and on
				// their next pass they find their reply already parked by the thread that read it.
				lock (_syncReceive)
				{
					lock (_receivedPackets.SyncRoot)
					{
						response = _receivedPackets[id] as SftpMessage;
						if (response != null)
						{
							_receivedPackets.Remove(id);
							break;
						}
					}

					var receivedId = ReceivePacket(out response);

					lock (_receivedPackets.SyncRoot)
					{
						if (receivedId == id)
						{
							_receivedPackets.Remove(id);
							break;
						}

						var reply = _receivedPackets[receivedId];
						// A reply with no pending entry, or for an ID that already holds a parked
						// reply, is rejected.
						if (reply == null || reply is SftpMessage)
						{
							throw new SftpException("Reply for an unknown request was received.",
								SftpExceptionStatus.ServerProtocolViolation);
						}

						// Parks a reply that belongs to another waiter. This also replaces a
						// reader entry with its DATA result.
						_receivedPackets[receivedId] = response;
					}
				}

				// see if the time exceeds
				var timeNow = Environment.TickCount;
				// Subtracting TickCount values stays correct across the 32-bit wraparound, as long
				// as the wait is shorter than about 24.8 days.
				if (timeNow - timeStart > _timeout)
				{
					throw new SftpException("Timeout exceeded.", SftpExceptionStatus.ServerProtocolViolation);
				}
			}

			return response;
		}

		/// <summary>
		/// Increase <see cref="_receivedBuffer" /> if not large enough, receive data.
		/// </summary>
		/// <param name="count">Expected number of bytes in <see cref="_receivedBuffer" /> field.</param>
		private void EnsureReceived(int count)
		{
			// increase receiveBuffer if not large enough
			if (count > _receivedBuffer.Length)
			{
				int bufferLength = _receivedBuffer.Length;

				// The buffer doubles until the request fits. Example: 32768 grows to 65536 and
				// then to 131072 for a 100000-byte packet. Packet size is capped in ReceivePacket,
				// so the loop always ends.
				while (bufferLength < count)
				{
					bufferLength *= 2;
				}

				var newBuffer = new byte[bufferLength];
				Array.Copy(_receivedBuffer, 0, newBuffer, 0, _receivedBytes);
				_receivedBuffer = newBuffer;
			}

			// receive data
			while (_receivedBytes < count)
			{
				int received;

				if (_channel != null)
				{
					received = _channel.Read(_receivedBuffer, _receivedBytes, _receivedBuffer.Length - _receivedBytes);
				}
				else
				{
					received = _socket.Receive(_receivedBuffer, _receivedBytes,
						_receivedBuffer.Length - _receivedBytes,
						SocketFlags.None);
				}

				if (received == 0)
				{
					throw new SftpException("The server has closed the connection.", SftpExceptionStatus.ConnectionClosed);
				}

				_receivedBytes += received;
			}
		}

		public static uint ReadUInt32(byte[] buffer, int offset)
		{
			// Reads a big-endian uint32. Example: bytes 00 00 01 02 give 258.
			return ((uint)buffer[offset] << 24) + ((uint)buffer[offset + 1] << 16) + ((uint)buffer[offset + 2] << 8) + buffer[offset + 3];
		}

		/// <summary>
		/// Receive response from the server and deserialize it.
		/// </summary>
		/// <returns>Response ID.</returns>
		private uint ReceivePacket(out SftpMessage response)
		{
			int packetLength;

			for (; ; )
			{
				// receive length
				EnsureReceived(4);

				// read length
				var streamLength = ReadUInt32(_receivedBuffer, 0);

				// check length
				if (streamLength < 5 || streamLength > MaxReceiveBufferLength - 4 || (packetLength = (int)streamLength + 4) > MaxReceiveBufferLength)
				{
					// Before the version is negotiated, bad data such as a text banner is logged
					// and thrown away, and the reader waits for the next packet. After negotiation
					// the same data is a hard error.
					if (_version != null)
					{
						throw new SftpException(
							string.Format("Message with invalid length {0} was received.", streamLength),
							SftpExceptionStatus.ServerProtocolViolation);
					}

					_sftp.Log(LogLevel.Info, Rebex.Net.LogArea.Info, "Received invalid SFTP data, ignoring {0} bytes.", _receivedBytes);
					_receivedBytes = 0;
					continue;
				}

				break;
			}

			// receive packet
			EnsureReceived(packetLength);

			// read type
			var tag = _receivedBuffer[4];

			// read id
			var id = tag == PacketVersion ? 0 : ReadUInt32(_receivedBuffer, 5);

			// special-case asynchronous READ reply - written directly to the output
			// to save precious memcopy
			try
			{
				// A DATA reply for a registered reader is streamed straight out. A DATA reply for
				// a synchronous READ falls through and is parsed into a SftpDataPacket.
				if (tag == PacketData)
				{
					ReadRequest reader;
					lock (_receivedPackets.SyncRoot)
					{
						reader = _receivedPackets[id] as ReadRequest;
					}

					if (reader != null)
					{
						response = WriteDataReply(reader, _receivedBuffer, 4, packetLength - 4);
						return id;
					}
				}

				switch (tag)
				{
					case PacketVersion:
						response = new VersionMessage(_receivedBuffer, 4, packetLength - 4, _encoding);
						break;

					case PacketStatus:
						response = new StatusMessage(_receivedBuffer, 4, packetLength - 4, _encoding);
						break;

					case PacketHandle:
						response = new HandleMessage(_receivedBuffer, 4, packetLength - 4, _encoding);
						break;

					case PacketData:
						response = new SftpDataPacket(_receivedBuffer, 4, packetLength - 4, _encoding);
						break;

					case PacketName:
						response = new SftpNamePacket(_receivedBuffer, 4, packetLength - 4, _encoding, _version.Version, _workaroundWsFtp);
						break;

					case PacketAttributes:
						response = new SftpAttrsPacket(_receivedBuffer, 4, packetLength - 4, _encoding, _version.Version);
						break;

					default:
						throw new SftpException(string.Format(CultureInfo.InvariantCulture,
							"Unsupported reply {0} was received.", tag), SftpExceptionStatus.ServerProtocolViolation);
				}
			}
			finally
			{
				// Runs even when parsing throws, so the stream stays aligned on the next packet
				// boundary.
				_receivedBytes -= packetLength;
				Array.Copy(_receivedBuffer, packetLength, _receivedBuffer, 0, _receivedBytes);
			}

			return id;
		}

		private SftpMessage WriteDataReply(ReadRequest reader, byte[] buffer, int offset, int length)
		{
			// see Protocol-v3:
			// packet length  uint32
			// message type   byte
			// request id     uint32
			// data length    uint32
			// data           byte[data length]

			if (length < 9)
			{
				// length + 5 + 4
				throw new InvalidOperationException("Not enough data.");
			}

			// skip type + request id
			offset += 5;
			length -= 5;

			var count = (int)ReadUInt32(buffer, offset);
			offset += 4;
			length -= 4;

			// A single DATA payload may be at most 64 KiB. A negative value is what results from a
			// uint at or above 2^31.
			if (count > 0x10000 || count < 0)
			{
				throw new InvalidOperationException("Data too long.");
			}

			if (count > length)
			{
				throw new InvalidOperationException("Not enough data.");
			}

			try
			{
				var transferInfo = reader.Info;

				if (!transferInfo.Suspended)
				{
					var stream = transferInfo.Output;

					// LF becomes CRLF unless the byte before it, possibly from the previous
					// packet, was already CR. Example: "a\nb" is written as "a\r\nb".
					if (transferInfo.AddCr)
					{
						var start = offset;
						for (int i = 0; i < count; i++)
						{
							int pos = i + offset;

							if ((buffer[pos] == 10) && (transferInfo.LastByte != 13))
							{
								stream.Write(buffer, start, pos - start);
								stream.WriteByte(13); // CR
								stream.WriteByte(10); // LF
								start = pos + 1;
							}

							transferInfo.LastByte = buffer[pos];
						}

						stream.Write(buffer, start, count + offset - start);
					}
					else
					{
						stream.Write(buffer, offset, count);
					}

					// keep up with overall pace
					if (reader.Count != count)
					{
						transferInfo.Suspended = true;
					}
				}
			}
			catch (Exception ex)
			{
				reader.Error = ex;
			}

			return new SftpDataPacket(reader.RequestId, count);
		}

		/// <summary>
		/// Generate the next request ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		private uint NextRequestId()
		{
			_requestId++;
			if (_requestId == 0)
			{
				_requestId++;
			}

			return _requestId;
		}
	}
}
