/*
 * Implements a record layer over a socket. Incoming bytes build up in receiveBuffer, are cut into
 * records, decrypted with the current read cipher and dispatched by content type: handshake
 * messages go to gknbu, alerts to ngdae, and application data is buffered for bleym. Outgoing data
 * is fragmented, given a 5-byte header, encrypted with the write cipher and held in sendCache
 * until irjzn writes it. State, flags and buffers are guarded by syncRoot, while sendSync,
 * writeSync and readSync serialize sending, writing and reading. Every close path sets state to
 * wcdai, releases the ciphers and reports Closed at most once.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

using Rebex.Net;

namespace gseug {
	// abstraktní rodič pro SSL/TLS socket
	internal abstract class wsxcj {

		private dhwug owner;
		private tytke socket;
		private qaswz options;
		/// <summary>
		/// Volatile because kxoeu, lusfa and HandleError read it outside syncRoot while other
		/// threads change it.
		/// </summary>
		private volatile yqvbm state;
		private xyytz parameters;

		/// <summary>
		/// Staged ciphers: a received ChangeCipherSpec moves nextReadCipher into readCipher, and a
		/// sent one moves nextWriteCipher into writeCipher.
		/// </summary>
		private gcspx nextReadCipher, nextWriteCipher;

		/// <summary>
		/// Worked values: zofao = 16384 is the largest fragment lskah puts in one record, hwfty =
		/// 17408, otqze = 18432, and figsd = 18437 adds the 5-byte header, sizing every record
		/// buffer.
		/// </summary>
		public const int zofao = 16384, hwfty = zofao + 1024, otqze = hwfty + 1024, figsd = otqze + 5;
		/// <summary>
		/// receiveBuffer may hold a partial record or more than one record; recordData gets one
		/// complete record copied out so it can be decrypted in place.
		/// </summary>
		private readonly byte[] recordData = new byte[figsd], receiveBuffer = new byte[figsd];

		private readonly arbwa handshakeData = new arbwa();
		/// <summary>
		/// int.MaxValue means the 4-byte header of the next handshake message has not been parsed
		/// yet.
		/// </summary>
		private int handshakeLength = int.MaxValue;

		/// <summary>
		/// Holds the first byte of an alert split across records, or -1 when none is pending.
		/// </summary>
		private int alertFragment = -1;

		/// <summary>
		/// Decrypted application data waiting for bleym, written and read under syncRoot.
		/// </summary>
		private readonly arbwa applicationData = new arbwa();
		private readonly byte[] sendBuffer = new byte[figsd];
		private byte[] emptyRecord = new byte[figsd];
		private MemoryStream sendCache = new MemoryStream();

		/// <summary>
		/// Number of valid bytes at the start of receiveBuffer.
		/// </summary>
		private int receivedCount;

		private bool negotiating, sendPending, processing, shuttingDown;
		protected bool amsyl;

		private hsnop logWriter;
		private bool closedReported;
		// typ připojení (SSL3, TLS1_0, ...)
		protected int eizmw;

		#region Computed properties

		public hsnop deqvp {
			get { return logWriter; }
			set { logWriter = value; }
		}
		public tytke fqebb {
			get { return socket; }
		}
		public qaswz lwzjh {
			get { return options; }
			set { options = value; }
		}
		public xyytz pejfv {
			get { return parameters; }
		}
		public yqvbm qybfg {
			get { return state; }
		}
		public quchg uphgz {
			get { return (quchg)eizmw; }
		}

		/// <summary>
		/// Moves the state to ghrih under the lock and returns false if it was already ghrih, so
		/// only one caller gets true.
		/// </summary>
		protected bool isvbm() {
			lock (syncRoot) {
				if (qybfg == yqvbm.ghrih)
					return false;
				state = yqvbm.ghrih;
			}
			return true;
		}

		/// <summary>
		/// True unless the connection is in state wcdai with no buffered application data left.
		/// </summary>
		public bool vwhpm {
			get {
				lock (syncRoot) {
					if (qybfg == yqvbm.wcdai)
						return applicationData.Length > 0;
				}
				return true;
			}
		}

		public int yjztw {
			get { return (int)applicationData.Length; }
		}

		#endregion

		#region Internal properties

		internal gcspx vqjwm {
			get { return nextReadCipher; }
			set { nextReadCipher = value; }
		}


		internal gcspx tluyu {
			get { return nextWriteCipher; }
			set { nextWriteCipher = value; }
		}

		/// <summary>
		/// While readCipher is still betyy, ProcessApplicationData rejects incoming data.
		/// </summary>
		private gcspx readCipher = gcspx.betyy;
		internal gcspx hdjpl {
			get { return readCipher; }
		}
		private gcspx writeCipher = gcspx.betyy;
		internal gcspx icdfu {
			get { return writeCipher; }
		}

		internal bool cvmgr {
			get { return receivedCount > 0; }
		}

		#endregion

		/// <summary>
		/// eizmw starts at 768 and is replaced by the peer's record version in ReceiveRecord while
		/// the state is ghrih.
		/// </summary>
		protected wsxcj(dhwug owner, tytke socket, xyytz parameters) {
			this.owner = owner;
			this.socket = socket;
			this.parameters = parameters;
			eizmw = 768;
		}

		/// <summary>
		/// gknbu receives whole handshake messages including their 4-byte header, or whole records
		/// with type 1; ngdae receives alerts two bytes at a time; lusfa calls wdgec to start
		/// negotiation.
		/// </summary>
		protected abstract void gknbu(byte[] buffer, int index, int length);
		protected abstract void ngdae(byte[] buffer, int index, int length);
		protected abstract void wdgec();

		#region Logging

		/// <summary>
		/// Each logging helper copies logWriter once and checks the level before formatting; ojoqz
		/// builds its message only when it will be written.
		/// </summary>
		protected void mnvna(qcpbk level, string message, byte[] data, int index, int length) {
			hsnop writer = logWriter;
			if (writer != null && writer.yblrx <= level)
				writer.bvcrs(level, typeof(dhwug), socket.GetHashCode(), "CLIENT", message, data, index, length);
		}
		protected void vczop(qcpbk level, string format, params object[] args) {
			hsnop writer = logWriter;
			if (writer != null && writer.yblrx <= level)
				writer.lokal(level, typeof(dhwug), socket.GetHashCode(), "CLIENT", eeteg.zvcmc(format, args));
		}
		protected void sgvzu(qcpbk level, string message) {
			hsnop writer = logWriter;
			if (writer != null && writer.yblrx <= level)
				writer.lokal(level, typeof(dhwug), socket.GetHashCode(), "CLIENT", message);
		}
		protected void ojoqz(qcpbk level, Func<string> message) {
			hsnop writer = logWriter;
			if (writer != null && writer.yblrx <= level)
				writer.lokal(level, typeof(dhwug), socket.GetHashCode(), "CLIENT", message());
		}

		#endregion

		#region Handshake

		/// <summary>
		/// Needs a staged read cipher and a body of exactly one byte with value 1; after the switch
		/// the old cipher is released with guomm.
		/// </summary>
		private void ProcessChangeCipherSpec(byte[] buffer, int index, int length) {
			if (nextReadCipher == null)
				throw new tsdvb(sjann.hitvs, eeteg.qfpjb("{0} disrupted", "ChangeCipherSpec"));
			if (length != 1)
				throw new tsdvb(sjann.DecodeError, eeteg.qfpjb("{0} disrupted", "ChangeCipherSpec"));
			if (buffer[index] != 1)
				throw new tsdvb(sjann.DecodeError, eeteg.qfpjb("{0} disrupted", "ChangeCipherSpec"));

			gcspx previous = readCipher;
			readCipher = nextReadCipher;
			nextReadCipher = null;
			if (previous != null)
				previous.guomm();

			owner.bfsik(TlsDebugEventType.ChangeCipherSpec, veqzq.vsagg, ulsnw.gfqpg, buffer, index, length);
		}

		private void ProcessSsl2Message(byte[] buffer, int index, int length) {
			gknbu(buffer, index, length);
		}

		/// <summary>
		/// Reassembles handshake messages that span records or share one. Example: header bytes
		/// 1..3 equal 0, 1, 0, so handshakeLength = 4 + 256 = 260; the loop waits for 260 bytes,
		/// passes them to gknbu, removes them with afnzv, then parses the next header.
		/// </summary>
		private void ProcessHandshake(byte[] buffer, int index, int length) {
			handshakeData.Write(buffer, index, length);

			while (handshakeData.Length >= 4) {
				if (handshakeLength != int.MaxValue) {
					if (handshakeData.Length < handshakeLength)
						break;

					gknbu(handshakeData.GetBuffer(), 0, handshakeLength);
					handshakeData.afnzv(handshakeLength);
					handshakeLength = int.MaxValue;
					continue;
				}
				handshakeLength = 4 + handshakeData[1] * 256 * 256 + handshakeData[2] * 256 + handshakeData[3];
			}
		}

		/// <summary>
		/// Alerts are two bytes. A 3-byte body yields one alert and keeps its last byte in
		/// alertFragment, and the first byte of the next alert record completes it.
		/// </summary>
		private void ProcessAlert(byte[] buffer, int index, int length) {
			if (length == 0)
				throw new tsdvb(sjann.DecodeError, eeteg.qfpjb("{0} disrupted", "Alert"));

			// handle fragmented alert message
			if (alertFragment != -1) {
				ngdae(new byte[2] { (byte)alertFragment, buffer[index] }, 0, 2);
				alertFragment = -1;
				index++;
				length--;
			}

			while (length > 1) {
				ngdae(buffer, index, 2);
				index += 2;
				length -= 2;
			}

			// fragmentation (RFC 5246 6.2.1)
			if (length == 1) {
				alertFragment = buffer[index];
			}
		}

		// aplikační data
		private void ProcessApplicationData(byte[] buffer, int index, int length) {
			// Locked because bleym reads applicationData from another thread.
			lock (syncRoot) {
				if (readCipher == gcspx.betyy)
					throw new tsdvb(sjann.hitvs, "Session redirection failed");
				applicationData.Write(buffer, index, length);
			}
		}

		#endregion

		#region Handling messages

		/// <summary>
		/// Returns true once at least count bytes are buffered. Returns false when the connection
		/// is already closed (dropping the buffered bytes) or when the peer ends the stream, which
		/// also closes the socket and reports Closed. A timeout of zero or less waits without
		/// limit.
		/// </summary>
		private bool ReceiveAtLeast(int count) {
			if (receivedCount >= count)
				return true;

			if (state == yqvbm.wcdai) {
				mnvna(qcpbk.begqt, "Receiving, left: ", receiveBuffer, 0, receivedCount);
				receivedCount = 0;
				return false;
			}

			int timeout = options.toakt;
			int start = timeout > 0 ? Environment.TickCount : 0;
			do {
				while (!socket.ylare(1000000, azgsh.jfwkf)) {
					if (timeout > 0 && Environment.TickCount - start > timeout)
						throw new tsdvb("The operation has timed out.", vebwx.gdgfl);
				}

				int received;
				try {
					// Reads into the free tail of the buffer; when vfrql is false the read counts
					// as zero bytes, that is end of stream.
					received = socket.vfrql ? socket.mkgyc(receiveBuffer, receivedCount, figsd - receivedCount, SocketFlags.None) : 0;
				}
				catch (SocketException) {
					vczop(qcpbk.begqt, "Zero bytes received, left: {0}", receivedCount);
					throw;
				}
				if (received == 0) {
					vczop(qcpbk.begqt, "Zero bytes received, left: {0}", receivedCount);

					CloseSocket();
					ReportClosed();
					return false;
				}

				receivedCount += received;
			}
			while (receivedCount < count);

			return true;
		}

		/// <summary>
		/// Returns the decrypted record length, header included, or 0 when no record can be read
		/// because the connection closed.
		/// </summary>
		private int ReceiveRecord() {
			// načíst minimálně 5 bajtů hlavičky
			if (!ReceiveAtLeast(5))
				return 0;

			int length = 0;
			// A normal record header carries its version in bytes 1 and 2; values outside
			// 256..1023 are taken as a different header format.
			int version = (receiveBuffer[1] << 8) + receiveBuffer[2];
			if (version < 256 || version >= 1024) {
				// SSL 2.0 hlavička je přípustná jen během vyjednávání
				if (state == yqvbm.ghrih) {
					// The length comes from the low 6 bits of byte 0 and byte 1, and the high bit
					// of byte 0 selects where the message type sits. Only type 1 is kept: the
					// bytes are shifted so the type lands at index 0, which xzubs routes to
					// ProcessSsl2Message.
					length = ((receiveBuffer[0] & 63) << 8) + receiveBuffer[1];
					if (length > 0) {
						byte type;
						if ((receiveBuffer[0] & 128) == 0)
							type = receiveBuffer[3];
						else
							type = receiveBuffer[2];
						if (type == 1) {
							if ((receiveBuffer[0] & 128) == 0) {
								receiveBuffer[0] = type;
								receiveBuffer[1] = receiveBuffer[4];
								Array.Copy(receiveBuffer, 5, receiveBuffer, 2, receivedCount - 5);
								receivedCount -= 3;
							}
							else {
								receiveBuffer[0] = type;
								receiveBuffer[1] = receiveBuffer[3];
								receiveBuffer[2] = receiveBuffer[4];
								Array.Copy(receiveBuffer, 5, receiveBuffer, 3, receivedCount - 5);
								receivedCount -= 2;
							}
						}
						else
							length = 0;
					}
				}
				// Any other non-standard header is rejected, and its first four bytes are attached
				// to the exception's Data.
				if (length == 0) {
					mnvna(qcpbk.begqt, "Receive data", receiveBuffer, 0, receivedCount);
					string header = eocqw.kcika.GetString(receiveBuffer, 0, 4);
					throw new tsdvb(sjann.betgw) { Data = { { "header", header } } };
				}
			}
			else
				length = (receiveBuffer[3] << 8) + receiveBuffer[4] + 5;

			if (length > receivedCount && !ReceiveAtLeast(length))
				throw new tsdvb("Invalid state.", vebwx.ypwzt);

			lock (syncRoot) {
				// A version change is accepted only while the state is ghrih and becomes the
				// version used for outgoing headers; versions below 768 also get a fixed 5-byte
				// reply first.
				if (eizmw != version) {
					if (state != yqvbm.ghrih)
						throw new tsdvb(sjann.betgw);

					if (version < 768) {
						byte[] ssl2Error = new byte[] { 128, 3, 0, 0, 1 };
						socket.rqfmt(ssl2Error, 0, ssl2Error.Length, SocketFlags.None);
					}
					eizmw = version;
				}
			}

			Array.Copy(receiveBuffer, 0, recordData, 0, length);
			int decrypted = readCipher.lxsdg(recordData, length);

			// Shifts any bytes of the following record to the front of the buffer.
			receivedCount -= length;
			Array.Copy(receiveBuffer, length, receiveBuffer, 0, receivedCount);

			return decrypted;
		}

		/// <summary>
		/// Processes at most one record. If another thread is already processing, it yields and
		/// returns at once. Records of 5 bytes or fewer, meaning empty bodies, are dropped without
		/// dispatch. Every failure goes through HandleError, which closes the connection and
		/// returns the exception to throw.
		/// </summary>
		internal void xzubs() {
			lock (syncRoot) {
				if (processing) {
					Thread.Sleep(0);
					return;
				}
				processing = true;
			}
			try {
				// CloseSocket sets readCipher to null, so after a close this returns without
				// reading.
				if (readCipher == null)
					return;
				int length = ReceiveRecord();
				if (length == 0)
					return;
				mnvna(qcpbk.begfi, "Received message", recordData, 0, length);

				if (length > 5) {
					switch (recordData[0]) {
						case 1:  // SSL 2.0
							ProcessSsl2Message(recordData, 0, length);
							break;
						case 22:  // Handshake
							ProcessHandshake(recordData, 5, length - 5);
							break;
						case 20:  // Change cipher spec
							ProcessChangeCipherSpec(recordData, 5, length - 5);
							break;
						case 21:  // Alert
							ProcessAlert(recordData, 5, length - 5);
							break;
						case 23:	// aplikační data
							ProcessApplicationData(recordData, 5, length - 5);
							break;
						default:
							owner.bfsik(TlsDebugEventType.UnknownMessageType, veqzq.vsagg, ulsnw.gfqpg, recordData, 5, length - 5);
							break;
					}
				}
			}
			catch (SocketException ex) {
				throw HandleError(ex, "ProcessMessage");
			}
			catch (Exception ex) {
				throw HandleError(ex, ex is tsdvb ? null : "Processing message");
			}
			finally {
				lock (syncRoot)
					processing = false;
			}
		}

		/// <summary>
		/// Frames and encrypts but does not send; irjzn writes the cache. Example: 40000 bytes
		/// become records of 16384, 16384 and 7232 bytes, because each loop pass recurses for one
		/// full fragment.
		/// </summary>
		protected void lskah(jbeis type, byte[] buffer, int index, int length) {
			// fragmentace (RFC 5246, 6.2.1)
			while (length > zofao) {
				lskah(type, buffer, index, zofao);
				index += zofao;
				length -= zofao;
			}

			// šifrování dat a uložení do mezipaměti pro odeslání
			lock (sendSync) {

				Array.Copy(buffer, index, sendBuffer, 5 /* hlavička */, length);

				sendBuffer[0] = (byte)type;
				sendBuffer[1] = (byte)(eizmw >> 8);
				sendBuffer[2] = (byte)(eizmw & 255);
				sendBuffer[3] = (byte)(length >> 8);
				sendBuffer[4] = (byte)(length & 255);

				// an empty application data record is sent before the data
				if (length > 0 && amsyl && type == jbeis.pbtma) {
					emptyRecord[0] = 23;
					emptyRecord[1] = sendBuffer[1];
					emptyRecord[2] = sendBuffer[2];
					emptyRecord[3] = 0;
					emptyRecord[4] = 0;
					mnvna(qcpbk.begfi, "Send", emptyRecord, 0, 5);
					int emptyLength = writeCipher.lxsdg(emptyRecord, 5);
					sendCache.Write(emptyRecord, 0, emptyLength);
				}

				mnvna(qcpbk.begfi, "Send", sendBuffer, 0, length + 5);
				length = writeCipher.lxsdg(sendBuffer, length + 5);

				// The ChangeCipherSpec record itself is encrypted with the old cipher, and only
				// later records use the new one.
				if (type == jbeis.dhdxy) {
					// výměna šifry až po odeslání ChangeCipherSpec
					gcspx previous = writeCipher;
					writeCipher = nextWriteCipher;
					nextWriteCipher = null;
					if (previous != null)
						previous.guomm();
				}

				// place encrypted data to the stream cache
				sendCache.Write(sendBuffer, 0, length);

				lock (syncRoot)
					sendPending = true;
			}
		}

		// send the data
		internal void irjzn() {
			// Writes the whole cache in one call and empties it even when the write fails.
			lock (sendSync) {
				if (sendCache.Length == 0)
					return;
				try {
					socket.rqfmt(sendCache.GetBuffer(), 0, (int)sendCache.Length, SocketFlags.None);
				}
				finally {
					sendCache.SetLength(0);
					lock (syncRoot)
						sendPending = false;
				}
			}
		}

		/// <summary>
		/// Ends negotiation: ghrih becomes ikloq, negotiating is cleared so lusfa and waiting
		/// writers continue, and Secured is reported.
		/// </summary>
		internal void jhjkj() {
			lock (syncRoot) {
				if (state == yqvbm.ghrih)
					state = yqvbm.ikloq;

				negotiating = false;
			}

			owner.ywkux(TlsDebugEventType.Secured, veqzq.ddvrk, ulsnw.cqvxp);
		}

		#region General actions

		// pošle se alert
		protected void zqmjm(byte level, byte description, bool wait) {

			qtnyo alert = new qtnyo(level, description);
			byte[] data = alert.zzfoy();
			bool closeNotify = description == 0;
			bool closing = level == 2 || closeNotify;

			bool shutdown;
			lock (syncRoot)
				shutdown = shuttingDown;

			if (closeNotify && !shutdown && wait) {
				lock (syncRoot) {
					if (state == default(yqvbm))
						return;
					if ((pejfv.qsxgb & xeajg.jjngm) == xeajg.jjngm)
						return;
				}
			}

			if (shutdown) {
				if (!wait) {
					lock (syncRoot)
						state = yqvbm.zanlr;
					return;
				}

				closing = false;
			}
			vczop(
				alert.jfcqp ? qcpbk.hwier : qcpbk.begqt,
				"SendAlert {0}",
				alert);

			owner.bfsik(TlsDebugEventType.Alert, veqzq.fpwck, ulsnw.cqvxp, data, 0, data.Length);
			if (closing)
				ReportClosed();

			try {
				lskah(alert.bpvrg, data, 0, data.Length);

				irjzn();

				if (closing) {
					lock (syncRoot) {
						state = yqvbm.wcdai;
						socket.vcrkq(SocketShutdown.Send);
					}
					if (!wait)
						CloseSocket();
				}
			}
			catch (Exception ex) {
				CloseSocket();
				// Socket errors are ignored when the connection was closing anyway.
				if ((ex is SocketException || ex is ObjectDisposedException) && closing)
					return;

				throw HandleError(ex, "SendAlert");
			}
		}

		// pošlu data přes spojení
		public void cweas(byte[] buffer, int index, int length) {
			lock (writeSync) {
				bool waiting;
				lock (syncRoot) {
					if (state == default(yqvbm))
						throw new tsdvb("Closed.");
					if (state == yqvbm.wcdai)
						throw new InvalidOperationException("Operation on a closed connection was attempted.");
					waiting = negotiating;
				}

				while (waiting) {
					Thread.Sleep(1);
					lock (syncRoot)
						waiting = negotiating;
				}
				lskah(jbeis.pbtma, buffer, index, length);

				try {
					irjzn();
				}
				catch (Exception ex) {
					throw HandleError(ex, "Send");
				}
			}
		}

		// přijmu data přes spojení
		public int bleym(byte[] buffer, int index, int length, bool once) {
			lock (readSync) {
				lock (syncRoot) {
					if (state == default(yqvbm))
						throw new tsdvb("Closed.");
					if (applicationData.Length == 0 && state == yqvbm.wcdai)
						return 0;
				}

				try {
					do {
						lock (syncRoot) {
							if (applicationData.Length > 0)
								break;
							if (state == yqvbm.wcdai)
								return 0;
						}
						xzubs();
					}
					while (!once);

					int count = Math.Min(length, (int)applicationData.Length);
					Array.Copy(applicationData.GetBuffer(), 0, buffer, index, count);
					applicationData.afnzv(count);
					return count;
				}
				finally {
					lock (syncRoot)
						processing = false;
				}
			}
		}

		/// <summary>
		/// Only one negotiation runs at a time. After wdgec, records are processed until jhjkj
		/// clears negotiating. A close in the meantime returns quietly only when flag qyayf is set
		/// and throws otherwise.
		/// </summary>
		public void lusfa() {
			lock (syncRoot) {
				if (negotiating)
					return;
				negotiating = true;
			}

			if ((pejfv.hfgrn & tjxgi.pwyyn) != 0) {
				sgvzu(qcpbk.hwier, "The internal Socket.Connected property returned false while TLS connection is in use. Most likely the underlying socket was closed, which is error from your side.");
			}
			wdgec();

			while (negotiating) {
				xzubs();
				if (state != yqvbm.wcdai)
					continue;

				if ((pejfv.qsxgb & xeajg.qyayf) != 0) {
					negotiating = false;
					return;
				}

				sgvzu(qcpbk.begqt, "NSX close was performed, but socket is still open.");
				string message = "Invalid state.";
				if (pejfv.hfgrn == tjxgi.pwyyn)
					message += " The EOF was not found while expecting the NSX by the server.";
				throw new tsdvb(message, vebwx.ypwzt);
			}
		}

		// ukončení spojení
		public void kxoeu() {
			lock (syncRoot) {
				if (negotiating || shuttingDown)
					throw new tsdvb("Operation on a closed connection was attempted.");
				if (state != yqvbm.ikloq)
					return;
				shuttingDown = true;
			}

			if ((pejfv.qsxgb & xeajg.murho) != 0) {
				if (processing || sendPending)
					throw new tsdvb("Operation on a closed connection was attempted.");
				lock (syncRoot)
					state = yqvbm.wcdai;
				return;
			}

			zqmjm(1, 0, true);

			while (state == yqvbm.ikloq)
				xzubs();

			if (state == yqvbm.wcdai)
				throw new tsdvb("Invalid state.", vebwx.ypwzt);
		}

		private void ReportClosed() {
			if (closedReported)
				return;
			closedReported = true;

			owner.ywkux(TlsDebugEventType.Closed, veqzq.ddvrk, ulsnw.cqvxp);
		}

		/// <summary>
		/// Logs the error and closes the connection. Three socket error codes become an Invalid
		/// state error wrapping the original. If the connection was not yet closed, it either
		/// closes the socket directly or sends a fatal alert whose description comes from kkbhu,
		/// defaulting to 80, and ignores any failure. The caller throws the returned exception.
		/// </summary>
		private Exception HandleError(Exception error, string context) {
			if (context != null)
				vczop(qcpbk.begqt, context + ": {0}", error);
			else
				sgvzu(qcpbk.begqt, error.ToString());

			bool original = true;
			tsdvb tlsError = error as tsdvb;
			SocketException socketError = error as SocketException;
			int errorCode = socketError == null ? 0 : mypfm.wshns(socketError);
			if (errorCode == 10038 || errorCode == 10053 || errorCode == 10054) {
				tlsError = new tsdvb("Invalid state.", vebwx.ypwzt, error);
				original = false;
				error = tlsError;
			}

			if (state != yqvbm.wcdai) {
				lock (syncRoot)
					state = yqvbm.wcdai;

				if (tlsError != null && tlsError.simim || joikq.oassk(error))
					CloseSocket();
				else {
					byte description = tlsError != null && tlsError.kkbhu != null ? tlsError.kkbhu.yieau : (byte)80;

					try {
						zqmjm(2, description, true);
					}
					catch {
					}
				}
			}

			ReportClosed();

			if (tlsError != null)
				return original ? tsdvb.kptdn(tlsError) : tlsError;

			return new tsdvb(klfrt.zazzh, sjann.itgwk, error.Message, error);
		}

		/// <summary>
		/// Marks the connection closed, closes the socket and releases and clears all four ciphers.
		/// Failures are swallowed, so repeated calls are harmless.
		/// </summary>
		private void CloseSocket() {
			lock (syncRoot) {
				state = yqvbm.wcdai;
				try {
					socket.Close();
					if (readCipher != null) {
						readCipher.guomm();
						readCipher = null;
					}
					if (writeCipher != null) {
						writeCipher.guomm();
						writeCipher = null;
					}
					if (nextReadCipher != null) {
						nextReadCipher.guomm();
						nextReadCipher = null;
					}
					if (nextWriteCipher != null) {
						nextWriteCipher.guomm();
						nextWriteCipher = null;
					}
				}
				catch {
				}
			}
		}

		/// <summary>
		/// Sends a close notify without waiting for a reply, ignores failures and always closes the
		/// socket; if already closed, it only closes the socket.
		/// </summary>
		public void iomwh() {
			lock (syncRoot) {
				if (state == yqvbm.wcdai) {
					CloseSocket();
					return;
				}
				state = yqvbm.wcdai;
			}

			try {
				zqmjm(1, 0, true);
			}
			catch {
			}
			finally {
				CloseSocket();
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// Guards the state and flags, applicationData and the cipher swap on receive; lskah and
		/// irjzn take it inside sendSync, and cweas takes sendSync inside writeSync.
		/// </summary>
		private readonly object syncRoot = new object();

		// synchronizace při odesílání dat (lskah, irjzn)
		private readonly object sendSync = new object();

		// z více vláken nelze posílat dohromady
		private readonly object writeSync = new object();

		// z více vláken nelze číst dohromady
		private readonly object readSync = new object();
	}
}
