/*
 * Runs the SFTP client protocol over either an SSH channel or a plain socket: it negotiates the
 * version, then sends length-prefixed request packets tagged with request ids and matches incoming
 * replies back to those ids. Each public operation builds a request, registers and sends it
 * through SendRequest and SendPacket, and waits in ReceiveReply, which reads one packet at a time
 * and parks replies meant for other ids in pendingRequests so several callers can wait at once.
 * qygzg or vrwvy must run first, since they set the transport and versionPacket that later calls
 * read. Pipelined reads (zsioj then ungaw) and writes (xwxsi then swuxq) split sending from
 * receiving, and data replies tied to a transfer are written to its output while being parsed
 * instead of being kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex;
using Rebex.Net;

namespace aymjo
{
	internal class yyapl
	{
		/// <summary>
		/// Owner that is told about every sent packet (sqpzt) and every reply with its request type
		/// (paslt), and that receives log messages through bctxa.
		/// </summary>
		readonly Sftp client;

		/// <summary>
		/// Milliseconds, compared with the Environment.TickCount difference in ReceiveReply; 60 *
		/// 1000 gives one minute until doxxd changes it.
		/// </summary>
		int timeout = 60 * 1000;
		Encoding encoding;
		lenzd serverKind;
		bool revertSymlinkArguments;
		/// <summary>
		/// Set only for lenzd.uglgh; while true the ropxm setter ignores new encodings, and the
		/// flag is also passed to xbbuw parsing.
		/// </summary>
		bool encodingFixed;
		/// <summary>
		/// Version offered in the init packet: 3 when the owner's settings disable SFTP v4,
		/// otherwise 4.
		/// </summary>
		int requestedVersion;
		qqjla channel;
		ISocket socket;
		/// <summary>
		/// Bytes read from the transport but not yet consumed; valid data always starts at index 0
		/// and spans receivedLength bytes, and EnsureReceived grows the array by doubling.
		/// </summary>
		byte[] receiveBuffer = new byte[32768];
		int receivedLength;
		const int InitialBufferSize = 32768;
		/// <summary>
		/// 2097152 bytes (2 MiB) is the largest packet, length prefix included, that ReadPacket
		/// accepts.
		/// </summary>
		const int MaxPacketLength = 2097152;
		/// <summary>
		/// Reused for every outgoing packet under sendLock; its encoding (lknpn) is kept equal to
		/// the encoding field.
		/// </summary>
		readonly xvixg sendStream;
		readonly object sendLock = new object();

		/// <summary>
		/// Ensures only one thread reads from the transport at a time; pendingRequests is locked
		/// inside it or on its own, never around it.
		/// </summary>
		readonly object receiveLock = new object();
		/// <summary>
		/// Maps request id to its entry: the request (vofmb), an optional transfer (edehm), and a
		/// reply slot (pdbfc) filled when another thread reads this id's reply first.
		/// </summary>
		readonly Dictionary<uint, owujl> pendingRequests = new Dictionary<uint, owujl>();

		int lastRequestId;
		/// <summary>
		/// TickCount of construction or of the last successful receive, exposed through vnkdr.
		/// </summary>
		int lastActivity;
		zityz versionPacket;
		bool posixRenameSupported;
		bool statvfsSupported;
		bool hardlinkSupported;
		bool fsyncSupported;

		public int doxxd { set { timeout = value; } }
		public int aaews => versionPacket.nsnqz;

		public Encoding ropxm
		{
			set
			{
				if (encodingFixed)
					return;
				encoding = value;
				sendStream.lknpn = value;
			}
		}

		public int vnkdr => lastActivity;

		/// <summary>
		/// Masking with int.MaxValue keeps ids positive across overflow: when lastRequestId is
		/// int.MaxValue, the increment wraps to int.MinValue, the mask gives 0, and the id becomes
		/// 0x80000000 instead. 0 is avoided because ReadPacket returns 0 for the version packet.
		/// </summary>
		uint NextRequestId()
		{
			uint id = (uint)(Interlocked.Increment(ref lastRequestId) & int.MaxValue);
			if (id == 0)
				id = 0x80000000u;
			return id;
		}

		/// <summary>
		/// Kind uglgh forces UTF-8 and locks the encoding, gstbr defaults to UTF-8 but allows
		/// changes, and uoxcd or mmcnr swap symlink arguments whatever the settings say.
		/// </summary>
		public yyapl(Sftp owner, Encoding defaultEncoding, lenzd kind)
		{
			revertSymlinkArguments = owner.Settings.RevertSymlinkArguments;
			switch (kind)
			{
				case lenzd.uglgh:
					encodingFixed = true;
					defaultEncoding = Encoding.UTF8;
					break;
				case lenzd.gstbr:
					defaultEncoding = Encoding.UTF8;
					break;
				case lenzd.uoxcd:
				case lenzd.mmcnr:
					revertSymlinkArguments = true;
					break;
			}
			client = owner;
			encoding = defaultEncoding;
			sendStream = new xvixg(defaultEncoding);
			requestedVersion = owner.Settings.DisableSftp4 ? 3 : 4;
			serverKind = kind;
			lastActivity = Environment.TickCount;
		}

		public SftpServerType qygzg(qqjla sessionChannel, SftpServerType defaultType, hvwwc state)
		{
			channel = sessionChannel;
			return Initialize(defaultType, state);
		}

		public SftpServerType vrwvy(ISocket sessionSocket, hvwwc state)
		{
			socket = sessionSocket;
			return Initialize(SftpServerType.Unknown, state);
		}

		/// <summary>
		/// Sends the init packet and requires the first reply to be the version packet; any other
		/// reply makes CheckReply throw. Until versionPacket is set, ReadPacket discards malformed
		/// data instead of failing.
		/// </summary>
		SftpServerType Initialize(SftpServerType defaultType, hvwwc state)
		{
			yfdkf init = new yfdkf(requestedVersion);
			SendPacket(init, state);

			jxecc reply;
			ReadPacket(out reply);
			client.paslt(init.GetType(), reply, state);
			CheckReply(reply, typeof(zityz));
			versionPacket = (zityz)reply;
			versionPacket.iivyy = serverKind;

			Encoding ascii = EncodingTools.ASCII;
			// Versions above 3 always use UTF-8; for v3 a charset extension may pick another
			// encoding, and a name GetEncoding cannot resolve leaves the current encoding
			// unchanged.
			if (versionPacket.nsnqz > 3)
			{
				encoding = Encoding.UTF8;
			}
			else
			{
				string charset = versionPacket.ghqvt("charset@sftp.ws", ascii);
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
			sendStream.lknpn = encoding;

			string platform = "";
			string newline = versionPacket.ghqvt("newline", ascii);
			if (newline == null)
				newline = versionPacket.ghqvt("newline@sftp.ws", ascii);

			SftpServerType serverType;
			// The newline extension decides the platform, e.g. "\r\n" gives Windows; with no
			// newline extension the caller's defaultType is used, which is Unknown on the socket
			// path.
			if (newline == "\r\n")
			{
				serverType = SftpServerType.Windows;
			}
			else if (newline == "\n")
			{
				serverType = SftpServerType.Unix;
			}
			else if (newline == null)
			{
				serverType = defaultType;
			}
			else
			{
				serverType = SftpServerType.Unknown;
				platform = " on an unknown platform";
			}

			// An advertised posix-rename overrides the newline result with Unix, swaps symlink
			// arguments, and lets qdfhe use the posix rename for overwrites.
			if (versionPacket.ghqvt("posix-rename@openssh.com", ascii) == "1")
			{
				serverType = SftpServerType.Unix;
				posixRenameSupported = true;
				revertSymlinkArguments = true;
			}
			if (versionPacket.ghqvt("statvfs@openssh.com", ascii) == "2")
				statvfsSupported = true;
			if (versionPacket.ghqvt("hardlink@openssh.com", ascii) == "1")
				hardlinkSupported = true;
			if (versionPacket.ghqvt("fsync@openssh.com", ascii) == "1")
				fsyncSupported = true;

			// Only Windows and Unix replace the platform text; an unrecognised newline keeps " on
			// an unknown platform", while Unknown taken from defaultType logs no platform, e.g.
			// "Using SFTP v3 on a Unix-like platform."
			switch (serverType)
			{
				case SftpServerType.Windows:
					platform = " on a Windows-like platform";
					break;
				case SftpServerType.Unix:
					platform = " on a Unix-like platform";
					break;
			}

			client.bctxa(LogLevel.Info, "Info", "Using SFTP v{0}{1}.", new object[] { versionPacket.nsnqz, platform });
			return serverType;
		}

		/// <summary>
		/// A status 2 (no such file) reply yields null only when throwIfMissing is false; every
		/// other status goes to CheckReply and throws.
		/// </summary>
		public eswas kxphy(string path, dwqwe mode, bool throwIfMissing, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new hnwej(id, path, mode, versionPacket), id, state);
			sxozg status = reply as sxozg;
			if (status != null && status.fhpuf == 2 && !throwIfMissing)
				return null;
			CheckReply(reply, typeof(garoc));
			return new eswas(((garoc)reply).bsmca);
		}

		/// <summary>
		/// When throwOnError is false, any status reply returns null and the caller inspects it
		/// through status.
		/// </summary>
		public eswas ppfyo(string path, bool throwOnError, out sxozg status, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new spmna(id, path), id, state);
			status = reply as sxozg;
			if (status != null && !throwOnError)
				return null;
			CheckReply(reply, typeof(garoc));
			return new eswas(((garoc)reply).bsmca);
		}

		/// <summary>
		/// ignoreErrors only swallows exceptions raised by Execute itself; an error status in the
		/// reply still reaches CheckReply and throws.
		/// </summary>
		public void olkje(eswas handle, bool ignoreErrors, hvwwc state)
		{
			uint id = NextRequestId();
			psvdi request = new psvdi(id, handle.wpugl);
			jxecc reply;
			try
			{
				reply = Execute(request, id, state);
			}
			catch
			{
				if (ignoreErrors)
					return;
				throw;
			}
			CheckReply(reply, null);
		}

		/// <summary>
		/// Status 1 (end of file) returns null; other statuses throw through CheckReply.
		/// </summary>
		public byte[] hlflj(eswas handle, long offset, int length, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new bsxtb(id, handle.wpugl, offset, length), id, state);
			sxozg status = reply as sxozg;
			if (status != null && status.fhpuf == 1u)
				return null;
			CheckReply(reply, typeof(ozdmk));
			return ((ozdmk)reply).cnivt;
		}

		/// <summary>
		/// Pipelined read: the id is stored on transfer so ProcessDataReply can build the reply,
		/// and ungaw must later be called with this id to collect it.
		/// </summary>
		public void zsioj(eswas handle, long offset, int length, uigca transfer, hvwwc state)
		{
			uint id = NextRequestId();
			transfer.jnbzd = id;
			bsxtb request = new bsxtb(id, handle.wpugl, offset, length);
			SendRequest(request, id, transfer, state);
		}

		/// <summary>
		/// Blocks until the reply for requestId arrives; end of file gives null, otherwise the
		/// daisq value of the data reply.
		/// </summary>
		public int? ungaw(uint requestId, hvwwc state)
		{
			jxecc reply = ReceiveReply(requestId, false);
			client.paslt(typeof(bsxtb), reply, state);
			sxozg status = reply as sxozg;
			if (status != null && status.fhpuf == 1u)
				return null;
			CheckReply(reply, typeof(ozdmk));
			return ((ozdmk)reply).daisq;
		}

		public void fuvbp(eswas handle, long offset, byte[] buffer, int bufferOffset, int count, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new fkrbn(id, handle.wpugl, offset, buffer, bufferOffset, count), id, state);
			CheckReply(reply, null);
		}

		/// <summary>
		/// Returns the id that must be passed to swuxq to collect and check the reply.
		/// </summary>
		public uint xwxsi(eswas handle, long offset, byte[] buffer, int bufferOffset, int count, hvwwc state)
		{
			uint id = NextRequestId();
			fkrbn request = new fkrbn(id, handle.wpugl, offset, buffer, bufferOffset, count);
			SendRequest(request, id, null, state);
			return id;
		}

		public void swuxq(uint requestId, hvwwc state)
		{
			jxecc reply = ReceiveReply(requestId, false);
			client.paslt(typeof(fkrbn), reply, state);
			CheckReply(reply, null);
		}

		/// <summary>
		/// When throwOnError is false, any status reply returns null.
		/// </summary>
		public SftpItem nliwm(eswas handle, ymxsx attributeFlags, bool throwOnError, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new ovoem(id, handle.wpugl, attributeFlags, versionPacket.nsnqz), id, state);
			if (reply is sxozg && !throwOnError)
				return null;
			CheckReply(reply, typeof(aonuo));
			return new SftpItem(null, null, ((aonuo)reply).ufhjv);
		}

		/// <summary>
		/// Statuses 2 and 10 both count as missing, 3 as denied and 4 as failure; any other status,
		/// or a disabled flag, falls through to CheckReply.
		/// </summary>
		public SftpItem vzucx(string path, bool resolveLinks, bool throwIfMissing, bool throwIfDenied, bool throwOnFailure, ymxsx attributeFlags, out sxozg status, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new ifjbt(id, path, resolveLinks, attributeFlags, versionPacket.nsnqz), id, state);
			status = reply as sxozg;
			if (status != null)
			{
				if (status.fhpuf == 2 && !throwIfMissing)
					return null;
				if (status.fhpuf == 10 && !throwIfMissing)
					return null;
				if (status.fhpuf == 3 && !throwIfDenied)
					return null;
				if (status.fhpuf == 4 && !throwOnFailure)
					return null;
			}
			CheckReply(reply, typeof(aonuo));
			return new SftpItem(path, path, ((aonuo)reply).ufhjv);
		}

		public void zzdge(string path, SftpAttributes attributes, hvwwc state)
		{
			// twzeb checks that the attributes fit the negotiated version before anything is sent.
			if (!attributes.twzeb(versionPacket.nsnqz))
				throw new SftpException("Date is outside the range suitable for SFTP v3.", SftpExceptionStatus.OperationFailure);
			uint id = NextRequestId();
			jxecc reply = Execute(new rqkxh(id, path, attributes, versionPacket), id, state);
			CheckReply(reply, null);
		}

		public void cdfai(eswas handle, SftpAttributes attributes, hvwwc state)
		{
			if (!attributes.twzeb(versionPacket.nsnqz))
				throw new SftpException("Date is outside the range suitable for SFTP v3.", SftpExceptionStatus.OperationFailure);
			uint id = NextRequestId();
			jxecc reply = Execute(new fpbrb(id, handle.wpugl, attributes, versionPacket), id, state);
			CheckReply(reply, null);
		}

		/// <summary>
		/// Status 1 (end of file) returns null, which marks the end of a directory listing.
		/// </summary>
		public SftpItem[] cmixg(eswas handle, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new wmjyj(id, handle.wpugl), id, state);
			sxozg status = reply as sxozg;
			if (status != null && status.fhpuf == 1u)
				return null;
			CheckReply(reply, typeof(xbbuw));
			return ((xbbuw)reply).qzhzt;
		}

		public void aklqc(string path, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new julwo(id, path), id, state);
			CheckReply(reply, null);
		}

		public void omued(string path, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new mjqhk(id, path, versionPacket), id, state);
			CheckReply(reply, null);
		}

		public void dcqbt(string path, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new ylesg(id, path), id, state);
			CheckReply(reply, null);
		}

		public void qdfhe(string oldPath, string newPath, bool overwrite, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc request;
			// The posix rename is used only when overwriting and the server advertised it;
			// otherwise the standard rename request is sent.
			if (overwrite && posixRenameSupported)
				request = new anyau(id, oldPath, newPath);
			else
				request = new fwbwr(id, oldPath, newPath);
			jxecc reply = Execute(request, id, state);
			CheckReply(reply, null);
		}

		/// <summary>
		/// Error statuses are returned through error rather than thrown; the expected reply type
		/// comes from request.ycsjz.
		/// </summary>
		public byte[] fujok(avybx algorithms, string path, long offset, long length, int blockSize, out string algorithm, out SftpException error, hvwwc state)
		{
			uint id = NextRequestId();
			awowc request = new awowc(id, algorithms, path, offset, length, blockSize);
			jxecc reply = Execute(request, id, state);
			sxozg status = reply as sxozg;
			if (status != null)
			{
				algorithm = null;
				error = new SftpException(status, aaews);
				return null;
			}
			CheckReply(reply, request.ycsjz);
			aibqe result = (aibqe)reply;
			algorithm = result.glmnf;
			error = null;
			return result.qehvi;
		}

		public SftpFileSystemInfo rvojz(string path, hvwwc state)
		{
			uint id = NextRequestId();
			zrymr request;
			// Uses the statvfs extension when the server advertised version "2" of it, otherwise
			// qmdks; both replies are cast to fvrpm.
			if (statvfsSupported)
				request = new qbjsy(id, path);
			else
				request = new qmdks(id, path);
			jxecc reply = Execute(request, id, state);
			CheckReply(reply, request.ycsjz);
			return ((fvrpm)reply).srolo();
		}

		public void kilyt(string path, string target, hvwwc state)
		{
			// Throws without sending anything when the server did not advertise the extension.
			if (hardlinkSupported)
			{
				uint id = NextRequestId();
				zrymr request = new lvfux(id, path, target);
				jxecc reply = Execute(request, id, state);
				CheckReply(reply, request.ycsjz);
				return;
			}
			throw new SftpException(yvbhm.qjjot("The '{0}' extension is not supported.", (object)"hardlink@openssh.com"), SftpExceptionStatus.OperationFailure);
		}

		public void cvbog(eswas handle, hvwwc state)
		{
			// Like kilyt, fails before sending when the fsync extension was not advertised.
			if (fsyncSupported)
			{
				uint id = NextRequestId();
				zrymr request = new ijzch(id, handle.wpugl);
				jxecc reply = Execute(request, id, state);
				CheckReply(reply, request.ycsjz);
				return;
			}
			throw new SftpException(yvbhm.qjjot("The '{0}' extension is not supported.", (object)"fsync@openssh.com"), SftpExceptionStatus.OperationFailure);
		}

		public string tgupc(string path, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new rppka(id, path), id, state);
			CheckReply(reply, typeof(xbbuw));
			SftpItem[] items = ((xbbuw)reply).qzhzt;
			// A name reply must contain exactly one item; zero or several items is a protocol
			// violation.
			if (items.Length != 1)
				throw new SftpException("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);
			return items[0].Name;
		}

		public string lehxx(string path, bool throwOnFailure, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new awikp(id, path), id, state);
			sxozg status = reply as sxozg;
			// Status 2 always returns null; status 4 returns null only when throwOnFailure is
			// false.
			if (status != null && (status.fhpuf == 2 || (!throwOnFailure && status.fhpuf == 4)))
				return null;
			CheckReply(reply, typeof(xbbuw));
			SftpItem[] items = ((xbbuw)reply).qzhzt;
			if (items.Length != 1)
				throw new SftpException("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);
			return items[0].Name;
		}

		public void crsyc(string path, string target, hvwwc state)
		{
			uint id = NextRequestId();
			jxecc reply = Execute(new ysnah(id, path, target, revertSymlinkArguments), id, state);
			CheckReply(reply, null);
		}

		/// <summary>
		/// A reply of the expected type passes; a non-status reply of another type, or a non-zero
		/// status, throws; a zero status passes only when expectedType is null, i.e. for operations
		/// whose success reply is a plain status.
		/// </summary>
		void CheckReply(jxecc reply, Type expectedType)
		{
			if (reply.GetType() == expectedType)
				return;

			sxozg status = reply as sxozg;
			if (status == null)
			{
				throw new SftpException(yvbhm.qjjot("Unexpected reply {0} was received.", reply.GetType().Name), SftpExceptionStatus.ServerProtocolViolation);
			}
			if (status.fhpuf != 0)
			{
				throw new SftpException(status, aaews);
			}
			if (expectedType == null)
				return;
			throw new SftpException(yvbhm.qjjot("Unexpected reply {0} was received.", reply.GetType().Name), SftpExceptionStatus.ServerProtocolViolation);
		}

		/// <summary>
		/// Reserves four bytes, serialises the packet after them, then back-fills the big-endian
		/// length excluding the prefix: a 9-byte body leaves Length 13, so num is 9, the header is
		/// 00 00 00 09 and 13 bytes are sent.
		/// </summary>
		void SendPacket(jxecc packet, hvwwc state)
		{
			lock (sendLock)
			{
				sendStream.SetLength(0L);
				sendStream.WriteByte(0);
				sendStream.WriteByte(0);
				sendStream.WriteByte(0);
				sendStream.WriteByte(0);
				packet.rdewg(sendStream);
				byte[] buffer = sendStream.GetBuffer();
				int num = (int)sendStream.Length - 4;
				buffer[0] = (byte)((num >> 24) & 0xFF);
				buffer[1] = (byte)((num >> 16) & 0xFF);
				buffer[2] = (byte)((num >> 8) & 0xFF);
				buffer[3] = (byte)(num & 0xFF);
				if (channel != null)
				{
					channel.laodu(buffer, 0, num + 4);
				}
				else
				{
					socket.Send(buffer, 0, num + 4, SocketFlags.None);
				}
				sendStream.SetLength(0L);
			}
			// Called after the lock is released, so this notification does not block other
			// senders.
			client.sqpzt(packet, state);
		}

		/// <summary>
		/// The entry is added before sending so that a reply read by another thread is recognised,
		/// and removed again if sending fails so no stale id remains.
		/// </summary>
		void SendRequest(jxecc request, uint id, uigca transfer, hvwwc state)
		{
			lock (pendingRequests)
			{
				pendingRequests.Add(id, new owujl(request, transfer));
			}
			try
			{
				SendPacket(request, state);
			}
			catch
			{
				lock (pendingRequests)
				{
					pendingRequests.Remove(id);
				}
				throw;
			}
		}

		jxecc Execute(jxecc request, uint id, hvwwc state)
		{
			SendRequest(request, id, null, state);
			jxecc reply = ReceiveReply(id, false);
			client.paslt(request.GetType(), reply, state);
			return reply;
		}

		/// <summary>
		/// Each pass checks whether another thread already stored this reply, otherwise reads one
		/// packet; a reply for another id is parked on that id's entry and the loop repeats. In
		/// poll mode it returns null when nothing is buffered and the transport is not readable, or
		/// after parking one packet. The timeout is checked only between packets, since ReadPacket
		/// itself blocks.
		/// </summary>
		jxecc ReceiveReply(uint id, bool poll)
		{
			int start = Environment.TickCount;
			while (true)
			{
				lock (receiveLock)
				{
					lock (pendingRequests)
					{
						jxecc stored = pendingRequests[id].pdbfc;
						if (stored != null)
						{
							pendingRequests.Remove(id);
							return stored;
						}
					}

					if (poll && receivedLength == 0)
					{
						bool ready;
						if (channel != null)
							ready = channel.lmzbe.Poll(0, SocketSelectMode.SelectRead);
						else
							ready = socket.Poll(0, SocketSelectMode.SelectRead);
						if (!ready)
							return null;
					}

					jxecc reply;
					uint replyId = ReadPacket(out reply);
					lock (pendingRequests)
					{
						if (replyId == id)
						{
							pendingRequests.Remove(id);
							return reply;
						}
						owujl entry;
						// A reply whose id is not pending, or whose slot is already filled, breaks
						// the id matching and is a protocol violation.
						if (!pendingRequests.TryGetValue(replyId, out entry) || entry.pdbfc != null)
						{
							throw new SftpException("Reply for an unknown request was received.", SftpExceptionStatus.ServerProtocolViolation);
						}
						entry.pdbfc = reply;
					}
				}

				if (poll)
					return null;

				if (Environment.TickCount - start > timeout)
					throw new SftpException("Timeout exceeded.", SftpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Grows the buffer by doubling, e.g. 32768 for a count of 100000 becomes 65536, then
		/// 131072, keeping received bytes. Reads fill all free space, so bytes beyond count may
		/// arrive and stay for the next packet; a read of 0 means the peer closed.
		/// </summary>
		void EnsureReceived(int count)
		{
			if (count > receiveBuffer.Length)
			{
				int size = receiveBuffer.Length;
				while (size < count)
					size *= 2;
				byte[] buffer = new byte[size];
				Array.Copy(receiveBuffer, 0, buffer, 0, receivedLength);
				receiveBuffer = buffer;
			}

			while (receivedLength < count)
			{
				int read;
				if (channel != null)
					read = channel.elale(receiveBuffer, receivedLength, receiveBuffer.Length - receivedLength);
				else
					read = socket.Receive(receiveBuffer, receivedLength, receiveBuffer.Length - receivedLength, SocketFlags.None);
				if (read == 0)
				{
					throw new SftpException("The server has closed the connection.", SftpExceptionStatus.ConnectionClosed);
				}
				lastActivity = Environment.TickCount;
				receivedLength += read;
			}
		}

		/// <summary>
		/// Reads a big-endian 32-bit value at p1, e.g. bytes 00 00 01 02 give 258.
		/// </summary>
		public static uint wikra(byte[] p0, int p1)
		{
			return (uint)((p0[p1] << 24) + (p0[p1 + 1] << 16) + (p0[p1 + 2] << 8) + p0[p1 + 3]);
		}

		/// <summary>
		/// The length field must be at least 5 (type byte plus 4-byte id) and the whole packet at
		/// most MaxPacketLength. Before version negotiation a bad length discards everything
		/// buffered and retries; afterwards it throws. Returns the reply's request id, or 0 for the
		/// version packet.
		/// </summary>
		uint ReadPacket(out jxecc packet)
		{
			int packetLength;
			while (true)
			{
				EnsureReceived(4);
				uint length = wikra(receiveBuffer, 0);
				if (length >= 5)
				{
					packetLength = (int)length + 4;
					if (packetLength <= MaxPacketLength)
					{
						EnsureReceived(packetLength);
						break;
					}
				}
				if (versionPacket != null)
				{
					throw new SftpException(yvbhm.qjjot("Message with invalid length {0} was received.", (object)length), SftpExceptionStatus.ServerProtocolViolation);
				}
				client.bctxa(LogLevel.Info, "Info", "Received invalid SFTP data, ignoring {0} bytes.", new object[] { receivedLength });
				receivedLength = 0;
			}

			try
			{
				byte type = receiveBuffer[4];
				// Type 2 is the version reply, which carries no request id.
				if (type == 2)
				{
					packet = new zityz(receiveBuffer, 4, packetLength - 4, encoding);
					return 0u;
				}

				uint requestId = wikra(receiveBuffer, 5);
				owujl entry;
				uigca transfer;
				lock (pendingRequests)
				{
					if (!pendingRequests.TryGetValue(requestId, out entry) || entry.pdbfc != null)
					{
						throw new SftpException("Reply for an unknown request was received.", SftpExceptionStatus.ServerProtocolViolation);
					}
					// Only data replies (type 103) use the entry's transfer.
					transfer = (type != 103) ? null : entry.edehm;
				}

				switch (type)
				{
					case 101:
						packet = new sxozg(receiveBuffer, 4, packetLength - 4, encoding);
						break;
					case 102:
						packet = new garoc(receiveBuffer, 4, packetLength - 4, encoding);
						break;
					case 103:
						if (transfer != null)
						{
							packet = ProcessDataReply(transfer, receiveBuffer, 4, packetLength - 4);
						}
						else
						{
							packet = new ozdmk(receiveBuffer, 4, packetLength - 4, encoding);
						}
						break;
					case 104:
						packet = new xbbuw(receiveBuffer, 4, packetLength - 4, encoding, versionPacket.nsnqz, encodingFixed);
						break;
					case 105:
						packet = new aonuo(receiveBuffer, 4, packetLength - 4, encoding, versionPacket.nsnqz);
						break;
					case 201:
						{
							// Extended replies can only be parsed by the request that asked for
							// them, so that request must be a zrymr.
							zrymr extended = entry.vofmb as zrymr;
							if (extended == null)
							{
								throw new SftpException("Unexpected reply {0} was received.", SftpExceptionStatus.ServerProtocolViolation);
							}
							packet = extended.duacf(receiveBuffer, 4, packetLength - 4, encoding);
							break;
						}
					default:
						throw new SftpException(yvbhm.qjjot("Unsupported reply {0} was received.", (object)type), SftpExceptionStatus.ServerProtocolViolation);
				}
				return requestId;
			}
			finally
			{
				// Runs even when parsing throws, so the consumed packet is always removed and the
				// remaining bytes are shifted to the front.
				receivedLength -= packetLength;
				Array.Copy(receiveBuffer, packetLength, receiveBuffer, 0, receivedLength);
			}
		}

		/// <summary>
		/// offset points at the type byte: 1 type byte and a 4-byte id are skipped, then a 4-byte
		/// data length is read, so 9 bytes are the minimum. E.g. count 20 with dataLength 11 leaves
		/// count 11 after the header, which is enough.
		/// </summary>
		jxecc ProcessDataReply(uigca transfer, byte[] buffer, int offset, int count)
		{
			if (count < 9)
			{
				throw new InvalidOperationException("Not enough data.");
			}
			offset += 5;
			count -= 5;
			int dataLength = (int)wikra(buffer, offset);
			offset += 4;
			count -= 4;
			if (dataLength > 65536 || dataLength < 0)
			{
				throw new InvalidOperationException("Data too long.");
			}
			if (dataLength > count)
			{
				throw new InvalidOperationException("Not enough data.");
			}

			try
			{
				ultfe target = transfer.aevpe;
				if (!target.oypdn)
				{
					Stream output = target.jcxrw;
					// Text mode inserts a CR before every LF not preceded by CR, with the previous
					// byte kept in ypszp across packets: "a\nb" after a non-CR byte writes "a",
					// CR, LF, then "b".
					if (target.yowdj)
					{
						int start = offset;
						for (int i = 0; i < dataLength; i++)
						{
							int position = i + offset;
							if (buffer[position] == 10 && target.ypszp != 13)
							{
								output.Write(buffer, start, position - start);
								output.WriteByte(13);
								output.WriteByte(10);
								start = position + 1;
							}
							target.ypszp = buffer[position];
						}
						output.Write(buffer, start, dataLength + offset - start);
					}
					else
					{
						output.Write(buffer, offset, dataLength);
					}
					// A data length different from utifa sets oypdn, after which later data
					// replies for this target are not written.
					if (transfer.utifa != dataLength)
					{
						target.oypdn = true;
					}
				}
			}
			catch (Exception ex)
			{
				// Write failures are stored on the transfer instead of thrown, so packet parsing
				// and reply matching go on.
				transfer.buxqp = ex;
			}
			// The reply carries only the transfer's id and the data length, since the data was
			// already written to the output.
			return new ozdmk(transfer.jnbzd, dataLength);
		}
	}
}
