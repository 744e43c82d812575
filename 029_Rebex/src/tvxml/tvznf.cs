/*
 * Runs one SSH channel within a session. It tracks the local and remote flow-control windows and
 * splits outgoing data into packets bounded by the negotiated packet size and the remaining remote
 * window. Incoming channel messages are dispatched through rthkm. Exec, subsystem and shell
 * requests create a subsystem through the factory, and that subsystem receives incoming data and
 * writes back through ebhll. Every outgoing packet passes through sendPacketAsync, which
 * serializes sends under sendLock and keeps the exit-status, EOF and Close ordering. The state
 * flags are guarded by syncRoot, and shutdown (vosky) must finish before tbget disposes the
 * subsystem, window event, pool and lock.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using System.Collections.Concurrent;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace tvxml
{
	internal class tvznf : funyk, xjoui, IDisposable, IAsyncDisposable
	{
		/// <summary>
		/// Records which closing messages have gone out, checked under sendLock in sendPacketAsync.
		/// After Close nothing else may be sent, after exit-status only EOF or Close, and after EOF
		/// only Close or exit-status.
		/// </summary>
		[Flags]
		enum SendFlags
		{
			Open = 0x1,
			CloseSent = 0x2,
			EofSent = 0x4,
			ExitStatusSent = 0x8
		}

		private const int Disposed = 1;
		private const int NotDisposed = 0;
		private const int PacketPoolSize = 5;
		private const string CloseSentMessage = "Send channel is closed. Close message already sent.";
		private const string ExitStatusSentMessage = "Unexpected packet. Process exit packet already sent. Expected Eof or Close packet.";
		private const string EofSentMessage = "Send channel is closed. Eof message already sent.";

		private int disposeState;
		private readonly int localChannel;
		private readonly int remoteChannel;
		private readonly wajsf sendLock;
		private readonly fwsbk<ChannelPacket> packetPool;
		private readonly bnfny session;
		private readonly xwdxx subsystemFactory;
		private readonly DateTime createdAt;
		private readonly uint maxPacketSize;
		/// <summary>
		/// Bytes the peer may still send to us: lowered by each incoming data packet in rthkm and
		/// raised back by adjustLocalWindowAsync.
		/// </summary>
		private long localWindowSize;
		/// <summary>
		/// Bytes we may still send: lowered by each chunk in ebhll and raised by incoming
		/// window-adjust messages, never allowed above uint.MaxValue.
		/// </summary>
		private long remoteWindowSize;
		private long bytesReceived;
		private long bytesSent;
		private xouon state;
		private tsqay subsystem;
		private string terminalType;
		private int terminalColumns;
		private int terminalRows;
		/// <summary>
		/// Completion for the single outstanding want-reply request from xgnpl; resolved by a
		/// success or failure reply in rthkm, or by bkunn during shutdown.
		/// </summary>
		private ctlfm<bool> pendingRequest;
		private readonly ctlfm<ncjea> exitResultSource;
		private readonly ctlfm<mummt> shutdownSource;
		/// <summary>
		/// akffj is called when ebhll drains the remote window to zero, and ygouq when a window
		/// adjust leaves it positive or shutdown begins, so senders blocked in ebhll resume and
		/// re-check state.
		/// </summary>
		private readonly kxmau remoteWindowEvent;
		/// <summary>
		/// First exit-status or exit-signal received from the peer; later ones are ignored. It is
		/// passed to exitResultSource on Close and may still be null then.
		/// </summary>
		private ncjea exitResult;
		private SendFlags sendFlags;
		private readonly object syncRoot = new object();

		/// <summary>
		/// openedLocally decides which message supplies each side's values: if this side opened the
		/// channel, the confirmation carries the remote channel and window, otherwise the open
		/// message does. maxPacketSize is clamped to 256..32768, so a peer value of 100 becomes
		/// 256, 65536 becomes 32768 and 8000 stays 8000.
		/// </summary>
		internal tvznf(bnfny session, xwdxx subsystemFactory, ptoxz channelOpen, yyyar channelConfirmation, bool openedLocally)
		{
			createdAt = DateTime.Now.ToUniversalTime();
			disposeState = NotDisposed;
			if (openedLocally)
			{
				remoteChannel = channelConfirmation.vfwhl;
				remoteWindowSize = channelConfirmation.dwyvu;
				localChannel = channelOpen.xzeue;
				localWindowSize = channelOpen.mbnvd;
				maxPacketSize = Math.Min(32768u, Math.Max(channelConfirmation.ifivu, 256u));
			}
			else
			{
				remoteChannel = channelOpen.xzeue;
				remoteWindowSize = channelOpen.mbnvd;
				localChannel = channelConfirmation.vfwhl;
				localWindowSize = channelConfirmation.dwyvu;
				maxPacketSize = Math.Min(32768u, Math.Max(channelOpen.xvgbf, 256u));
			}
			sendLock = new wajsf();
			packetPool = new fwsbk<ChannelPacket>(PacketPoolSize, createPacket);
			this.session = session;
			this.subsystemFactory = subsystemFactory;
			exitResultSource = new ctlfm<ncjea>();
			shutdownSource = new ctlfm<mummt>();
			// The event starts signalled only when the initial remote window is nonzero, so a
			// first send into a zero window waits.
			remoteWindowEvent = new kxmau(remoteWindowSize > 0);
			sendFlags = SendFlags.Open;
		}

		public int aemfb
		{
			get
			{
				return localChannel;
			}
		}

		public int wjpuf
		{
			get
			{
				return remoteChannel;
			}
		}

		public bool kdhry
		{
			get
			{
				return subsystem != null;
			}
		}

		public Task<ncjea> vmvju
		{
			get
			{
				return exitResultSource.oywjz;
			}
		}

		public Task haxcp
		{
			get
			{
				return shutdownSource.oywjz;
			}
		}

		bool xjoui.vwvhv
		{
			get
			{
				return (state & xouon.mfgme) == xouon.mfgme;
			}
		}

		int xjoui.wrdkv
		{
			get
			{
				return localChannel;
			}
		}

		/// <summary>
		/// Requests without want-reply return true once sent. A want-reply request returns true for
		/// a success reply and false for a failure reply. Only one such request may be outstanding
		/// at a time.
		/// </summary>
		async Task<bool> xjoui.xgnpl(kzstd channelRequest)
		{
			dbvqu p = channelRequest as dbvqu;

			if (p == null)
			{
				throw new ArgumentException("Unsupported request.", "channelRequest");
			}

			Task<bool> claymore = null;

			if (p.dixjh)
			{
				// pendingRequest is registered before sending so that a fast reply handled by
				// rthkm already finds it.
				lock (syncRoot)
				{
					if (pendingRequest != null)
					{
						throw new InvalidOperationException("Another channel request is pending.");
					}
					pendingRequest = new ctlfm<bool>();
					claymore = pendingRequest.oywjz;
				}
			}

			await sendRequestAsync(p).ConfigureAwait(false);

			if (claymore != null)
			{
				return await claymore.ConfigureAwait(false);
			}

			return true;
		}

		string funyk.hlmtg
		{
			get
			{
				if (subsystem == null)
				{
					return "none";
				}
				return subsystem.iaddo;
			}
		}

		tsqay funyk.rqfkg
		{
			get
			{
				return subsystem;
			}
		}

		DateTime funyk.fequr
		{
			get
			{
				return createdAt;
			}
		}

		long funyk.tmogx
		{
			get
			{
				return bytesReceived;
			}
		}

		long funyk.kpkyl
		{
			get
			{
				return bytesSent;
			}
		}

		string xjoui.vhwtw
		{
			get
			{
				return session.vhwtw;
			}
		}

		/// <summary>
		/// Closes the channel from this side once; the first call sets bvhkk and later calls return
		/// at once. It sends exit-status if a value is given and shutdown has not begun, then EOF
		/// unless already sent, then Close.
		/// </summary>
		public async Task ogudi(int? exitStatus)
		{
			bool flag;
			bool flag2;
			lock (syncRoot)
			{
				if ((state & xouon.bvhkk) == xouon.bvhkk)
				{
					return;
				}
				flag = (state & xouon.pjoju) == xouon.pjoju;
				flag2 = (state & xouon.ahpyz) == xouon.ahpyz;
				state |= xouon.bvhkk;
			}
			if (exitStatus.HasValue && !flag2)
			{
				await sendRequestAsync(dbvqu.avaib(exitStatus.Value)).ConfigureAwait(false);
			}
			if (!flag)
			{
				await sendEofAsync(true).ConfigureAwait(false);
			}
			await sendMessageAsync(cybtr.hryqv).ConfigureAwait(false);
		}

		public ValueTask<int> ripar(mepqk<byte> data)
		{
			return ebhll(-1, data, CancellationToken.None);
		}

		public ValueTask<int> lkmag(mepqk<byte> data, CancellationToken cancellationToken)
		{
			return ebhll(-1, data, cancellationToken);
		}

		public ValueTask<int> inpwu(int dataTypeCode, mepqk<byte> data)
		{
			return ebhll(dataTypeCode, data, CancellationToken.None);
		}

		public async Task kgsww()
		{
			await sendEofAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Setting pjoju before sending makes ebhll refuse further data. Without force a repeated
		/// call is a no-op, and nothing is sent once shutdown (ahpyz) has begun.
		/// </summary>
		private async ValueTask sendEofAsync(bool force = false)
		{
			lock (syncRoot)
			{
				if (!force && (state & xouon.pjoju) == xouon.pjoju)
				{
					return;
				}
				if ((state & xouon.ahpyz) == xouon.ahpyz)
				{
					return;
				}
				state |= xouon.pjoju;
			}
			await sendMessageAsync(cybtr.evrkt).ConfigureAwait(false);
		}

		public Task<int> zeqbk(byte[] buffer, int offset, int count)
		{
			return uvicq(-1, buffer, offset, count);
		}

		public async Task<int> uvicq(int dataTypeCode, byte[] buffer, int offset, int count)
		{
			kqosd.yhnba(buffer, offset, count);
			return await inpwu(dataTypeCode, tsajv.hrcak<byte>(buffer, offset, count)).ConfigureAwait(false);
		}

		/// <summary>
		/// Each pass reserves chunk = min(maxPacketSize, remaining, remoteWindowSize) under the
		/// lock and sends it outside. For 40000 bytes, a packet size of 32768 and a window of
		/// 50000, the first chunk is 32768 (window 17232) and the second 7232 (window 10000). If
		/// shutdown starts midway, the count sent so far is returned, or OperationCanceledException
		/// is thrown when nothing was sent.
		/// </summary>
		public async ValueTask<int> ebhll(int dataTypeCode, mepqk<byte> data, CancellationToken cancellationToken)
		{
			int sent = 0;
			int remaining = data.nmlyf;
			while (!data.nknkp)
			{
				int chunk;
				lock (syncRoot)
				{
					if ((state & xouon.ahpyz) == xouon.ahpyz)
					{
						if (sent <= 0)
						{
							throw new OperationCanceledException();
						}
						return sent;
					}
					// Data may go out only after the subsystem has started (ihheg) and before this
					// side has sent EOF (pjoju).
					if ((state & (xouon.ihheg | xouon.pjoju)) != xouon.ihheg)
					{
						throw new svfwb(false, mewtz.zmnuv, "Data cannot be sent in the current channel state.");
					}
					if (remoteWindowSize == 0)
					{
						chunk = 0;
					}
					else
					{
						chunk = (int)Math.Min(Math.Min((long)maxPacketSize, remaining), remoteWindowSize);
						session.tqaas(fqkvi.nehqf, "Remote window size decreased from {0} to {1} bytes.", remoteWindowSize, remoteWindowSize - chunk);
						remoteWindowSize -= chunk;
						if (remoteWindowSize == 0L)
						{
							remoteWindowEvent.akffj();
						}
					}
				}
				if (chunk == 0)
				{
					session.bjmsy(fqkvi.nehqf, "Waiting for remote window slot.");
					// After waking, the loop re-reads state, so a shutdown that signals the event
					// ends the wait through the ahpyz branch above.
					await remoteWindowEvent.gucxd(cancellationToken).ConfigureAwait(false);
					session.bjmsy(fqkvi.nehqf, "Waiting for remote window slot completed.");
					continue;
				}
				session.ybwed(fqkvi.nehqf, "Preparing 'outgoing' packet. Packet size: {0} bytes.", chunk);
				OutgoingPacket packet = new OutgoingPacket(data.eubzq(0, chunk), dataTypeCode);
				await sendPacketAsync(packet).ConfigureAwait(false);
				sent += chunk;
				Interlocked.Add(ref bytesSent, chunk);
				data = data.lvphu(chunk);
				remaining -= chunk;
			}
			return sent;
		}

		public async Task uvyjq()
		{
			await adjustLocalWindowAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Refills the local window to subsystem.dcpkq only when it has fallen below half of that.
		/// With dcpkq 65536 and a window of 20000, it sends an adjust of 45536 and the window
		/// becomes 65536. A window of 40000, or one above dcpkq, sends nothing.
		/// </summary>
		private async ValueTask adjustLocalWindowAsync()
		{
			uint num = 0u;
			long num2;
			lock (syncRoot)
			{
				num2 = localWindowSize;
				int dcpkq = subsystem.dcpkq;
				if (dcpkq >= num2 && num2 < dcpkq / 2)
				{
					num = (uint)(dcpkq - num2);
					localWindowSize = (num2 = dcpkq);
				}
			}
			if (num > 0)
			{
				session.ybwed(fqkvi.nehqf, "Adjusting local window size to {0} bytes.", num2);
				await sendRequestAsync(new mqutq(num)).ConfigureAwait(false);
			}
		}

		private async ValueTask sendMessageAsync(cybtr messageType)
		{
			OutgoingPacket p = new OutgoingPacket(messageType);
			await sendPacketAsync(p).ConfigureAwait(false);
		}

		private async ValueTask sendRequestAsync(sjkfz request)
		{
			OutgoingPacket p = new OutgoingPacket(request);
			await sendPacketAsync(p).ConfigureAwait(false);
		}

		/// <summary>
		/// The order checks and flag updates happen under sendLock before the actual send, so a
		/// concurrent sender already sees EOF or Close as sent.
		/// </summary>
		private async ValueTask sendPacketAsync(OutgoingPacket packet)
		{
			try
			{
				using (await sendLock.bjjqu().ConfigureAwait(false))
				{
					if ((sendFlags & SendFlags.CloseSent) != 0)
					{
						throw new InvalidOperationException(CloseSentMessage);
					}
					if ((sendFlags & SendFlags.ExitStatusSent) != 0 && !packet.IsEof() && !packet.IsClose)
					{
						throw new InvalidOperationException(ExitStatusSentMessage);
					}
					if ((sendFlags & SendFlags.EofSent) != 0 && !packet.IsClose && !packet.IsExitStatus)
					{
						throw new InvalidOperationException(EofSentMessage);
					}
					if (packet.IsExitStatus)
					{
						sendFlags |= SendFlags.ExitStatusSent;
					}
					if (packet.IsEof())
					{
						sendFlags |= SendFlags.EofSent;
					}
					if (packet.IsClose)
					{
						sendFlags |= SendFlags.CloseSent;
					}
				}
				// Raw packets, such as the reply built for unrecognized message types in rthkm,
				// are sent as they are. All others are rendered into a pooled ChannelPacket.
				if (packet.rawPacket != null)
				{
					await session.soaig(packet.rawPacket).ConfigureAwait(false);
					return;
				}
				ChannelPacket pooled = ((tkwwk<ChannelPacket>)packetPool).tumdi();
				packet.ApplyTo(pooled);
				await session.soaig(pooled).ConfigureAwait(false);
				((tkwwk<ChannelPacket>)packetPool).wvxea(pooled);
			}
			catch (svfwb ex)
			{
				// For an svfwb whose wnayv is false, a send on an already stopped channel is
				// logged at the lower level and other errors with their details. slabn is then
				// called and the exception is rethrown.
				if (!ex.wnayv)
				{
					if (ex.Message == "Could not send data. (Send) channel is invalid/disposed.")
					{
						if (packet.IsClose)
						{
							session.bjmsy(fqkvi.zmhdi, "SSH channel has already stopped.");
						}
						else
						{
							session.bjmsy(fqkvi.zmhdi, "Error while sending packet. The SSH channel has already stopped.");
						}
					}
					else
					{
						session.ybwed(fqkvi.qserm, "Error while sending packet. {0}", ex);
					}
					ex.slabn();
				}
				throw;
			}
			catch (Exception ex2)
			{
				session.ybwed(fqkvi.qserm, "Error while sending packet: {0}", ex2);
				throw;
			}
		}

		/// <summary>
		/// Slices the payload at the reader's current position and calls dtrlr before handing the
		/// slice to the subsystem. The local window is then topped up if it has run low.
		/// </summary>
		private async ValueTask processDataAsync(hkhsh reader, int length)
		{
			mepqk<byte> buffer = reader.ltdpu();
			mepqk<byte> data = buffer.eubzq(reader.uptgn, length);
			reader.dtrlr();
			await subsystem.swekz(data).ConfigureAwait(false);
			await adjustLocalWindowAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Returns false only when the channel is not fresh (state nonzero or a subsystem exists),
		/// letting processRequestAsync send the failure reply. Otherwise it returns true even if
		/// startup failed, because it has already replied itself.
		/// </summary>
		private async ValueTask<bool> startSubsystemAsync(string subsystemName, string command, bool wantReply)
		{
			lock (syncRoot)
			{
				if (state != 0)
				{
					return false;
				}
				if (subsystem != null)
				{
					return false;
				}
			}
			bool started = false;
			string error = null;
			try
			{
				subsystem = subsystemFactory.jnciy(subsystemName, command, out error);
				if (subsystem != null)
				{
					// Terminal settings gathered from an earlier pty-req are applied before otvpy
					// binds the subsystem to this channel.
					subsystem.mkprl(terminalType, terminalColumns, terminalRows);
					await subsystem.otvpy(this, command).ConfigureAwait(false);
					started = true;
				}
			}
			catch (Exception ex)
			{
				error = ex.ToString();
			}
			if (!started)
			{
				// Log name: the subsystem name if given, else "shell" when there is no command,
				// else "exec".
				string name = subsystemName ?? (command == null ? "shell" : "exec");
				session.tqaas(fqkvi.qserm, "Error while initializing subsystem '{0}': {1}", name, error);
				if (wantReply)
				{
					await sendMessageAsync(cybtr.xzppl).ConfigureAwait(false);
				}
				return true;
			}
			if (wantReply)
			{
				await sendMessageAsync(cybtr.btsov).ConfigureAwait(false);
			}
			// ihheg is set only after the success reply. Until then rthkm rejects incoming data
			// and ebhll refuses to send.
			lock (syncRoot)
			{
				state |= xouon.ihheg;
			}
			await subsystem.nncyp().ConfigureAwait(false);
			await subsystem.mdqdv.ConfigureAwait(false);
			await adjustLocalWindowAsync().ConfigureAwait(false);
			return true;
		}

		/// <summary>
		/// Attaches an externally created subsystem and marks it started synchronously, without
		/// calling otvpy or nncyp. It throws on null, on a channel that is not fresh, or on an
		/// existing subsystem.
		/// </summary>
		internal void eapei(tsqay newSubsystem)
		{
			if (newSubsystem == null)
			{
				throw new ArgumentNullException("subsystem");
			}
			lock (syncRoot)
			{
				if (state != 0)
				{
					throw new InvalidOperationException("Invalid state.");
				}
				if (subsystem != null)
				{
					throw new InvalidOperationException("Subsystem already started.");
				}
				subsystem = newSubsystem;
				state |= xouon.ihheg;
			}
		}

		/// <summary>
		/// Same preconditions as eapei, but it returns false instead of throwing, then runs the
		/// startup sequence with no command. On failure it clears ihheg, logs and rethrows.
		/// </summary>
		internal async ValueTask<bool> twctm(tsqay newSubsystem)
		{
			if (newSubsystem == null)
			{
				throw new ArgumentNullException("subsystem");
			}
			lock (syncRoot)
			{
				if (state != 0)
				{
					return false;
				}
				if (subsystem != null)
				{
					return false;
				}
				subsystem = newSubsystem;
				state |= xouon.ihheg;
			}
			try
			{
				await subsystem.otvpy(this, null).ConfigureAwait(false);
				await subsystem.nncyp().ConfigureAwait(false);
				await subsystem.mdqdv.ConfigureAwait(false);
				await adjustLocalWindowAsync().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				state &= ~xouon.ihheg;
				session.ybwed(fqkvi.qserm, "An error occured while initializing subsystem: {0}", ex);
				throw;
			}
			return true;
		}

		/// <summary>
		/// Dispatches one incoming channel message. Handlers that finish synchronously return a
		/// completed ValueTask, and any message after shutdown is a protocol error.
		/// </summary>
		internal ValueTask rthkm(cybtr messageType, hkhsh reader, int sequenceNumber)
		{
			if ((state & xouon.ahpyz) == xouon.ahpyz)
			{
				throw new svfwb(true, mewtz.zmnuv, "Received packet in an unsuitable channel state.");
			}
			switch (messageType)
			{
				// Window adjust: the increment is added first and the sum checked. For example,
				// 4294967000 + 1000 exceeds uint.MaxValue and fails the session.
				case cybtr.sazbu:
					{
						uint num = reader.xldek();
						long num2;
						lock (syncRoot)
						{
							remoteWindowSize += num;
							session.ybwed(fqkvi.nehqf, "Adjusting remote window size to {0} bytes.", remoteWindowSize);
							if (remoteWindowSize > uint.MaxValue)
							{
								throw new svfwb(true, mewtz.tccty, "Remote window size overflow.");
							}
							num2 = remoteWindowSize;
						}
						if (num2 > 0)
						{
							remoteWindowEvent.ygouq();
						}
						return default(ValueTask);
					}
				// Data and extended data: zero-length packets are ignored. Data is accepted only
				// after the subsystem has started and before the peer's EOF. With a local window
				// of 1000, a 1200-byte packet is rejected and a 600-byte one leaves 400.
				case cybtr.gnxxu:
				case cybtr.hfuvo:
					{
						int num = reader.wjrrb();
						if (num == 0)
						{
							return default(ValueTask);
						}
						lock (syncRoot)
						{
							if ((state & (xouon.ihheg | xouon.yydca)) != xouon.ihheg)
							{
								throw new svfwb(true, mewtz.tccty, "Received data in an unsuitable channel state.");
							}
							long window = localWindowSize;
							if (num > localWindowSize)
							{
								throw new svfwb(true, mewtz.tccty, "Received too much data, exceeding the local window size.");
							}
							window -= num;
							localWindowSize = window;
							bytesReceived += num;
							session.ybwed(fqkvi.nehqf, "Local window size decreased to {0} bytes.", window);
						}
						// The processing ValueTask is returned only while pending or failed; a
						// successfully completed one is replaced with a default value.
						ValueTask result = processDataAsync(reader, num);
						if (!result.IsCompleted || result.IsCanceled || result.IsFaulted)
						{
							return result;
						}
						return default(ValueTask);
					}
				// The peer's EOF is accepted once. With no subsystem the channel closes itself;
				// otherwise the subsystem is told through colsd.
				case cybtr.evrkt:
					{
						bool noSubsystem;
						lock (syncRoot)
						{
							if ((state & xouon.yydca) == xouon.yydca)
							{
								throw new svfwb(true, mewtz.tccty, "Received EOF in an unsuitable channel state.");
							}
							state |= xouon.yydca;
							noSubsystem = subsystem == null;
						}
						if (noSubsystem)
						{
							return grbml.knszf(ogudi(null));
						}
						return grbml.knszf(subsystem.colsd());
					}
				// Close completes exitResultSource with whatever exit result arrived (possibly
				// null). It then closes this side if there is no subsystem, or stops the subsystem
				// unless hlwun has already completed.
				case cybtr.hryqv:
					{
						bool noSubsystem;
						lock (syncRoot)
						{
							if ((state & xouon.mfgme) == xouon.mfgme)
							{
								throw new svfwb(true, mewtz.tccty, "Received 'Close channel' message in an unsuitable channel state.");
							}
							state |= xouon.mfgme;
							noSubsystem = subsystem == null;
						}
						exitResultSource.agzwc(exitResult);
						if (noSubsystem)
						{
							return grbml.knszf(ogudi(null));
						}
						if (subsystem.hlwun.IsCompleted)
						{
							return default(ValueTask);
						}
						return grbml.knszf(subsystem.sbfor());
					}
				case cybtr.yuxew:
					return processRequestAsync(reader);
				// Success and failure replies resolve pendingRequest with true or false. A reply
				// with nothing pending is a protocol error.
				case cybtr.btsov:
				case cybtr.xzppl:
					{
						ctlfm<bool> ctlfm;
						lock (syncRoot)
						{
							ctlfm = pendingRequest;
							if (ctlfm == null)
							{
								throw new svfwb(true, mewtz.tccty, "Unexpected packet received.");
							}
							pendingRequest = null;
						}
						ctlfm.itada(messageType == cybtr.btsov);
						return default(ValueTask);
					}
				// Unknown message types are answered with a drbiy packet built from the received
				// sequence number.
				default:
					{
						OutgoingPacket p3 = new OutgoingPacket(new drbiy(sequenceNumber));
						return sendPacketAsync(p3);
					}
			}
		}

		/// <summary>
		/// Each case either returns after sending its own reply or breaks to the common failure
		/// reply. window-change, exit-status, exit-signal and signal never get a success reply, and
		/// a want-reply on them is logged before the failure is sent.
		/// </summary>
		private async ValueTask processRequestAsync(hkhsh reader)
		{
			dbvqu request = new dbvqu(reader);
			session.tqaas(fqkvi.nehqf, "Received SSH_MSG_CHANNEL_REQUEST: {0}('{1}').", request.otahw, request.cdguw);
			bool replyExpected = true;
			switch (request.otahw)
			{
				case "exec":
					if (await startSubsystemAsync(null, request.cdguw, request.dixjh).ConfigureAwait(false))
					{
						return;
					}
					break;
				case "subsystem":
					if (await startSubsystemAsync(request.cdguw, null, request.dixjh).ConfigureAwait(false))
					{
						return;
					}
					break;
				case "shell":
					if (await startSubsystemAsync(null, null, request.dixjh).ConfigureAwait(false))
					{
						return;
					}
					break;
				case "pty-req":
					// pty-req is accepted only before any subsystem exists and with a valid size.
					if (subsystem != null || !setTerminalSize(request))
					{
						break;
					}
					terminalType = request.cdguw;
					if (request.dixjh)
					{
						await sendMessageAsync(cybtr.btsov).ConfigureAwait(false);
					}
					return;
				case "window-change":
					if (terminalType == null || !setTerminalSize(request))
					{
						break;
					}
					if (subsystem != null)
					{
						subsystem.mkprl(terminalType, terminalColumns, terminalRows);
					}
					replyExpected = false;
					break;
				case "exit-status":
					if (exitResult == null)
					{
						exitResult = new ncjea(request.duehn);
					}
					replyExpected = false;
					break;
				case "exit-signal":
					if (exitResult == null)
					{
						exitResult = new ncjea(request.catum, request.pyimk, request.fwqun);
					}
					replyExpected = false;
					break;
				case "signal":
					replyExpected = false;
					break;
			}
			// Reached for unrecognized request types, start requests on a channel that is not
			// fresh, rejected terminal sizes and the no-reply request types.
			if (request.dixjh)
			{
				if (!replyExpected)
				{
					session.ybwed(fqkvi.nehqf, "Received {0} with wrong want-reply.", request.otahw);
				}
				await sendMessageAsync(cybtr.xzppl).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Sizes outside 0..1024 are rejected without changing anything. A value of 0 or 1 falls
		/// back to 25 rows or 80 columns, so rows 0 and columns 132 give 25 by 132.
		/// </summary>
		private bool setTerminalSize(dbvqu request)
		{
			int rows = request.xkqow;
			int columns = request.snlme;
			if (rows < 0 || rows > 1024 || columns < 0 || columns > 1024)
			{
				return false;
			}
			terminalRows = ((rows > 1) ? rows : 25);
			terminalColumns = ((columns > 1) ? columns : 80);
			return true;
		}

		/// <summary>
		/// Starts vosky from synchronous code and passes its task to grbml.rwfwv.
		/// </summary>
		internal void izkio()
		{
			grbml.rwfwv(vosky());
		}

		/// <summary>
		/// The first caller sets ahpyz, wakes blocked senders, cancels any pending request and
		/// stops the subsystem. Later callers wait on the first caller's shutdownSource. Exceptions
		/// are logged rather than thrown, and the finally block completes shutdownSource even when
		/// there is no subsystem.
		/// </summary>
		internal async Task vosky()
		{
			try
			{
				try
				{
					bool alreadyShutDown = false;
					lock (syncRoot)
					{
						if ((state & xouon.ahpyz) == xouon.ahpyz)
						{
							alreadyShutDown = true;
						}
						else
						{
							state |= xouon.ahpyz;
							if (subsystem == null)
							{
								return;
							}
						}
					}
					remoteWindowEvent.ygouq();
					if (alreadyShutDown)
					{
						await shutdownSource.oywjz.ConfigureAwait(false);
						return;
					}
					ctlfm<bool> pending = pendingRequest;
					if (pending != null)
					{
						pendingRequest = null;
						pending.bkunn();
					}
					if (!subsystem.hlwun.IsCompleted)
					{
						await subsystem.sbfor().ConfigureAwait(false);
					}
				}
				catch (Exception ex)
				{
					session.tqaas(fqkvi.Verbose, "Unexpected exception in Channel '{0}' Shutdown method: {1}", aemfb, ex);
				}
			}
			finally
			{
				shutdownSource.agzwc(mummt.dnrhi);
			}
		}

		/// <summary>
		/// Counts the dispose call, then runs the asynchronous teardown through kilzx. DisposeAsync
		/// awaits the same tbget, and its kilzx(false) does nothing further.
		/// </summary>
		public void Dispose()
		{
			Interlocked.Increment(ref disposeState);
			kilzx(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void kilzx(bool disposing)
		{
			if (disposing)
			{
				grbml.rwfwv(tbget().AsTask());
			}
		}

		public async ValueTask DisposeAsync()
		{
			Interlocked.Increment(ref disposeState);
			await tbget().ConfigureAwait(false);
			kilzx(false);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Shutdown runs first so the subsystem is stopped before it is disposed. The window event,
		/// packet pool and send lock are released last.
		/// </summary>
		protected virtual async ValueTask tbget()
		{
			await vosky().ConfigureAwait(false);
			if (subsystem != null)
			{
				await subsystem.DisposeAsync().ConfigureAwait(false);
			}
			remoteWindowEvent.Dispose();
			((tkwwk<ChannelPacket>)packetPool).Dispose();
			sendLock.Dispose();
		}

		/// <summary>
		/// Calls are removed by the compiler unless DEBUG is defined. It throws once disposeState
		/// has been incremented.
		/// </summary>
		[Conditional("DEBUG")]
		protected void vuoll()
		{
			if (disposeState >= Disposed)
			{
				throw new ObjectDisposedException("Channel");
			}
		}

		private ChannelPacket createPacket()
		{
			return new ChannelPacket(remoteChannel);
		}

		/// <summary>
		/// Reusable packet body that writes the recipient channel, followed by either the request's
		/// own serialization or an optional data type code and the payload. A bare message writes
		/// only the channel.
		/// </summary>
		private class ChannelPacket : pqpph
		{
			private readonly int recipientChannel;
			private sjkfz request;
			private int dataTypeCode;
			private mepqk<byte>? data;

			protected override void jmrtl(hkhsh writer)
			{
				writer.pjnej(recipientChannel);
				if (request != null)
				{
					request.mbgpy(writer);
					return;
				}
				if (data.HasValue)
				{
					if (dataTypeCode != -1)
					{
						writer.pjnej(dataTypeCode);
					}
					mepqk<byte> payload = data.Value;
					writer.hrhoa(payload.whulm, payload.fqmna, payload.sebwc);
				}
			}

			public ChannelPacket(int recipientChannel) : base(default(cybtr))
			{
				this.recipientChannel = recipientChannel;
			}

			public void SetRequest(sjkfz request)
			{
				this.request = request;
				data = null;
				zqxno = request.vompl;
			}

			public void SetMessage(cybtr messageType)
			{
				request = null;
				data = null;
				zqxno = messageType;
			}

			public void SetData(int dataTypeCode, byte[] buffer, int offset, int count)
			{
				kqosd.yhnba(buffer, offset, count);
				SetData(tsajv.hrcak<byte>(buffer, offset, count), dataTypeCode);
			}

			public void SetData(mepqk<byte> data, int dataTypeCode)
			{
				request = null;
				this.dataTypeCode = dataTypeCode;
				this.data = data;
				// A code of -1 selects plain data (gnxxu); any other code selects hfuvo, and jmrtl
				// then writes the code before the payload.
				zqxno = dataTypeCode == -1 ? cybtr.gnxxu : cybtr.hfuvo;
			}

			/// <summary>
			/// False only for a dbvqu request whose dixjh is false; every other packet returns
			/// true.
			/// </summary>
			public override bool outbh
			{
				get
				{
					if (request == null)
					{
						return true;
					}
					dbvqu channelRequest = request as dbvqu;
					if (channelRequest == null)
					{
						return true;
					}
					return channelRequest.dixjh;
				}
			}

			/// <summary>
			/// The copy gets its own array holding the payload, so it does not share the original's
			/// buffer.
			/// </summary>
			public override pqpph honfs()
			{
				ChannelPacket copy = new ChannelPacket(recipientChannel) { request = request, dataTypeCode = dataTypeCode, zqxno = zqxno };
				if (data.HasValue)
				{
					mepqk<byte> buffer = tsajv.plpum<byte>(new byte[data.Value.nmlyf]);
					data.Value.dztlh(buffer);
					copy.data = buffer;
				}
				else
				{
					copy.data = null;
				}
				return copy;
			}
		}

		/// <summary>
		/// Describes one send before it is rendered. Each constructor fills one of the rawPacket,
		/// request, message-only or data forms. The request form also copies request.vompl into
		/// messageType so IsExitStatus can test it.
		/// </summary>
		private struct OutgoingPacket
		{
			[tzvij]
			public readonly drbiy rawPacket;
			[tzvij]
			public readonly cybtr? messageType;
			[tzvij]
			public sjkfz request;
			[tzvij]
			public mepqk<byte> data;
			[tzvij]
			public readonly int dataTypeCode;

			public OutgoingPacket(sjkfz request)
			{
				this = default(OutgoingPacket);
				this.request = request;
				messageType = request.vompl;
			}

			public OutgoingPacket(cybtr messageType)
			{
				this = default(OutgoingPacket);
				this.messageType = messageType;
			}

			public OutgoingPacket(mepqk<byte> data, int dataTypeCode)
			{
				this = default(OutgoingPacket);
				this.data = data;
				this.dataTypeCode = dataTypeCode;
			}

			public OutgoingPacket(drbiy rawPacket)
			{
				this = default(OutgoingPacket);
				this.rawPacket = rawPacket;
			}

			public bool IsExitStatus
			{
				get
				{
					// Casts request to dbvqu, so an exit-status check assumes channel-request
					// messages carry that type.
					return messageType.GetValueOrDefault() == cybtr.yuxew && request != null && ((dbvqu)request).otahw == "exit-status";
				}
			}

			public bool IsClose
			{
				get
				{
					return messageType.HasValue && messageType.GetValueOrDefault() == cybtr.hryqv;
				}
			}

			public bool IsEof()
			{
				return messageType.HasValue && messageType.GetValueOrDefault() == cybtr.evrkt;
			}

			/// <summary>
			/// Precedence is request first, then a bare message type, and otherwise data with its
			/// type code.
			/// </summary>
			public void ApplyTo(ChannelPacket packet)
			{
				if (request != null)
				{
					packet.SetRequest(request);
					return;
				}
				if (messageType.HasValue)
				{
					packet.SetMessage(messageType.Value);
					return;
				}
				packet.SetData(data, dataTypeCode);
			}
		}
	}
}
