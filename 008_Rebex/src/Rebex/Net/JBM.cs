/*
 * Implements the client side of SFTP over either a transport channel or a plain socket, as
 * length-prefixed packets matched to their replies by request ID. AE must run first: it sends the
 * init packet and reads the server's version packet, which sets the encoding, the platform type
 * and the optional features. Each operation then takes a fresh request ID and builds a request
 * object, and Execute sends it, waits for the reply and hands it to CheckReply. Pipelined reads
 * and writes split sending (TE, JE, SZ) from waiting (VE, BE, QZ), sharing the pending table
 * across threads. Data replies that carry transfer state are streamed straight into the transfer's
 * output by ReadData. The message classes below either serialize a request through VN or parse a
 * reply from the receive buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.IO;

namespace Rebex.Net {
	// General SFTP protocol implementation.

	internal class JBM {
		/// <summary>
		/// Starting size of the receive buffer; FillBuffer doubles it whenever a message needs more
		/// room.
		/// </summary>
		const int DefaultBufferSize = 32768; // default buffer size
		/// <summary>
		/// ReceiveMessage accepts a length field of at most this minus 4, so a whole message plus
		/// its 4-byte prefix fits in this many bytes.
		/// </summary>
		const int MaxMessageLength = 0x200000; // 2 MiB

		private readonly Sftp sftp;
		private Encoding encoding;
		private XEY mode;
		/// <summary>
		/// Starts from the settings, is forced on in modes M and B and when the server advertises
		/// posix-rename, and is passed to every VPY request built by WZ.
		/// </summary>
		private bool revertSymlinkArguments; // revert arguments of the symlink request
		/// <summary>
		/// Proposed version sent in the init packet: 3 when DisableSftp4 is set, otherwise 4. The
		/// version actually in use is read from serverVersion.CY.
		/// </summary>
		private int version; // SFTP version
		/// <summary>
		/// Set only in mode D. It makes the SE setter a no-op and is passed to DPY when name
		/// replies are parsed.
		/// </summary>
		private bool utf8Only; // UTF-8 strings only
		private PBM channel; // (optional) transport channel
		private ISocket socket; // socket (used if channel is null)
		private int timeout = 60 * 1000; // read timeout
		/// <summary>
		/// Count of valid bytes at the start of buffer; after each message ReceiveMessage shifts
		/// the leftover bytes to index 0.
		/// </summary>
		private int bufferedBytes; // number of bytes in the buffer
		private readonly BO output; // output stream for sending data
		private byte[] buffer = new byte[DefaultBufferSize]; // buffer for reading data
		private readonly object sendLock = new object(); // synchronization object for sending
		private readonly object receiveLock = new object(); // synchronization object for receiving
		/// <summary>
		/// Keyed by request ID. An entry's M holds a reply that another waiting thread received,
		/// until its owner collects it. Its U holds transfer state that makes DATA replies stream
		/// through ReadData.
		/// </summary>
		private readonly Dictionary<uint, RBM> pending = new Dictionary<uint, RBM>(); // sent messages waiting for replies
		private int lastRequestId; // last used request ID
		/// <summary>
		/// Environment.TickCount at the last successful read in FillBuffer, exposed through QE.
		/// </summary>
		private int lastReceived; // receive timestamp of the last message received from the remote party
		/// <summary>
		/// Stays null until Initialize parses the server's version packet; until then
		/// ReceiveMessage discards data with an invalid length instead of throwing.
		/// </summary>
		private GPY serverVersion; // initialization packet sent by the server
		private bool posixRenameSupported; // POSIX rename is supported by the server
		private bool statvfsSupported; // statvfs is supported by the server

		/// <summary>
		/// Mode D forces UTF-8 and locks it against SE, mode J starts with UTF-8 but still allows
		/// SE to change it, modes M and B only force reverted symlink arguments, and any other mode
		/// keeps the given encoding.
		/// </summary>
		public JBM (Sftp sftp, Encoding encoding, XEY mode) {
			revertSymlinkArguments = sftp.Settings.RevertSymlinkArguments;
			switch (mode) {
				case XEY.D:
					utf8Only = true;
					encoding = Encoding.UTF8;
					break;
				case XEY.J:
					encoding = Encoding.UTF8;
					break;
				case XEY.M:
				case XEY.B:
					revertSymlinkArguments = true;
					break;
			}
			this.sftp = sftp;
			this.encoding = encoding;
			output = new BO (this.encoding);
			version = sftp.Settings.DisableSftp4 ? 3 : 4;
			this.mode = mode;
			lastReceived = Environment.TickCount;
		}

		/// <summary>
		/// Read timeout in milliseconds; WaitForReply checks it between received messages.
		/// </summary>
		public int FE {
			set {
				timeout = value;
			}
		}

		/// <summary>
		/// Negotiated protocol version; only usable after AE has completed, because serverVersion
		/// is null before that.
		/// </summary>
		public int KE {
			get {
				return serverVersion.CY;
			}
		}

		/// <summary>
		/// Also updates the output stream so later requests are encoded the same way; ignored
		/// entirely in UTF-8-only mode.
		/// </summary>
		public Encoding SE {
			set {
				if (utf8Only) return;
				encoding = value;
				output.M = value;
			}
		}

		public int QE {
			get {
				return lastReceived;
			}
		}

		/// <summary>
		/// ID 0 is what ReceiveMessage reports for SSH_FXP_VERSION, so request IDs are kept
		/// distinct from it.
		/// </summary>
		private uint NextRequestId () {
			// never returns zero
			uint nextId = (uint)(Interlocked.Increment (ref lastRequestId) & int.MaxValue);
			// After 2147483647 calls the counter is int.MaxValue and yields 0x7FFFFFFF; the next
			// increment wraps to int.MinValue, which masks to 0 and is replaced by 0x80000000.
			if (nextId == 0) nextId = 0x80000000;
			return nextId;
		}

		/// <summary>
		/// Binds to an SSH channel; the given serverType is used when the server sends no newline
		/// extension.
		/// </summary>
		public SftpServerType AE (PBM channel, SftpServerType serverType, JJM context) {
			this.channel = channel;
			return Initialize (serverType, context);
		}

		/// <summary>
		/// Binds to a raw socket; with no newline extension the type stays Unknown.
		/// </summary>
		public SftpServerType AE (ISocket socket, JJM context) {
			this.socket = socket;
			return Initialize (SftpServerType.Unknown, context);
		}

		/// <summary>
		/// The init packet goes through SendMessage rather than SendRequest because the version
		/// reply carries no request ID and is never looked up in pending.
		/// </summary>
		private SftpServerType Initialize (SftpServerType defaultType, JJM context) {
			ZPY init = new ZPY (version);
			SendMessage (init, context);
			PD reply;
			ReceiveMessage (out reply);
			// Reports the exchange through sftp.XD, as Execute does for every other reply.
			sftp.XD (init.GetType (), reply, context);
			CheckReply (reply, typeof (GPY));
			serverVersion = (GPY) reply;
			serverVersion.DY = mode;
			// Extension values such as charset and newline are decoded as ASCII, not with the
			// connection encoding.
			var ascii = EncodingTools.ASCII;
			// UTF-8 support & change of platform type
			if (serverVersion.CY > 3) {
				// for SFTP versions greater than 3, the user-defined character set is obsolete
				encoding = Encoding.UTF8; // for sure
			} else {
				string charset;
				// The charset extension is honoured only for version 3 or lower. An unknown
				// charset name makes GetEncoding throw, and the empty catch then leaves the
				// current encoding in place.
				if ((charset = serverVersion.RY ("charset@sftp.ws", ascii)) != null)
					try {
						encoding = EncodingTools.GetEncoding (charset);
					} catch {
					}
			}
			// From here on requests are serialized with the negotiated encoding.
			output.M = encoding;
			string platform = "";
			SftpServerType serverType;
			string newline = serverVersion.RY ("newline", ascii) ?? serverVersion.RY ("newline@sftp.ws", ascii);
			if (newline != null) {
				switch (newline) {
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
			} else {
				serverType = defaultType;
			}
			// A value of "1" overrides the newline result to Unix, even after "\r\n". It also
			// enables XPY in IZ and forces reverted symlink arguments.
			if ("1" == serverVersion.RY ("posix-rename@openssh.com", ascii)) {
				serverType = SftpServerType.Unix;
				posixRenameSupported = true;
				revertSymlinkArguments = true;
			}
			// Only the exact value "2" enables the statvfs request in XZ.
			if ("2" == serverVersion.RY ("statvfs@openssh.com", ascii)) statvfsSupported = true;

			// An Unknown type that came from the newline switch keeps its text; an Unknown
			// fallback logs with an empty platform string.
			switch (serverType) {
				case SftpServerType.Windows:
					platform = " on a Windows-like platform";
					break;
				case SftpServerType.Unix:
					platform = " on a Unix-like platform";
					break;
			}
			sftp.LQ (Rebex.LogLevel.Info, "Info", "Using SFTP v{0}{1}.", serverVersion.CY, platform);
			return serverType;
		}

		/// <summary>
		/// Sends a path-and-flags request and wraps the returned handle bytes in a CBM. Status 2
		/// yields null when throwIfMissing is false; any other status throws through CheckReply.
		/// </summary>
		public CBM LE (string path, BPY flags, bool throwIfMissing, JJM context) {
			var requestId = NextRequestId ();
			PEY request = new PEY (requestId, path, flags, serverVersion);
			PD reply = Execute (request, requestId, context);
			NPY status = reply as NPY;
			if (status != null) {
				if (status.BY == 2 && !throwIfMissing) return null; // SSH_FX_NO_SUCH_FILE
			}
			CheckReply (reply, typeof (MPY));
			MPY handle = (MPY) reply;
			return new CBM (handle.PU);
		}

		/// <summary>
		/// Opens a directory. When throwOnError is false, any status reply returns null and is
		/// passed back through status; on success status is null.
		/// </summary>
		public CBM OE (string path, bool throwOnError, out NPY status, JJM context) {
			var requestId = NextRequestId ();
			UPY request = new UPY (requestId, path);
			PD reply = Execute (request, requestId, context);
			status = reply as NPY;
			if (status != null && !throwOnError) return null;
			CheckReply (reply, typeof (MPY));
			MPY handle = (MPY) reply;
			return new CBM (handle.PU);
		}

		/// <summary>
		/// ignoreErrors only covers exceptions from sending, receiving or timing out. An error
		/// status from the server still throws in CheckReply.
		/// </summary>
		public void DE (CBM handle, bool ignoreErrors, JJM context) {
			var requestId = NextRequestId ();
			GEY request = new GEY (requestId, handle.M);
			PD reply;
			try {
				reply = Execute (request, requestId, context);
			} catch {
				if (ignoreErrors)
					return; // ignore possible errors if requested
				throw;
			}
			CheckReply (reply, null);
		}

		/// <summary>
		/// Synchronous read that returns the payload bytes, or null at end of file (status 1).
		/// </summary>
		public byte[] CE (CBM handle, long offset, int length, JJM context) {
			var requestId = NextRequestId ();
			EEY request = new EEY (requestId, handle.M, offset, length);
			PD reply = Execute (request, requestId, context);
			NPY status = reply as NPY;
			if (status != null) {
				if (status.BY == 1) return null; // SSH_FX_EOF
			}
			CheckReply (reply, typeof (YPY));
			YPY data = (YPY) reply;
			return data.EU;
		}

		/// <summary>
		/// Pipelined read: the ID is stored in state.I and state is registered in pending, so
		/// ReceiveMessage streams the DATA reply through ReadData instead of buffering it.
		/// </summary>
		public void TE (CBM handle, long offset, int length, VBM state, JJM context) {
			var requestId = NextRequestId ();
			state.I = requestId;
			EEY request = new EEY (requestId, handle.M, offset, length);
			SendRequest (request, requestId, state, context);
		}

		/// <returns>The number of bytes received or null if status received.</returns>
		public int? VE (uint requestId, JJM context) {
			// Completes a read started by TE. For a streamed reply ZU is the byte count written by
			// ReadData, and EU is null.
			PD reply = WaitForReply (requestId, false);
			// The request object is not at hand here, so its type is passed explicitly for
			// reporting.
			sftp.XD (typeof (EEY), reply, context);
			NPY status = reply as NPY;
			if (status != null) {
				if (status.BY == 1) return null; // SSH_FX_EOF
			}
			CheckReply (reply, typeof (YPY));
			YPY data = (YPY) reply;
			return data.ZU;
		}

		/// <summary>
		/// Synchronous write: sends, waits and accepts only an OK status.
		/// </summary>
		public void RE (CBM handle, long offset, byte[] data, int index, int count, JJM context) {
			var requestId = NextRequestId ();
			ZEY request = new ZEY (requestId, handle.M, offset, data, index, count);
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, null);
		}

		/// <summary>
		/// Pipelined write that returns the ID to pass to BE later.
		/// </summary>
		public uint JE (CBM handle, long offset, byte[] data, int index, int count, JJM context) {
			var requestId = NextRequestId ();
			ZEY request = new ZEY (requestId, handle.M, offset, data, index, count);
			SendRequest (request, requestId, null, context);
			return requestId;
		}

		/// <summary>
		/// Waits for a reply to a JE write; any status other than OK throws.
		/// </summary>
		public void BE (uint requestId, JJM context) {
			PD reply = WaitForReply (requestId, false);
			sftp.XD (typeof (ZEY), reply, context);
			CheckReply (reply, null);
		}

		/// <summary>
		/// Queries attributes by handle, passing the version so the flags are encoded to match it.
		/// The item has no name or path because a handle carries none. With throwOnError false, any
		/// status returns null.
		/// </summary>
		public SftpItem PZ (CBM handle, BBM flags, bool throwOnError, JJM context) {
			var requestId = NextRequestId ();
			LPY request = new LPY (requestId, handle.M, flags, serverVersion.CY);
			PD reply = Execute (request, requestId, context);
			NPY status = reply as NPY;
			if (status != null && !throwOnError) return null;
			CheckReply (reply, typeof (NEY));
			NEY attributes = (NEY) reply;
			return new SftpItem (null, null, attributes.YU);
		}

		/// <summary>
		/// Codes 2 and 10 are controlled by throwIfMissing and code 3 by throwIfDenied; any other
		/// status throws. Status is passed back in every case and is null on success.
		/// </summary>
		public SftpItem EZ (string path, bool followLinks, bool throwIfMissing, bool throwIfDenied, BBM flags, out NPY status, JJM context) {
			var requestId = NextRequestId ();
			APY request = new APY (requestId, path, followLinks, flags, serverVersion.CY);
			PD reply = Execute (request, requestId, context);
			status = reply as NPY;
			if (status != null) {
				if (status.BY == 2 && !throwIfMissing) return null; // SSH_FX_NO_SUCH_FILE
				if (status.BY == 10 && !throwIfMissing) return null; // SSH_FX_NO_SUCH_PATH
				if (status.BY == 3 && !throwIfDenied) return null; // SSH_FX_PERMISSION_DENIED
			}
			CheckReply (reply, typeof (NEY));
			NEY attributes = (NEY) reply;
			return new SftpItem (path, path, attributes.YU);
		}

		/// <summary>
		/// Sets attributes by path; GZ below does the same by handle. Both accept only an OK
		/// status.
		/// </summary>
		public void ZZ (string path, SftpAttributes attributes, JJM context) {
			var requestId = NextRequestId ();
			RPY request = new RPY (requestId, path, attributes, serverVersion);
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, null);
		}

		public void GZ (CBM handle, SftpAttributes attributes, JJM context) {
			var requestId = NextRequestId ();
			JPY request = new JPY (requestId, handle.M, attributes, serverVersion);
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, null);
		}

		/// <summary>
		/// Returns one batch of directory entries per call, or null once the server reports end of
		/// data (status 1), so callers loop until null.
		/// </summary>
		public SftpItem[] NZ (CBM handle, JJM context) {
			var requestId = NextRequestId ();
			OPY request = new OPY (requestId, handle.M);
			PD reply = Execute (request, requestId, context);
			NPY status = reply as NPY;
			if (status != null) {
				if (status.BY == 1) return null; // SSH_FX_EOF
			}
			CheckReply (reply, typeof (DPY));
			DPY names = (DPY) reply;
			return names.MU;
		}

		public void MZ (string path, JJM context) {
			var requestId = NextRequestId ();
			WPY request = new WPY (requestId, path);
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, null);
		}

		public void YZ (string path, JJM context) {
			var requestId = NextRequestId ();
			QPY request = new QPY (requestId, path, serverVersion);
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, null);
		}

		public void UZ (string path, JJM context) {
			var requestId = NextRequestId ();
			IPY request = new IPY (requestId, path);
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, null);
		}

		/// <summary>
		/// The extended POSIX rename is used only when the caller asks for it and the server
		/// advertised it. Otherwise the standard SSH_FXP_RENAME is sent.
		/// </summary>
		public void IZ (string oldPath, string newPath, bool posix, JJM context) {
			var requestId = NextRequestId ();
			PD request;
			if (posix && posixRenameSupported) {
				request = new XPY (requestId, oldPath, newPath);
			} else {
				request = new HPY (requestId, oldPath, newPath);
			}
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, null);
		}

		/// <summary>
		/// Here a status never throws: it returns null with error set and algorithm defaulted. Any
		/// other reply must match request.RN, which is SPY.
		/// </summary>
		public byte[][] HZ (string path, string algorithms, long offset, long length, int blockSize, out ChecksumAlgorithm algorithm, out SftpException error, JJM context) {
			var requestId = NextRequestId ();
			KPY request = new KPY (requestId, path, algorithms, offset, length, blockSize);
			PD reply = Execute (request, requestId, context);
			NPY status = reply as NPY;
			if (status != null) {
				algorithm = default (ChecksumAlgorithm);
				error = new SftpException (status);
				return null;
			}
			CheckReply (reply, request.RN);
			SPY checksums = (SPY) reply;
			algorithm = checksums.GU;
			error = null;
			return checksums.NU.ToArray ();
		}

		/// <summary>
		/// Picks the OpenSSH statvfs request when the server advertised it. Both request kinds
		/// derive from FPY, so RN gives the expected reply type and JN parses the extended reply in
		/// ReceiveMessage.
		/// </summary>
		public SftpFileSystemInfo XZ (string path, JJM context) {
			var requestId = NextRequestId ();
			FPY request;
			if (statvfsSupported) {
				request = new MEY (requestId, path); // OpenSSH
			} else {
				request = new IEY (requestId, path);
			}
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, request.RN);
			YEY info = (YEY) reply;
			return info.BN ();
		}

		/// <summary>
		/// The reply must be a name reply with exactly one item, whose name is returned.
		/// </summary>
		public string FZ (string path, JJM context) {
			var requestId = NextRequestId ();
			CPY request = new CPY (requestId, path);
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, typeof (DPY));
			DPY names = (DPY) reply;
			SftpItem[] items = names.MU;
			if (items.Length != 1) throw new SftpException ("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);
			return items[0].Name;
		}

		public string KZ (string path, bool throwOnFailure, JJM context) {
			var requestId = NextRequestId ();
			TPY request = new TPY (requestId, path);
			PD reply = Execute (request, requestId, context);
			NPY status = reply as NPY;
			if (status != null) {
				// && binds tighter than ||, so status 2 always returns null, while status 4
				// returns null only when throwOnFailure is false; other statuses throw in
				// CheckReply.
				if (status.BY == 2 || !throwOnFailure && status.BY == 4) return null; // SSH_FX_NO_SUCH_FILE, SSH_FX_FAILURE
			}
			CheckReply (reply, typeof (DPY));
			DPY names = (DPY) reply;
			SftpItem[] items = names.MU;
			if (items.Length != 1) throw new SftpException ("A name reply with a single item was expected.", SftpExceptionStatus.ServerProtocolViolation);
			return items[0].Name;
		}

		// send a request without waiting for reply
		public uint SZ () {
			var requestId = NextRequestId ();
			TPY request = new TPY (requestId, ".");
			SendRequest (request, requestId, null, null);
			return requestId;
		}

		public bool QZ (uint requestId) {
			// Returns false when nothing is readable yet or when another request's reply was
			// parked instead. The entry stays pending, so QZ can be called again with the same ID.
			PD reply = WaitForReply (requestId, true);
			if (reply == null) return false;
			sftp.XD (typeof (TPY), reply, null);
			return true;
		}

		/// <summary>
		/// Whether the two paths are swapped on the wire depends on revertSymlinkArguments.
		/// </summary>
		public void WZ (string oldPath, string newPath, JJM context) {
			var requestId = NextRequestId ();
			VPY request = new VPY (requestId, oldPath, newPath, revertSymlinkArguments);
			PD reply = Execute (request, requestId, context);
			CheckReply (reply, null);
		}

		/// <summary>
		/// Example: RE passes null, so an OK status returns. CE passes YPY, so an OK status throws
		/// a protocol violation, and an error status throws SftpException built from the status.
		/// </summary>
		private static void CheckReply (PD reply, Type expected) {
			if (reply.GetType () == expected) return; // expected message received
			if (!(reply is NPY)) { // not a status
				throw new SftpException (string.Format ("Unexpected reply {0} was received.", reply.GetType ().Name), SftpExceptionStatus.ServerProtocolViolation);
			} else { // a status
				NPY status = (NPY) reply;
				if (status.BY == 0) { // an ok was received
					if (expected == null) // no more data are expected
						return;
					throw new SftpException (string.Format ("Unexpected reply {0} was received.", reply.GetType ().Name), SftpExceptionStatus.ServerProtocolViolation);
				} else {
					// an error status was received
					throw new SftpException (status);
				}
			}
		}

		/// <summary>
		/// Reserves four zero bytes, serializes the message, then back-fills its length in
		/// big-endian order, excluding the prefix. A 9-byte body gets the prefix 00 00 00 09.
		/// </summary>
		private void SendMessage (PD message, JJM context) {
			// sendLock serializes use of the shared output stream, so concurrent requests cannot
			// interleave their bytes.
			lock (sendLock) {
				// compile data
				output.SetLength (0);
				output.WriteByte (0);
				output.WriteByte (0);
				output.WriteByte (0);
				output.WriteByte (0);
				message.VN (output);
				byte[] data = output.GetBuffer ();
				int length = (int) output.Length - 4;
				data[0] = (byte) ((length >> 24) & 0xff);
				data[1] = (byte) ((length >> 16) & 0xff);
				data[2] = (byte) ((length >> 8) & 0xff);
				data[3] = (byte) (length & 0xff);
				// send data
				if (channel != null) {
					// Only length + 4 bytes are sent: the prefix plus the serialized message.
					channel.XE (data, 0, length + 4);
				} else {
					socket.Send (data, 0, length + 4, SocketFlags.None);
				}
				output.SetLength (0);
			}
			// Reported after the lock is released, so reporting does not hold up other senders.
			sftp.HD (message, context);
		}

		/// <summary>
		/// The entry is registered before sending, so a reply picked up by another thread's receive
		/// loop finds it. It is removed again if the send throws. A duplicate ID makes
		/// Dictionary.Add throw.
		/// </summary>
		private void SendRequest (PD message, uint requestId, VBM state, JJM context) {
			lock (pending) {
				pending.Add (requestId, new RBM (message, state));
			}
			try {
				SendMessage (message, context);
			} catch {
				lock (pending) {
					pending.Remove (requestId);
				}
				throw;
			}
		}

		/// <summary>
		/// Blocking round trip used by every synchronous operation; the reply is returned
		/// unchecked, and each caller checks it.
		/// </summary>
		private PD Execute (PD request, uint requestId, JJM context) {
			SendRequest (request, requestId, null, context);
			PD reply = WaitForReply (requestId, false);
			sftp.XD (request.GetType (), reply, context);
			return reply;
		}

		/// <summary>
		/// receiveLock lets only one thread read from the transport at a time. Each pass first
		/// collects a reply that another thread parked, then reads one message and either returns
		/// it or parks it in the entry of the request it belongs to.
		/// </summary>
		private PD WaitForReply (uint requestId, bool poll) {
			int start = Environment.TickCount;
			while (true) {
				lock (receiveLock) {
					lock (pending) {
						// another thread may have already processed the message
						var entry = pending[requestId];
						if (entry.M != null) {
							pending.Remove (requestId);
							return entry.M;
						}
					}
					// When bytes are already buffered, the readability check is skipped and
					// ReceiveMessage may block to complete the partial message.
					if (poll && bufferedBytes == 0) {
						// asynchronous call
						bool readable;
						if (channel != null) {
							readable = channel.ZE.Poll (0, SocketSelectMode.SelectRead);
						} else {
							readable = socket.Poll (0, SocketSelectMode.SelectRead);
						}
						if (!readable) return null;
					}
					PD reply;
					uint replyId = ReceiveMessage (out reply);
					lock (pending) {
						if (replyId == requestId) {
							pending.Remove (requestId);
							return reply;
						}
						RBM other;
						// A reply whose ID is not pending, or whose entry already holds a reply,
						// is a protocol violation.
						if (!pending.TryGetValue (replyId, out other) || other.M != null)
							throw new SftpException ("Reply for an unknown request was received.", SftpExceptionStatus.ServerProtocolViolation);
						other.M = reply;
					}
				}
				// A poll reads at most one message per call and then gives up.
				if (poll)
					return null;
				// The timeout is checked only between received messages; a single blocking read is
				// not bounded here.
				if (Environment.TickCount - start > timeout)
					throw new SftpException ("Timeout exceeded.", SftpExceptionStatus.ServerProtocolViolation);
			}
		}

		/// <summary>
		/// Grows the buffer by doubling, keeping the buffered bytes: asking for 40000 bytes with a
		/// 32768-byte buffer gives 65536. It then reads until at least count bytes are present and
		/// may read beyond them.
		/// </summary>
		private void FillBuffer (int count) {
			if (count > buffer.Length) {
				// increase buffer size for asked for number of bytes
				int size = buffer.Length;
				while (size < count)
					size *= 2;
				byte[] newBuffer = new byte[size];
				Array.Copy (buffer, 0, newBuffer, 0, bufferedBytes);
				buffer = newBuffer;
			}
			while (bufferedBytes < count) {
				int received;
				if (channel != null) {
					received = channel.HE (buffer, bufferedBytes, buffer.Length - bufferedBytes);
				} else {
					received = socket.Receive (buffer, bufferedBytes, buffer.Length - bufferedBytes, SocketFlags.None);
				}
				// A zero-byte read means the peer closed the connection.
				if (received == 0) throw new SftpException ("The server has closed the connection.", SftpExceptionStatus.ConnectionClosed);
				lastReceived = Environment.TickCount;
				bufferedBytes += received;
			}
		}

		/// <summary>
		/// Decodes a big-endian uint32: bytes 00 00 01 02 give 258.
		/// </summary>
		public static uint VZ (byte[] data, int offset) {
			uint value = ((uint) data[offset] << 24) + ((uint) data[offset + 1] << 16) + ((uint) data[offset + 2] << 8) + data[offset + 3];
			return value;
		}

		private uint ReceiveMessage (out PD message) {
			// receive data
			int messageLength; // message length including the length field
			uint length;
			while (true) {
				FillBuffer (4);
				length = VZ (buffer, 0);
				// The minimum of 5 covers the type byte plus a 4-byte request ID. Before the
				// version packet, an invalid length discards everything buffered and reading
				// starts over; after it, the connection is treated as broken.
				if (length >= 5 && length <= MaxMessageLength - 4) {
					messageLength = (int) length + 4;
					FillBuffer (messageLength);
					break;
				}
				if (serverVersion != null)
					throw new SftpException (string.Format ("Message with invalid length {0} was received.", length), SftpExceptionStatus.ServerProtocolViolation);
				sftp.LQ (Rebex.LogLevel.Info, "Info", "Received invalid SFTP data, ignoring {0} bytes.", bufferedBytes);
				bufferedBytes = 0;
			}
			uint requestId;
			try {
				// decode message
				byte type = buffer[4]; // type code
				if (type == 2) { // SSH_FXP_VERSION
					message = new GPY (buffer, 4, messageLength - 4, encoding);
					// The version packet has no request ID, so 0 is returned; NextRequestId never
					// hands out 0.
					requestId = 0;
				} else { // other message
					requestId = VZ (buffer, 5); // request ID
					RBM entry;
					VBM state;
					lock (pending) {
						if (!pending.TryGetValue (requestId, out entry) || entry.M != null)
							throw new SftpException ("Reply for an unknown request was received.", SftpExceptionStatus.ServerProtocolViolation);
						if (type == 103) { // SSH_FXP_DATA
							// Transfer state is used only for DATA replies, and only when TE
							// supplied it.
							state = entry.U;
						} else {
							state = null;
						}
					}

					switch (type) {
						case 101: // SSH_FXP_STATUS
							message = new NPY (buffer, 4, messageLength - 4, encoding);
							break;
						case 102: // SSH_FXP_HANDLE
							message = new MPY (buffer, 4, messageLength - 4, encoding);
							break;
						case 103: // SSH_FXP_DATA
							// accept raw data
							if (state != null) {
								message = ReadData (state, buffer, 4, messageLength - 4);
							} else {
								message = new YPY (buffer, 4, messageLength - 4, encoding);
							}
							break;
						case 104: // SSH_FXP_NAME
							message = new DPY (buffer, 4, messageLength - 4, encoding, serverVersion.CY, utf8Only);
							break;
						case 105: // SSH_FXP_ATTRS
							message = new NEY (buffer, 4, messageLength - 4, encoding, serverVersion.CY);
							break;
						case 201: // SSH_FXP_EXTENDED_REPLY
							// The extended request that was sent decides how its reply is parsed.
							var extended = entry.N as FPY;
							if (extended == null)
								throw new SftpException ("Unexpected reply {0} was received.", SftpExceptionStatus.ServerProtocolViolation);
							message = extended.JN (buffer, 4, messageLength - 4, encoding);
							break;
						default:
							throw new SftpException (string.Format ("Unsupported reply {0} was received.", type), SftpExceptionStatus.ServerProtocolViolation);
					}
				}
			} finally {
				// move unprocessed data to the start of the buffer
				bufferedBytes -= messageLength;
				Array.Copy (buffer, messageLength, buffer, 0, bufferedBytes);
			}
			return requestId;
		}

		/// <summary>
		/// Writes the payload of a streamed DATA reply directly into the transfer output and
		/// returns a YPY with no bytes, only the ID and the length.
		/// </summary>
		private PD ReadData (VBM state, byte[] data, int offset, int count) {
			// Type (1 byte), request ID (4 bytes) and data length (4 bytes) need at least 9 bytes.
			if (count < 9) throw new InvalidOperationException ("Not enough data.");
			offset += 5; // skip SSH_FXP_DATA and request_id
			count -= 5;
			int length = (int) VZ (data, offset); // actual data length
			offset += 4;
			count -= 4;
			if (length > 65536 || length < 0)
				throw new InvalidOperationException ("Data too long.");
			if (length > count)
				throw new InvalidOperationException ("Not enough data.");
			try {
				var transfer = state.N;
				if (!transfer.I) { // not finished
					var target = transfer.N; // output
					if (transfer.M) { // framing - convert Unix line endings to Windows line endings
						int start = offset;
						for (int i = 0; i < length; i++) {
							int position = i + offset;
							// A line feed not preceded by a carriage return gets one inserted.
							// Example: "a\nb" is written as "a", "\r\n", "b", while "\r\n" passes
							// through unchanged. transfer.U carries the last byte across packets,
							// so a pair split between two packets is still recognized.
							if (data[position] == '\n' && transfer.U != '\r') {
								target.Write (data, start, position - start);
								target.WriteByte ((byte) '\r');
								target.WriteByte ((byte) '\n');
								start = position + 1;
							}
							transfer.U = data[position];
						}
						target.Write (data, start, length + offset - start);
					} else { // no framing - raw data only
						target.Write (data, offset, length);
					}
					// Once transfer.I is set, later DATA replies for this transfer are parsed and
					// counted but not written.
					if (state.U != length)
						transfer.I = true; // EOF read
				}
			} catch (Exception ex) {
				// A write failure is stored in state.Q instead of thrown, so the receive loop and
				// the other pending replies are not disrupted.
				state.Q = ex;
			}
			return new YPY (state.I, length);
		}
	}

	// SSH_FXP_INIT
	//
	//  byte type
	//  uint32 version

	internal class ZPY : PD {
		/// <summary>
		/// Serialized as SSH_FXP_INIT: type byte 1 followed by the proposed version.
		/// </summary>
		private readonly uint version;

		public ZPY (int version) {
			this.version = (uint) version;
		}

		public override void VN (BO output) {
			VN (output, (byte) 1);
			VN (output, version);
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_INIT ({0})", version);
		}
	}

	// SSH_FXP_VERSION
	//
	//  byte type
	//  uint32 version
	//
	//  Followed by these extension pairs:
	//
	//  string extension-name
	//  string extension-data

	internal class GPY : PD {
		private readonly int version;
		/// <summary>
		/// Only the first value is kept when the server repeats an extension name.
		/// </summary>
		private readonly Dictionary<string, byte[]> extensions = new Dictionary<string, byte[]>();
		/// <summary>
		/// Connection mode copied in by Initialize; the packet itself does not contain it.
		/// </summary>
		private XEY mode;

		public GPY (byte[] data, int offset, int count, Encoding encoding) {
			var packet = new JO (data, offset, count, encoding); // packet
			byte type = packet.B ();
			if (type != 2) // SSH_FXP_VERSION
				throw new InvalidOperationException ("Invalid message.");
			version = (int) packet.ZE ();
			// extensions
			while (packet.J > 0) {
				string name = packet.UE (); // name
				byte[] value = packet.ME (); // data
				if (!extensions.ContainsKey (name)) {
					extensions.Add (name, value);
				}
			}
		}

		public XEY DY {
			get {
				return mode;
			}
			set {
				mode = value;
			}
		}

		public int CY {
			get {
				return version;
			}
		}

		/// <summary>
		/// Returns a copy of the extension names, so callers cannot change the table through it.
		/// </summary>
		public string[] TY () {
			string[] names = new string[extensions.Keys.Count];
			extensions.Keys.CopyTo (names, 0);
			return names;
		}

		public byte[] VY (string name) {
			byte[] value;
			if (!extensions.TryGetValue (name, out value))
				return null;
			return value;
		}

		/// <summary>
		/// Decodes an extension value with the given encoding, or returns null when the extension
		/// is absent.
		/// </summary>
		public string RY (string name, Encoding encoding) {
			byte[] value = VY (name);
			if (value == null)
				return null;
			return encoding.GetString (value, 0, value.Length);
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_VERSION ({0}, {1} extension{2})", version, extensions.Count, (extensions.Count == 1) ? "" : "s");
		}
	}

	// SSH_FXP_STATUS
	//
	//  byte type
	//  uint32 response-id
	//  uint32 error/status code
	//
	//  Note that response-id is omited in SSH_FXP_VERSION!
	//
	//  Followed by these fields:
	//
	//  string error message (ISO-10646 UTF-8 [RFC-2279]) (optional)
	//  string language tag (as per [RFC-1766]) (optional)
	//

	internal class NPY : PD {
		private uint requestId;
		private uint code;
		// optional fields
		private string message;

		public NPY (byte[] data, int offset, int count, Encoding encoding) {
			var packet = new JO (data, offset, count, encoding); // packet
			byte type = packet.B ();
			if (type != 101) // SSH_FXP_STATUS
				throw new InvalidOperationException ("Invalid message.");
			requestId = packet.ZE ();
			code = packet.ZE ();
			// When the optional message is missing it becomes an empty string, never null.
			if (packet.J > 0) {
				message = packet.UE ();
				// lang field is currently not read
			} else {
				message = "";
			}
		}

		public uint JY {
			get {
				return requestId;
			}
		}

		public uint BY {
			get {
				return code;
			}
		}

		public string YM {
			get {
				return message;
			}
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_STATUS ({0}, {1}, '{2}')", requestId, code, message);
		}
	}

	// SSH_FXP_HANDLE
	//
	//  byte type
	//  uint32 response-id
	//  string handle

	internal class MPY : PD {
		private uint requestId;
		/// <summary>
		/// Opaque handle bytes returned by the server; they are passed back unchanged in later
		/// requests as CBM.M.
		/// </summary>
		private byte[] handle;

		public MPY (byte[] data, int offset, int count, Encoding encoding) {
			var packet = new JO (data, offset, count, encoding); // packet
			byte type = packet.B ();
			if (type != 102) // SSH_FXP_HANDLE
				throw new InvalidOperationException ("Invalid message.");
			requestId = packet.ZE ();
			handle = packet.ME ();
		}

		public uint JY {
			get {
				return requestId;
			}
		}

		public byte[] PU {
			get {
				return handle;
			}
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_HANDLE ({0}, 0x{1})", requestId, GM (handle));
		}
	}

	// SSH_FXP_DATA
	//
	//  byte type
	//  uint32 response-id
	//  string data

	internal class YPY : PD {
		private uint requestId;
		private byte[] data;
		private int length;

		/// <summary>
		/// Built by ReadData for streamed data: only the ID and byte count are set, and EU stays
		/// null.
		/// </summary>
		public YPY (uint requestId, int length) {
			this.requestId = requestId;
			this.length = length;
		}

		/// <summary>
		/// Parses a DATA reply into a byte array; ZU is then the array length.
		/// </summary>
		public YPY (byte[] buffer, int offset, int count, Encoding encoding) {
			var packet = new JO (buffer, offset, count, encoding); // packet
			byte type = packet.B ();
			if (type != 103) // SSH_FXP_DATA
				throw new InvalidOperationException ("Invalid message.");
			requestId = packet.ZE ();
			data = packet.ME ();
			length = data.Length;
		}

		public uint JY {
			get {
				return requestId;
			}
		}

		public byte[] EU {
			get {
				return data;
			}
		}

		public int ZU {
			get {
				return length;
			}
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_DATA ({0}, {1} byte{2})", requestId, length, (length == 1) ? "" : "s");
		}
	}

	// SSH_FXP_OPENDIR
	//
	//  byte type
	//  uint32 request-id
	//  string path

	internal class UPY : PD {
		private uint requestId;
		private string path;

		public UPY (uint requestId, string path) {
			this.requestId = requestId;
			this.path = path;
		}

		public override void VN (BO output) {
			VN (output, (byte) 11);
			VN (output, requestId);
			VN (output, path);
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_OPENDIR ({0}, '{1}')", requestId, path);
		}
	}

	// SSH_FXP_REMOVE
	//
	//  byte type
	//  uint32 request-id
	//  string filename

	internal class IPY : PD {
		private uint requestId;
		private string path;

		public IPY (uint requestId, string path) {
			this.requestId = requestId;
			this.path = path;
		}

		public override void VN (BO output) {
			VN (output, (byte) 13);
			VN (output, requestId);
			VN (output, path);
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_REMOVE ({0}, '{1}')", requestId, path);
		}
	}


	// SSH_FXP_RENAME
	//
	//  byte type
	//  uint32 request-id
	//  string old-path
	//  string new-path

	internal class HPY : PD {
		private uint requestId;
		private string newPath;
		private string oldPath;

		public HPY (uint requestId, string oldPath, string newPath) {
			this.requestId = requestId;
			this.oldPath = oldPath;
			this.newPath = newPath;
		}

		public override void VN (BO output) {
			VN (output, (byte) 18);
			VN (output, requestId);
			VN (output, oldPath);
			VN (output, newPath);
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_RENAME ({0}, '{1}', '{2}')", requestId, oldPath, newPath);
		}
	}

	// SSH_FXP_EXTENDED
	//
	//  byte type
	//  uint32 request-id
	//  string extended-request
	//  ... extended-request specific data

	internal class XPY : PD {
		/// <summary>
		/// Sent as the extended-request name and must match the extension advertised in the
		/// server's version packet.
		/// </summary>
		public const string KG = "posix-rename@openssh.com";
		private uint requestId;
		private string newPath;
		private string oldPath;

		public XPY (uint requestId, string oldPath, string newPath) {
			this.requestId = requestId;
			this.oldPath = oldPath;
			this.newPath = newPath;
		}

		public override void VN (BO output) {
			VN (output, (byte) 200);
			VN (output, requestId);
			VN (output, KG);
			VN (output, oldPath);
			VN (output, newPath);
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}')", requestId, KG, oldPath, newPath);
		}
	}

	/// <summary>
	/// Base for extended requests whose reply arrives as SSH_FXP_EXTENDED_REPLY (201). RN is the
	/// reply type that CheckReply expects, and JN parses the reply bytes into that type.
	/// </summary>
	internal abstract class FPY : PD {
		public abstract Type RN {
			get;
		}

		public abstract PD JN (byte[] N, int M, int U, Encoding I);
	}

	// check-file-name extended request
	internal class KPY : FPY {
		public const string KG = "check-file-name";
		private uint requestId;
		private string path;
		private string algorithms;
		private long offset;
		private long length;
		private int blockSize;

		public KPY (uint requestId, string path, string algorithms, long offset, long length, int blockSize) {
			this.requestId = requestId;
			this.path = path;
			this.algorithms = algorithms;
			this.offset = offset;
			this.length = length;
			this.blockSize = blockSize;
		}

		/// <summary>
		/// Offset and length are written as 64-bit values and the block size as a uint32, after the
		/// extension name, path and algorithm list.
		/// </summary>
		public override void VN (BO output) {
			VN (output, (byte) 200);
			VN (output, requestId);
			VN (output, KG);
			VN (output, path);
			VN (output, algorithms);
			VN (output, offset);
			VN (output, length);
			VN (output, (uint) blockSize);
		}

		public override string ToString () {
			return string.Format ("SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')", requestId, KG, path, algorithms, offset, length, blockSize);
		}

		public override Type RN {
			get {
				return typeof (SPY);
			}
		}

		public override PD JN (byte[] N, int M, int U, Encoding I) {
			return new SPY (N, M, U, I);
		}
	}
}
