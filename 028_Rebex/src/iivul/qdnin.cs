/*
 * Holds one SSH channel: its local and remote numbers, both flow-control windows, byte counters, a
 * set of nadgu state flags and the ftnew handler that consumes its data. qjcqi processes incoming
 * channel messages and starts a handler on shell, exec or subsystem requests, while dqizj, sfjpe
 * and qeguv send data and end-of-stream messages back. syncRoot guards the flags and windows. The
 * single OutgoingPacket is reused for every send, so it stays locked while it is filled and handed
 * to session.yeynd. Once gfoyv sets zzmvj, sends are silently dropped and any incoming packet is
 * an error.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Linq;

using Rebex;
using Rebex.Security.Certificates;
using Rebex.Net;
using Rebex.Net.Servers;
using SshException = Rebex.Net.Protocols.Ssh.SshException;

namespace iivul {
    internal class qdnin : kmmff, ecwoh
    {
		public int qbbwq {
			get {
				return localChannel;
			}
		}

		public int zstbb {
			get {
				return remoteChannel;
			}
		}

		bool ecwoh.dkzzu {
			get {
				return (state & nadgu.jpngs) == nadgu.jpngs;
			}
		}
		int ecwoh.awiuy {
			get {
				return localChannel;
			}
		}
		string kmmff.ruljk {
			get {
				if (handler == null) {
					return "none";
				}
				return handler.dsueh;
			}
		}
		ftnew kmmff.jpdlo {
			get {
				return handler;
			}
		}
		DateTime kmmff.udzch {
			get {
				return createdAt;
			}
		}
		long kmmff.wavkb {
			get {
				return bytesReceived;
			}
		}
		long kmmff.zdwuy {
			get {
				return bytesSent;
			}
		}
		string ecwoh.imdbi
		{
			get
			{
				return session.cdfrq;
			}
		}

		private readonly int localChannel;
		private readonly int remoteChannel;
		private readonly OutgoingPacket packet;
		private readonly auvvs session;
		private readonly ynfjp handlerFactory;
		private readonly DateTime createdAt;
		private readonly uint maxPacketSize;

		/// <summary>
		/// Bytes the peer may still send; lowered by each incoming data packet and raised by yjurp.
		/// </summary>
		private long localWindow;
		/// <summary>
		/// Bytes this side may still send; lowered by dqizj and raised by znnyg packets, never
		/// above 4294967295.
		/// </summary>
		private long remoteWindow;
		private long bytesReceived;
		private long bytesSent;
		private nadgu state;
		private ftnew handler;
		/// <summary>
		/// Set by an accepted pty-req; window-change requests are refused until then.
		/// </summary>
		private string terminalType;
		private int terminalColumns;
		private int terminalRows;

		private object syncRoot = new object();
		internal qdnin(auvvs session, ynfjp handlerFactory, zlhvs open, yleze confirmation, bool openedLocally) {
			createdAt = DateTime.Now.ToUniversalTime();
			// When this side opened the channel, the peer's number, window and packet size come
			// from the confirmation; otherwise they come from the open request and the roles swap.
			if (openedLocally) {
				remoteChannel = confirmation.aqibz;
				remoteWindow = confirmation.icqcm;
				localChannel = open.pourn;
				localWindow = open.zknxt;
				// The peer's packet size is clamped to 256..32768: 100 becomes 256, 65536 becomes
				// 32768, 1000 stays 1000.
				maxPacketSize = Math.Min(32768u, Math.Max(confirmation.tgvwr, 256u));
			} else {
				remoteChannel = open.pourn;
				remoteWindow = open.zknxt;
				localChannel = confirmation.aqibz;
				localWindow = confirmation.icqcm;
				maxPacketSize = Math.Min(32768u, Math.Max(open.kqhrt, 256u));
			}
			packet = new OutgoingPacket(remoteChannel);
			this.session = session;
			this.handlerFactory = handlerFactory;
		}

		/// <summary>
		/// Sends at most once: an optional exit-status request, then ufpgi. Later calls, or calls
		/// after gfoyv, do nothing; the flag is set under the lock, but the sends happen outside
		/// it.
		/// </summary>
		public void qeguv(int? exitStatus) {
			lock (syncRoot) {
				if ((state & nadgu.rxzpv) == nadgu.rxzpv) {
					return;
				}
				if ((state & nadgu.zzmvj) == nadgu.zzmvj) {
					return;
				}
				state |= nadgu.rxzpv;
			}

			if (exitStatus != null) {
				SendRequest(new oenpj("exit-status", exitStatus.Value));
			}

			SendMessage(jqirt.ufpgi);
		}

		/// <summary>
		/// Sends evqui at most once; afterwards dqizj throws because hmjkj is set.
		/// </summary>
		public void sfjpe() {
			lock (syncRoot) {
				if ((state & nadgu.hmjkj) == nadgu.hmjkj) {
					return;
				}
				if ((state & nadgu.zzmvj) == nadgu.zzmvj) {
					return;
				}
				state |= nadgu.hmjkj;
			}

			SendMessage(jqirt.evqui);
		}

		/// <summary>
		/// Returns the bytes actually sent, which is less than count when the remote window runs
		/// out, so the caller must retry the rest later. Each chunk is the smallest of
		/// maxPacketSize, remaining count and window: with 32768, 100000 and 50000 it sends 32768,
		/// then 17232, and returns 50000. On a gone channel it reports everything as sent.
		/// </summary>
		public int dqizj(int dataType, byte[] buffer, int offset, int count) {
			ufzzs.okrkn(buffer, offset, count);
			int sent = 0;
			while (count > 0) {
				int chunk;
				lock (syncRoot) {
					if ((state & nadgu.zzmvj) == nadgu.zzmvj) {
						return sent + count;
					}
					// Data may be sent only once a handler has started and before evqui was sent.
					if ((state & (nadgu.ivraw | nadgu.hmjkj)) != nadgu.ivraw) {
						throw new SshException(false, lubhk.uxhun, "Data cannot be sent in the current channel state.");
					}
					if (remoteWindow == 0L) {
						return sent;
					}
					// The window is reserved under the lock before sending, so concurrent writers
					// cannot overrun it.
					chunk = (int)Math.Min(Math.Min(maxPacketSize, count), remoteWindow);
					remoteWindow -= chunk;
				}

				lock (packet) {
					packet.SetData(dataType, buffer, offset, chunk);
					session.yeynd(packet);
				}

				sent += chunk;
				bytesSent += chunk;
				offset += chunk;
				count -= chunk;
			}
			return sent;
		}

		/// <summary>
		/// dataType -1 selects plain data with no type field.
		/// </summary>
		public int oznkf(byte[] buffer, int offset, int count) {
			return dqizj(-1, buffer, offset, count);
		}

		private void SendMessage(jqirt messageType) {
			lock (packet) {
				packet.SetMessage(messageType);
				session.yeynd(packet);
			}
		}

		private void SendRequest(jqejj request) {
			lock (packet) {
				packet.SetRequest(request);
				session.yeynd(packet);
			}
		}

		private void Deliver(byte[] buffer, int offset, int count) {
			handler.wdhih(buffer, offset, count);
			yjurp();
		}

		/// <summary>
		/// Reopens the local window when it has fallen below half of the handler's available space,
		/// growing it back to that space. With 65536 available and a window of 20000 the increment
		/// is 45536; with a window of 40000 nothing is sent. A handler must already be set.
		/// </summary>
		public void yjurp() {
			uint increment = 0u;
			lock (syncRoot) {
				int available = handler.wxfzf;
				if (available >= localWindow &&
				    localWindow < available / 2) {
					increment = (uint)(available - localWindow);
					localWindow = available;
				}
			}
			if (increment > 0u) {
				SendRequest(new wqfag(increment));
			}
		}

		/// <summary>
		/// Runs only in the initial state with no handler, otherwise returns false so the caller
		/// sends the failure reply. When creation or setup fails, the error is logged, the failure
		/// reply is sent here and true is returned so no second reply follows. The success reply
		/// goes out only after the window is opened.
		/// </summary>
		private bool StartHandler(string subsystemName, string command, bool wantReply) {
			lock (syncRoot) {
				if (state != 0) {
					return false;
				}
				if (handler != null) {
					return false;
				}
			}

			string error;
			bool started = false;
			try
			{
				handler = handlerFactory.yuudu(subsystemName, command, out error);
				if (handler != null) {
					handler.fgiga(terminalType, terminalColumns, terminalRows);
					handler.fnwit(this, command);
					started = true;
				}
			}
			catch (Exception ex)
			{
				error = ex.ToString();
			}

			if (!started) {
				session.ynnpw(LogLevel.Error, "Error while initializing subsystem ({0}{1}{2}): {3}", subsystemName, command != null ? ", " : "",  command,  error);

				if (wantReply) {
					SendMessage(jqirt.woluq);
				}
				return true;
			}

			lock (syncRoot) {
				state |= nadgu.ivraw;
				handler.zwhuz();
			}
			yjurp();
			if (wantReply) {
				SendMessage(jqirt.nctsh);
			}
			return true;
		}

		/// <summary>
		/// Attaches a ready handler under the same conditions as StartHandler, without sending any
		/// reply.
		/// </summary>
		internal bool xlagz(ftnew newHandler) {
			if (newHandler == null) {
				throw new ArgumentNullException("subsystem");
			}

			lock (syncRoot) {
				if (state != 0) {
					return false;
				}
				if (handler != null) {
					return false;
				}
				handler = newHandler;
				state |= nadgu.ivraw;
				handler.zwhuz();
			}
			yjurp();

			return true;
		}

		internal void qjcqi(jqirt packetType, sqfdu reader, int sequenceNumber) {
			// Read without the lock; once gfoyv has run, any packet ends the session.
			if ((state & nadgu.zzmvj) == nadgu.zzmvj) {
				throw new SshException(true, lubhk.uxhun, "Received packet in an unsuitable channel state.");
			}
			switch (packetType) {
				case jqirt.znnyg: {
					uint increment = reader.zmhhu();
					lock (syncRoot) {
						// Checked after adding: a window of 4294967000 plus 500 exceeds 4294967295
						// and ends the session.
						remoteWindow += increment;
						if (remoteWindow > 4294967295L) {
							throw new SshException(true, lubhk.etnly, "Remote window size overflow.");
						}
					}
				}
				break;

				case jqirt.qmwln:
				case jqirt.xdqgs: {
					// qmwln carries an extra type field, which is read and discarded; both kinds
					// are delivered the same way.
					if (packetType == jqirt.qmwln) {
						reader.dbmvq();
					}
					int length = reader.dbmvq();
					// Empty data is ignored, even before a handler exists.
					if (length == 0) {
						break;
					}
					lock (syncRoot) {
						// Data is accepted only while a handler runs, before the peer's evqui, and
						// never beyond the local window.
						if ((state & (nadgu.ivraw | nadgu.mubxf)) != nadgu.ivraw) {
							throw new SshException(true, lubhk.etnly, "Received data in an unsuitable channel state.");
						}
						if (length > localWindow) {
							throw new SshException(true, lubhk.etnly, "Received too much data, exceeding the local window size.");
						}
						localWindow -= length;
						bytesReceived += length;
					}
					// The handler reads straight from the reader's buffer at its current position;
					// the reader is advanced afterwards.
					Deliver(reader.skztk(), reader.lhois, length);
					reader.ucehc(length);
				}
				break;


				case jqirt.evqui: {
					lock (syncRoot) {
						if ((state & nadgu.mubxf) == nadgu.mubxf) {
							throw new SshException(true, lubhk.etnly, "Received EOF in an unsuitable channel state.");
						}
						state |= nadgu.mubxf;
					}
					// With no handler to drain, the channel answers the peer's evqui by sending
					// ufpgi itself.
					if (handler == null) {
						qeguv(null);
					} else {
						handler.ynglo();
					}
				}
				 break;

				case jqirt.ufpgi: {
					lock (syncRoot) {
						if ((state & nadgu.jpngs) == nadgu.jpngs) {
							throw new SshException(true, lubhk.etnly, "Received EOF in an unsuitable channel state.");
						}
						state |= nadgu.jpngs;
						if (handler == null) {
							return;
						}
					}
					handler.wgeuh();
				}
				break;


				case jqirt.raimy: {
					var request = new oenpj(reader);
					session.ynnpw(LogLevel.Info, "Received SSH_MSG_CHANNEL_REQUEST: {0}('{1}').", request.wenkg, request.xfybi);
					bool accepted;
					switch (request.wenkg)
					{
						case "shell":
							{
								// exec and subsystem pass xfybi to StartHandler as the command or
								// subsystem name.
								accepted = StartHandler(null, null, request.ksbmf);
							}
							break;
						case "exec":
							{
								accepted = StartHandler(null, request.xfybi, request.ksbmf);
							}
							break;
						case "subsystem":
							{
								accepted = StartHandler(request.xfybi, null, request.ksbmf);
							}
							break;
						case "pty-req":
							{
								// Accepted only before a handler starts and with a valid size; the
								// success reply is sent here, so the shared reply below covers
								// only rejections.
								accepted = handler == null && ReadTerminalSize(request);
								if (accepted) {
									terminalType = request.xfybi;
									if (request.ksbmf) {
										SendMessage(jqirt.nctsh);
									}
								}
							}
							break;
						case "window-change":
							{
								// Needs an earlier pty-req and forwards the new size to a running
								// handler.
								accepted = terminalType != null && ReadTerminalSize(request);
								if (accepted) {
									if (handler != null) {
										handler.fgiga(terminalType, terminalColumns, terminalRows);
									}
									if (request.ksbmf) {
										SendMessage(jqirt.nctsh);
									}
								}
							}
							break;

						default: {
							accepted = false;
						}
						break;
					}
					if (!accepted && request.ksbmf) {
						SendMessage(jqirt.woluq);
					}
				}
				break;

				case jqirt.nctsh:
				// Success or failure replies from the peer are treated as protocol errors.
				case jqirt.woluq: {
					throw new SshException(true, lubhk.etnly, "Unexpected packet received.");
				}

				default: {
					// Any other message type is answered with tpqii carrying the packet's sequence
					// number.
					session.yeynd(new tpqii(sequenceNumber));
				}
				 break;
			}
		}

		/// <summary>
		/// Sizes outside 0..1024 are refused; 0 or 1 fall back to 25 rows or 80 columns, so 0 by
		/// 132 becomes 25 rows of 132 columns.
		/// </summary>
		private bool ReadTerminalSize(oenpj request) {
			int rows = request.gfpct;
			int columns = request.udlhp;
			if (rows < 0 || rows > 1024 || columns < 0 || columns > 1024) {
				return false;
			}
			terminalRows = ((rows > 1) ? rows : 25);
			terminalColumns = ((columns > 1) ? columns : 80);
			return true;
		}

		/// <summary>
		/// After this, sends are dropped and incoming packets rejected; the handler is notified
		/// through wgeuh outside the lock.
		/// </summary>
		internal void gfoyv() {
			lock (syncRoot) {
				state |= nadgu.zzmvj;
				if (handler == null) {
					return;
				}
			}
			handler.wgeuh();
		}

		/// <summary>
		/// One instance per channel is refilled for every send; the last Set call decides the
		/// message type and what rsxxv writes after the recipient channel number.
		/// </summary>
		private class OutgoingPacket : jcahv
        {
			private readonly int recipientChannel;
			private jqejj request;
			private int dataType;
			private byte[] buffer;
			private int offset;
			private int count;

			protected override void rsxxv(sqfdu writer) {
				writer.kchcs(recipientChannel);
				if (request != null) {
					request.xsdno(writer);
					return;
				}
				if (buffer != null) {
					// Any dataType other than -1 is written as a type field before the bytes.
					if (dataType != -1) {
						writer.kchcs(dataType);
					}
					writer.gdzvd(buffer, offset, count);
				}
			}

			public OutgoingPacket(int recipientChannel) : base(default(jqirt)) {
				this.recipientChannel = recipientChannel;
			}

			public void SetRequest(jqejj request) {
				this.request = request;
				buffer = null;
				vxext = request.iimhg;
			}

			public void SetMessage(jqirt messageType) {
				request = null;
				buffer = null;
				vxext = messageType;
			}

			public void SetData(int dataType, byte[] buffer, int offset, int count) {
				ufzzs.okrkn(buffer, offset, count);
				request = null;
				this.dataType = dataType;
				this.buffer = buffer;
				this.offset = offset;
				this.count = count;
				vxext = ((dataType == -1) ? jqirt.xdqgs : jqirt.qmwln);
			}

			/// <summary>
			/// True except for an oenpj request, where it follows that request's ksbmf flag.
			/// </summary>
			public override bool uvggj
            {
				get
				{
					if (request == null) {
						return true;
					}
					oenpj channelRequest = request as oenpj;
					if (channelRequest == null) {
						return true;
					}
					return channelRequest.ksbmf;
				}
			}
		}
	}
}
