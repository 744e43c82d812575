/*
 * Manages one SSH channel: its local and remote ids, the flow-control windows in both directions
 * and a clamped maximum packet size. Outgoing data and control messages pass through SendAsync,
 * which checks and records the send order under sendLock before handing a pooled ChannelPacket or
 * a raw packet to session.dftat. Incoming messages enter lguvn, which updates the windows and
 * snugp state flags under syncRoot, forwards data to the attached subsystem and answers channel
 * requests through ProcessRequestAsync. Shutdown in mtdjx sets the closing flag, releases window
 * waiters and ends by signalling closedSource in a finally block. Disposal runs that shutdown
 * before it disposes the subsystem, pool and lock.
 */
namespace ityul
{
	using System;
	using System.Diagnostics;
	using System.Threading;

	internal class sdwkw : nmgda, guldy, IDisposable, acjei
	{
		/// <summary>
		/// Holds one of four payload kinds, picked by the constructor: a full message, a bare
		/// message type, a data slice with its type code, or a prebuilt raw packet. Each
		/// constructor starts from default, so the fields it does not set stay null or zero.
		/// </summary>
		private struct OutgoingMessage
		{
			[hsoee]
			public readonly kgyjr RawPacket;

			[hsoee]
			public readonly lendp? MessageType;

			[hsoee]
			public xyfeu Message;

			[hsoee]
			public pwext<byte> Data;

			[hsoee]
			public readonly int DataTypeCode;

			/// <summary>
			/// SendAsync uses this to allow an exit status after EOF, and to refuse anything but
			/// EOF or close once an exit status has gone out.
			/// </summary>
			public bool IsExitStatus
			{
				get
				{
					return MessageType == lendp.uphzb && Message != null && ((zelvj)Message).palmd == "exit-status";
				}
			}

			public bool IsClose
			{
				get
				{
					if (MessageType != null)
					{
						return MessageType.GetValueOrDefault() == lendp.tbvkf;
					}
					return false;
				}
			}

			public bool IsEof()
			{
				if (MessageType != null)
				{
					return MessageType.GetValueOrDefault() == lendp.gumeb;
				}
				return false;
			}

			public OutgoingMessage(xyfeu message)
			{
				this = default(OutgoingMessage);
				Message = message;
				MessageType = message.ehkje;
			}

			public OutgoingMessage(lendp messageType)
			{
				this = default(OutgoingMessage);
				MessageType = messageType;
			}

			public OutgoingMessage(pwext<byte> data, int dataTypeCode)
			{
				this = default(OutgoingMessage);
				Data = data;
				DataTypeCode = dataTypeCode;
			}

			public OutgoingMessage(kgyjr rawPacket)
			{
				this = default(OutgoingMessage);
				RawPacket = rawPacket;
			}

			/// <summary>
			/// Message takes precedence over MessageType because the message constructor sets both
			/// fields. Data is written only when neither is set. RawPacket is never written here,
			/// because SendAsync sends it directly.
			/// </summary>
			public void WriteTo(ChannelPacket packet)
			{
				if (Message != null)
				{
					packet.SetMessage(Message);
				}
				else if (MessageType.HasValue)
				{
					packet.SetMessageType(MessageType.Value);
				}
				else
				{
					packet.SetData(Data, DataTypeCode);
				}
			}
		}

		/// <summary>
		/// A reusable packet bound to the remote channel id. Each Set method clears the other
		/// content kinds and assigns oonwb the matching message type, so a pooled instance carries
		/// nothing over from its last use.
		/// </summary>
		private class ChannelPacket : lztkb
		{
			private readonly int recipientChannel;

			private xyfeu message;

			private int dataTypeCode;

			private pwext<byte>? data;

			/// <summary>
			/// False only for a zelvj request whose reuou flag is false. Data, bare types and other
			/// messages report true.
			/// </summary>
			public override bool vxfbb
			{
				get
				{
					if (message == null)
					{
						return true;
					}
					zelvj request = message as zelvj;
					if (request == null)
					{
						return true;
					}
					return request.reuou;
				}
			}

			/// <summary>
			/// The recipient id always comes first. A bare message type writes nothing after it.
			/// </summary>
			protected override void cktdo(icgws writer)
			{
				writer.ikecp(recipientChannel);
				if (message != null)
				{
					message.lqjle(writer);
				}
				else if (data.HasValue)
				{
					// -1 marks plain data with no type code field. Any other value is written
					// before the bytes and selects lendp.sibjh in SetData.
					if (dataTypeCode != -1)
					{
						writer.ikecp(dataTypeCode);
					}
					pwext<byte> value = data.Value;
					writer.khgfs(value.atbll, value.anmtt, value.arulx);
				}
			}

			public ChannelPacket(int recipientChannel)
				: base(default(lendp))
			{
				this.recipientChannel = recipientChannel;
			}

			public void SetMessage(xyfeu message)
			{
				this.message = message;
				data = null;
				oonwb = message.ehkje;
			}

			public void SetMessageType(lendp messageType)
			{
				message = null;
				data = null;
				oonwb = messageType;
			}

			public void SetData(int dataTypeCode, byte[] buffer, int offset, int count)
			{
				cprme.vjkbf(buffer, offset, count);
				SetData(byexf.jieey(buffer, offset, count), dataTypeCode);
			}

			public void SetData(pwext<byte> data, int dataTypeCode)
			{
				message = null;
				this.dataTypeCode = dataTypeCode;
				this.data = data;
				oonwb = ((dataTypeCode == -1) ? lendp.pehrd : lendp.sibjh);
			}

			/// <summary>
			/// The message reference is shared with the copy. The data goes into a newly allocated
			/// array of value.otjtj bytes through value.mtajw rather than sharing the original
			/// segment.
			/// </summary>
			public override lztkb dzcur()
			{
				ChannelPacket copy = new ChannelPacket(recipientChannel)
				{
					message = message,
					dataTypeCode = dataTypeCode,
					oonwb = oonwb
				};
				if (data.HasValue)
				{
					pwext<byte> value = data.Value;
					pwext<byte> buffer = byexf.rijec(new byte[value.otjtj]);
					value.mtajw(buffer);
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
		/// Flags only accumulate in SendAsync and are never cleared. Initial is set at construction
		/// but is never tested.
		/// </summary>
		[Flags]
		private enum SendState
		{
			Initial = 1,
			CloseSent = 2,
			EofSent = 4,
			ExitStatusSent = 8
		}

		private const int DisposedState = 1;

		private const int NotDisposedState = 0;

		private const int PacketPoolSize = 5;

		private const string CloseAlreadySentMessage = "Send channel is closed. Close message already sent.";

		private const string ExitStatusAlreadySentMessage = "Unexpected packet. Process exit packet already sent. Expected Eof or Close packet.";

		private const string EofAlreadySentMessage = "Send channel is closed. Eof message already sent.";

		/// <summary>
		/// Incremented by Dispose and jocad. Calls to iygyt exist only in DEBUG builds, and they
		/// throw once this count reaches 1.
		/// </summary>
		private int disposeCount;

		private readonly int localChannelId;

		private readonly int remoteChannelId;

		/// <summary>
		/// Held in SendAsync only around the send-order checks and flag updates; the send itself
		/// happens after it is released.
		/// </summary>
		private readonly nwbdn sendLock;

		private readonly ckywz<ChannelPacket> packetPool;

		private readonly zlada session;

		private readonly zvwyv subsystemFactory;

		private readonly DateTime createdTime;

		private readonly uint maxPacketSize;

		/// <summary>
		/// Bytes the peer may still send. lguvn lowers it by each received data length, and
		/// AdjustWindowAsync raises it again; both do so under syncRoot.
		/// </summary>
		private long localWindowSize;

		/// <summary>
		/// Bytes this side may still send. gxfwg reserves chunks from it, and window-adjust
		/// messages in lguvn add to it.
		/// </summary>
		private long remoteWindowSize;

		private long bytesReceived;

		private long bytesSent;

		/// <summary>
		/// snugp lifecycle flags changed under syncRoot. StartSubsystemAsync, oqbyq and vbezd go
		/// ahead only while it is zero.
		/// </summary>
		private snugp state;

		private tlygd activeSubsystem;

		private string terminalType;

		private int terminalColumns;

		private int terminalRows;

		/// <summary>
		/// lguvn resolves it on a success or failure reply and clears it. mtdjx clears it and calls
		/// gldxi on it.
		/// </summary>
		private fzakx<bool> pendingReply;

		private readonly fzakx<Rebex.Net.SshChannelExitStatus> exitStatusSource;

		private readonly fzakx<wfxiq> closedSource;

		/// <summary>
		/// ocmsu is called when remoteWindowSize drops to zero. ruytb is called when a window
		/// adjustment leaves it positive, and also on shutdown, so gxfwg can re-check the channel
		/// state.
		/// </summary>
		private readonly xwqqp remoteWindowAvailable;

		private readonly object syncRoot = new object();

		private Rebex.Net.SshChannelExitStatus exitStatus;

		private SendState sendState;

		public int ojivo => localChannelId;

		public int llwjt => remoteChannelId;

		public bool xwmom => activeSubsystem != null;

		public zqpvy<Rebex.Net.SshChannelExitStatus> uuwle => exitStatusSource.yaoei;

		public yrpio hrsyq => closedSource.yaoei;

		bool guldy.chcfq => (state & snugp.zmtvs) == snugp.zmtvs;

		int guldy.vrmcx => localChannelId;

		tlygd nmgda.ysljh => activeSubsystem;

		DateTime nmgda.fxhyv => createdTime;

		long nmgda.hypio => bytesReceived;

		long nmgda.oicgn => bytesSent;

		string nmgda.jlcqp
		{
			get
			{
				if (activeSubsystem == null)
				{
					return "none";
				}
				return activeSubsystem.rqslv;
			}
		}

		string guldy.iuxlk => session.iuxlk;

		internal sdwkw(zlada session, zvwyv subsystemFactory, pssbc openRequest, crvps openConfirmation, bool isInitiator)
		{
			// Stored as UTC.
			createdTime = DateTime.Now.ToUniversalTime();
			disposeCount = 0;
			// The initiator takes the remote id, window and packet limit from the peer's
			// confirmation and its own values from its request; the responder reads them the other
			// way round.
			if (isInitiator)
			{
				remoteChannelId = openConfirmation.mdmyi;
				remoteWindowSize = openConfirmation.epjse;
				localChannelId = openRequest.hdcmq;
				localWindowSize = openRequest.gykqu;
				// Clamped to the range 256 to 32768: a peer limit of 100 gives 256, 65536 gives
				// 32768, and 4096 stays 4096.
				maxPacketSize = Math.Min(32768u, Math.Max(openConfirmation.dunuq, 256u));
			}
			else
			{
				remoteChannelId = openRequest.hdcmq;
				remoteWindowSize = openRequest.gykqu;
				localChannelId = openConfirmation.mdmyi;
				localWindowSize = openConfirmation.epjse;
				maxPacketSize = Math.Min(32768u, Math.Max(openRequest.wtgig, 256u));
			}
			sendLock = new nwbdn();
			// Holds five packets made by CreatePacket, each addressed to remoteChannelId.
			packetPool = new ckywz<ChannelPacket>(5, CreatePacket);
			this.session = session;
			this.subsystemFactory = subsystemFactory;
			exitStatusSource = new fzakx<Rebex.Net.SshChannelExitStatus>();
			closedSource = new fzakx<wfxiq>();
			// Starts signalled only when the peer granted a non-zero window.
			remoteWindowAvailable = new xwqqp(remoteWindowSize > 0);
			sendState = SendState.Initial;
		}

		/// <summary>
		/// Runs at most once: pwxak is tested and set under syncRoot, so later calls return at
		/// once. eofSent and closing are captured before the flag changes.
		/// </summary>
		public async yrpio ldcpl(int? exitCode)
		{
			bool eofSent;
			bool closing;
			lock (syncRoot)
			{
				if ((state & snugp.pwxak) == snugp.pwxak)
				{
					return;
				}
				eofSent = (state & snugp.nsfwk) == snugp.nsfwk;
				closing = (state & snugp.neovw) == snugp.neovw;
				state |= snugp.pwxak;
			}
			// With an exit code and no shutdown under way, it sends exit-status and then EOF if
			// none was sent yet. force skips SendEofAsync's own already-sent check, which eofSent
			// has covered here. The close message is sent in every case that gets past the pwxak
			// check.
			if (exitCode.HasValue && !closing)
			{
				await tmirz.zamqo(SendMessageAsync(zelvj.imfpj(exitCode.Value)), false);
				if (!eofSent)
				{
					await tmirz.zamqo(SendEofAsync(true), false);
				}
			}
			await tmirz.zamqo(SendMessageTypeAsync(lendp.tbvkf), false);
		}

		public async yrpio caiqz()
		{
			await tmirz.zamqo(SendEofAsync(false), false);
		}

		/// <summary>
		/// nsfwk is set under syncRoot before sending, so concurrent callers produce one EOF.
		/// Nothing is sent once mtdjx has set neovw.
		/// </summary>
		private async yrpio SendEofAsync(bool force = false)
		{
			lock (syncRoot)
			{
				if (!force && (state & snugp.nsfwk) == snugp.nsfwk)
				{
					return;
				}
				if ((state & snugp.neovw) == snugp.neovw)
				{
					return;
				}
				state |= snugp.nsfwk;
			}
			await tmirz.zamqo(SendMessageTypeAsync(lendp.gumeb), false);
		}

		public async zqpvy<int> olvcl(int dataTypeCode, byte[] buffer, int offset, int count)
		{
			// The range is validated before it is wrapped. The data is then sent through gxfwg
			// with zrbod.qrwpr as the cancellation value.
			cprme.vjkbf(buffer, offset, count);
			return await tmirz.ymuij<int>(ziiya(dataTypeCode, byexf.jieey(buffer, offset, count)), false);
		}

		/// <summary>
		/// Splits data into chunks no larger than maxPacketSize, the bytes remaining, or the remote
		/// window, and reserves each chunk from the window under syncRoot before sending it.
		/// Example: 40000 bytes with a window of 10000 sends one 10000-byte chunk, the window drops
		/// to zero, and the loop waits for an adjustment before sending the rest.
		/// </summary>
		public async zqpvy<int> gxfwg(int dataTypeCode, pwext<byte> data, zrbod cancellation)
		{
			int sent = 0;
			int remaining = data.otjtj;
			while (!data.dicdw)
			{
				int chunk;
				lock (syncRoot)
				{
					// Once shutdown has started, a partly sent buffer returns the count sent so
					// far; if nothing was sent, it throws OperationCanceledException.
					if ((state & snugp.neovw) == snugp.neovw)
					{
						if (sent > 0)
						{
							return sent;
						}
						throw new OperationCanceledException();
					}
					// Requires xazms set and nsfwk clear: a started subsystem and no EOF sent yet.
					if ((state & (snugp.xazms | snugp.nsfwk)) != snugp.xazms)
					{
						throw new Rebex.Net.SshException(false, kdtsx.smufa, "Data cannot be sent in the current channel state.");
					}
					if (remoteWindowSize == 0L)
					{
						chunk = 0;
					}
					else
					{
						chunk = (int)Math.Min(Math.Min(maxPacketSize, remaining), remoteWindowSize);
						session.jngam(Rebex.LogLevel.Debug, "Remote window size decreased from {0} to {1} bytes.", remoteWindowSize, remoteWindowSize - chunk);
						remoteWindowSize -= chunk;
						if (remoteWindowSize == 0L)
						{
							remoteWindowAvailable.ocmsu();
						}
					}
				}
				// With no window, it waits and then loops. The loop re-checks neovw, so the ruytb
				// call in mtdjx lets a waiting sender stop.
				if (chunk == 0)
				{
					session.toupa(Rebex.LogLevel.Debug, "Waiting for remote window slot.");
					await tmirz.zamqo(remoteWindowAvailable.bpwsq(cancellation), false);
					session.toupa(Rebex.LogLevel.Debug, "Waiting for remote window slot completed.");
					continue;
				}
				session.rkroo(Rebex.LogLevel.Debug, "Preparing 'outgoing' packet. Packet size: {0} bytes.", chunk);
				OutgoingMessage message = new OutgoingMessage(data.aljyl(0, chunk), dataTypeCode);
				await tmirz.zamqo(SendAsync(message), false);
				sent += chunk;
				Interlocked.Add(ref bytesSent, chunk);
				// Advances past the sent chunk; the loop ends when the slice reports dicdw.
				data = data.avfqg(chunk);
				remaining -= chunk;
			}
			return sent;
		}

		public zqpvy<int> gcqkw(pwext<byte> data)
		{
			return gxfwg(-1, data, zrbod.qrwpr);
		}

		public zqpvy<int> dsuan(pwext<byte> data, zrbod cancellation)
		{
			return gxfwg(-1, data, cancellation);
		}

		public zqpvy<int> ziiya(int dataTypeCode, pwext<byte> data)
		{
			return gxfwg(dataTypeCode, data, zrbod.qrwpr);
		}

		public zqpvy<int> fcvnd(byte[] buffer, int offset, int count)
		{
			return olvcl(-1, buffer, offset, count);
		}

		private yrpio SendMessageTypeAsync(lendp messageType)
		{
			OutgoingMessage message = new OutgoingMessage(messageType);
			return SendAsync(message);
		}

		private yrpio SendMessageAsync(xyfeu content)
		{
			OutgoingMessage message = new OutgoingMessage(content);
			return SendAsync(message);
		}

		/// <summary>
		/// Order rules: nothing is sent after close; after exit-status only EOF or close; after EOF
		/// only close or exit-status. Flags are recorded before the send happens.
		/// </summary>
		private async yrpio SendAsync(OutgoingMessage message)
		{
			ChannelPacket packet = null;
			try
			{
				using (await tmirz.ymuij<IDisposable>(sendLock.cbxxy(), false))
				{
					if ((sendState & SendState.CloseSent) != 0)
					{
						throw new InvalidOperationException(CloseAlreadySentMessage);
					}
					if ((sendState & SendState.ExitStatusSent) != 0 && !message.IsEof() && !message.IsClose)
					{
						throw new InvalidOperationException(ExitStatusAlreadySentMessage);
					}
					if ((sendState & SendState.EofSent) != 0 && !message.IsClose && !message.IsExitStatus)
					{
						throw new InvalidOperationException(EofAlreadySentMessage);
					}
					if (message.IsExitStatus)
					{
						sendState |= SendState.ExitStatusSent;
					}
					if (message.IsEof())
					{
						sendState |= SendState.EofSent;
					}
					if (message.IsClose)
					{
						sendState |= SendState.CloseSent;
					}
				}
				yrpio sending;
				// Raw packets go out as given. Everything else borrows a pooled ChannelPacket,
				// which goes back to the pool only after dftat has completed.
				if (message.RawPacket != null)
				{
					sending = session.dftat(message.RawPacket);
				}
				else
				{
					packet = ((iabmj<ChannelPacket>)packetPool).jexzo();
					message.WriteTo(packet);
					sending = session.dftat(packet);
				}
				await tmirz.zamqo(sending, false);
				if (packet != null)
				{
					((iabmj<ChannelPacket>)packetPool).tymba(packet);
				}
				packet = null;
			}
			catch (Rebex.Net.SshException ex)
			{
				// An exception with tfwgo false is logged here and then has ixuzf called on it.
				// Every SshException is rethrown.
				if (!ex.tfwgo)
				{
					// The channel-stopped case is logged at Info rather than Error, with separate
					// wording when the failing message was close.
					if (ex.Message == "Could not send data. (Send) channel is invalid/disposed.")
					{
						if (message.IsClose)
						{
							session.toupa(Rebex.LogLevel.Info, "SSH channel has already stopped.");
						}
						else
						{
							session.toupa(Rebex.LogLevel.Info, "Error while sending packet. The SSH channel has already stopped.");
						}
					}
					else
					{
						session.rkroo(Rebex.LogLevel.Error, "Error while sending packet. {0}", ex);
					}
					ex.ixuzf();
				}
				throw;
			}
			catch (Exception ex)
			{
				session.rkroo(Rebex.LogLevel.Error, "Error while sending packet: {0}", ex);
				throw;
			}
		}

		private async yrpio ProcessDataAsync(icgws packet, int length)
		{
			// The payload slice starts at packet.fnjob. nluks is called on the packet before the
			// slice goes to the subsystem, and the local window is re-evaluated after the
			// subsystem's wpfxs task finishes.
			pwext<byte> buffer = packet.axize();
			pwext<byte> data = buffer.aljyl(packet.fnjob, length);
			packet.nluks();
			await tmirz.zamqo(activeSubsystem.wpfxs(data), false);
			await tmirz.zamqo(AdjustWindowAsync(), false);
		}

		public async yrpio gjiyj()
		{
			await tmirz.zamqo(AdjustWindowAsync(), false);
		}

		/// <summary>
		/// Refills the local window to the subsystem's dqncs only after it falls below half of that
		/// size. Example: dqncs 65536 with 30000 left sends an adjustment of 35536 and sets the
		/// window to 65536. With 40000 left, nothing is sent.
		/// </summary>
		private yrpio AdjustWindowAsync()
		{
			uint adjustment = 0u;
			long current;
			lock (syncRoot)
			{
				current = localWindowSize;
				int windowSize = activeSubsystem.dqncs;
				// The first condition keeps the difference non-negative before the cast to uint.
				if (windowSize >= current && current < windowSize / 2)
				{
					adjustment = (uint)(windowSize - current);
					localWindowSize = (current = windowSize);
				}
			}
			if (adjustment > 0)
			{
				session.rkroo(Rebex.LogLevel.Debug, "Adjusting local window size to {0} bytes.", current);
				return SendMessageAsync(new easrg(adjustment));
			}
			return prepw.vcurh;
		}

		/// <summary>
		/// Returns false only when the state is non-zero or a subsystem is already attached;
		/// ProcessRequestAsync then sends its generic failure reply. A failed start returns true
		/// after sending its own failure reply if one was requested.
		/// </summary>
		private async zqpvy<bool> StartSubsystemAsync(string subsystemName, string command, bool wantReply)
		{
			lock (syncRoot)
			{
				if (state != 0)
				{
					return false;
				}
				if (activeSubsystem != null)
				{
					return false;
				}
			}
			bool started = false;
			string error = null;
			try
			{
				// Both a null result, which comes with the factory's error text, and any exception
				// thrown during setup lead to the failure path.
				activeSubsystem = subsystemFactory.oabvk(subsystemName, command, out error);
				if (activeSubsystem != null)
				{
					activeSubsystem.qmyxp(terminalType, terminalColumns, terminalRows);
					await tmirz.zamqo(activeSubsystem.bjqrj(this, command), false);
					started = true;
				}
			}
			catch (Exception ex)
			{
				error = ex.ToString();
			}
			if (!started)
			{
				// The name used in the log is the subsystem name, else exec when a command was
				// given, else shell.
				string name = subsystemName ?? ((command == null) ? "shell" : "exec");
				session.jngam(Rebex.LogLevel.Error, "Error while initializing subsystem '{0}': {1}", name, error);
				if (wantReply)
				{
					await tmirz.zamqo(SendMessageTypeAsync(lendp.slbfj), false);
				}
				return true;
			}
			// The success reply goes out before xazms is set. gxfwg refuses data until xazms is
			// set, so no data can be sent through it ahead of the reply.
			if (wantReply)
			{
				await tmirz.zamqo(SendMessageTypeAsync(lendp.gbfkq), false);
			}
			lock (syncRoot)
			{
				state |= snugp.xazms;
			}
			await tmirz.zamqo(activeSubsystem.pbgnh(), false);
			await tmirz.zamqo(activeSubsystem.feitc, false);
			await tmirz.zamqo(AdjustWindowAsync(), false);
			return true;
		}

		/// <summary>
		/// Attaches a given subsystem. xazms is set under the lock before startup, so the subsystem
		/// can already send data during bjqrj. On failure the flag is cleared and the exception
		/// rethrown.
		/// </summary>
		internal async zqpvy<bool> oqbyq(tlygd subsystem)
		{
			if (subsystem == null)
			{
				throw new ArgumentNullException("subsystem");
			}
			lock (syncRoot)
			{
				if (state != 0)
				{
					return false;
				}
				if (activeSubsystem != null)
				{
					return false;
				}
				activeSubsystem = subsystem;
				state |= snugp.xazms;
			}
			try
			{
				await tmirz.zamqo(activeSubsystem.bjqrj(this, null), false);
				await tmirz.zamqo(activeSubsystem.pbgnh(), false);
				await tmirz.zamqo(activeSubsystem.feitc, false);
				await tmirz.zamqo(AdjustWindowAsync(), false);
			}
			catch (Exception ex)
			{
				state &= ~snugp.xazms;
				session.rkroo(Rebex.LogLevel.Error, "An error occured while initializing subsystem: {0}", ex);
				throw;
			}
			return true;
		}

		/// <summary>
		/// Attaches a subsystem like oqbyq but starts nothing, and throws where oqbyq returns
		/// false.
		/// </summary>
		internal void vbezd(tlygd subsystem)
		{
			if (subsystem == null)
			{
				throw new ArgumentNullException("subsystem");
			}
			lock (syncRoot)
			{
				if (state != 0)
				{
					throw new InvalidOperationException("Invalid state.");
				}
				if (activeSubsystem != null)
				{
					throw new InvalidOperationException("Subsystem already started.");
				}
				activeSubsystem = subsystem;
				state |= snugp.xazms;
			}
		}

		/// <summary>
		/// Dispatches one incoming channel message by type. After mtdjx has set neovw, every
		/// incoming message is rejected.
		/// </summary>
		internal yrpio lguvn(lendp messageType, icgws packet, int sequenceNumber)
		{
			if ((state & snugp.neovw) == snugp.neovw)
			{
				throw new Rebex.Net.SshException(true, kdtsx.smufa, "Received packet in an unsuitable channel state.");
			}
			fzakx<bool> reply;
			switch (messageType)
			{
			case lendp.lfevz:
			{
				uint adjustment = packet.xnuca();
				long windowSize;
				lock (syncRoot)
				{
					remoteWindowSize += adjustment;
					session.rkroo(Rebex.LogLevel.Debug, "Adjusting remote window size to {0} bytes.", remoteWindowSize);
					// remoteWindowSize is a long, so the addition cannot wrap; a total above the
					// uint maximum is treated as a protocol error.
					if (remoteWindowSize > 4294967295L)
					{
						throw new Rebex.Net.SshException(true, kdtsx.zlkpe, "Remote window size overflow.");
					}
					windowSize = remoteWindowSize;
				}
				if (windowSize > 0)
				{
					remoteWindowAvailable.ruytb();
				}
				return prepw.vcurh;
			}
			case lendp.pehrd:
			case lendp.sibjh:
			{
				int length = packet.zovpz();
				// Empty data is ignored before any state check.
				if (length == 0)
				{
					return prepw.vcurh;
				}
				lock (syncRoot)
				{
					// Data is accepted only with xazms set and hwvmj, which is set by a received
					// EOF, still clear.
					if ((state & (snugp.xazms | snugp.hwvmj)) != snugp.xazms)
					{
						throw new Rebex.Net.SshException(true, kdtsx.zlkpe, "Received data in an unsuitable channel state.");
					}
					long windowSize = localWindowSize;
					// Data larger than the window left, such as 5000 bytes against 4096, is a
					// protocol error. Otherwise the length is charged to the window before the
					// data is processed.
					if ((long)length > localWindowSize)
					{
						throw new Rebex.Net.SshException(true, kdtsx.zlkpe, "Received too much data, exceeding the local window size.");
					}
					windowSize -= length;
					localWindowSize = windowSize;
					bytesReceived += length;
					session.rkroo(Rebex.LogLevel.Debug, "Local window size decreased to {0} bytes.", windowSize);
				}
				yrpio processing = ProcessDataAsync(packet, length);
				// The processing task is returned unless it has completed with both wsigg and
				// yvaod false; in that case the shared prepw.vcurh is returned.
				if (!processing.IsCompleted || processing.wsigg || processing.yvaod)
				{
					return processing;
				}
				return prepw.vcurh;
			}
			case lendp.gumeb:
			{
				bool noSubsystem;
				lock (syncRoot)
				{
					// A second EOF is a protocol error. Without a subsystem the channel closes
					// itself through ldcpl; otherwise dggzm is called on the subsystem.
					if ((state & snugp.hwvmj) == snugp.hwvmj)
					{
						throw new Rebex.Net.SshException(true, kdtsx.zlkpe, "Received EOF in an unsuitable channel state.");
					}
					state |= snugp.hwvmj;
					noSubsystem = activeSubsystem == null;
				}
				if (noSubsystem)
				{
					return tmirz.dbvrl(ldcpl(null));
				}
				return tmirz.dbvrl(activeSubsystem.dggzm());
			}
			case lendp.tbvkf:
			{
				bool noSubsystem;
				lock (syncRoot)
				{
					if ((state & snugp.zmtvs) == snugp.zmtvs)
					{
						throw new Rebex.Net.SshException(true, kdtsx.zlkpe, "Received 'Close channel' message in an unsuitable channel state.");
					}
					state |= snugp.zmtvs;
					noSubsystem = activeSubsystem == null;
				}
				// Publishes whatever exit status arrived earlier, which may still be null.
				exitStatusSource.nnpqj(exitStatus);
				if (noSubsystem)
				{
					return tmirz.dbvrl(ldcpl(null));
				}
				if (activeSubsystem.ypegh.IsCompleted)
				{
					return prepw.vcurh;
				}
				return tmirz.dbvrl(activeSubsystem.gmksi());
			}
			case lendp.uphzb:
				return ProcessRequestAsync(packet);
			case lendp.gbfkq:
			case lendp.slbfj:
				lock (syncRoot)
				{
					reply = pendingReply;
					if (reply == null)
					{
						throw new Rebex.Net.SshException(true, kdtsx.zlkpe, "Unexpected packet received.");
					}
					pendingReply = null;
				}
				reply.zrjgx(messageType == lendp.gbfkq);
				return prepw.vcurh;
			default:
				// Any other message type is answered with a raw packet built from its sequence
				// number.
				return SendAsync(new OutgoingMessage(new kgyjr(sequenceNumber)));
			}
		}

		private async yrpio ProcessRequestAsync(icgws packet)
		{
			zelvj request = new zelvj(packet);
			session.jngam(Rebex.LogLevel.Debug, "Received SSH_MSG_CHANNEL_REQUEST: {0}('{1}').", request.palmd, request.emkvp);
			// Requests that break out of the switch get a failure reply if they asked for one.
			// replyExpected only decides whether a debug line notes that a request of this type
			// should not have asked.
			bool replyExpected = true;
			switch (request.palmd)
			{
			case "exec":
				if (await tmirz.ymuij<bool>(StartSubsystemAsync(null, request.emkvp, request.reuou), false))
				{
					return;
				}
				break;
			case "subsystem":
				if (await tmirz.ymuij<bool>(StartSubsystemAsync(request.emkvp, null, request.reuou), false))
				{
					return;
				}
				break;
			case "pty-req":
				// Accepted only before a subsystem starts. The stored type and size are passed on
				// when StartSubsystemAsync attaches one.
				if (activeSubsystem != null || !ParseTerminalSize(request))
				{
					break;
				}
				terminalType = request.emkvp;
				if (request.reuou)
				{
					await tmirz.zamqo(SendMessageTypeAsync(lendp.gbfkq), false);
				}
				return;
			case "window-change":
				// Needs an earlier pty-req, and it is never answered with success.
				if (terminalType == null || !ParseTerminalSize(request))
				{
					break;
				}
				if (activeSubsystem != null)
				{
					activeSubsystem.qmyxp(terminalType, terminalColumns, terminalRows);
				}
				replyExpected = false;
				break;
			case "exit-status":
				// Only the first exit-status or exit-signal is kept.
				if (exitStatus == null)
				{
					exitStatus = new Rebex.Net.SshChannelExitStatus(request.iodmk);
				}
				replyExpected = false;
				break;
			case "exit-signal":
				if (exitStatus == null)
				{
					exitStatus = new Rebex.Net.SshChannelExitStatus(request.oeozb, request.xsycg, request.rnvmt);
				}
				replyExpected = false;
				break;
			case "signal":
				replyExpected = false;
				break;
			case "shell":
				if (await tmirz.ymuij<bool>(StartSubsystemAsync(null, null, request.reuou), false))
				{
					return;
				}
				break;
			}
			if (request.reuou)
			{
				if (!replyExpected)
				{
					session.rkroo(Rebex.LogLevel.Debug, "Received {0} with wrong want-reply.", request.palmd);
				}
				await tmirz.zamqo(SendMessageTypeAsync(lendp.slbfj), false);
			}
		}

		/// <summary>
		/// Values outside 0 to 1024 are rejected and leave the old size in place. A value of 0 or 1
		/// falls back to 25 rows or 80 columns. Example: rows 0 and columns 132 give 25 by 132.
		/// </summary>
		private bool ParseTerminalSize(zelvj request)
		{
			int rows = request.bfkdr;
			int columns = request.crveb;
			if (rows < 0 || rows > 1024 || columns < 0 || columns > 1024)
			{
				return false;
			}
			terminalRows = ((rows > 1) ? rows : 25);
			terminalColumns = ((columns > 1) ? columns : 80);
			return true;
		}

		/// <summary>
		/// Starts mtdjx through tmirz.cmhtu without awaiting it.
		/// </summary>
		internal void layjf()
		{
			tmirz.cmhtu(mtdjx());
		}

		/// <summary>
		/// The first caller sets neovw and runs the shutdown. A later caller only awaits
		/// closedSource. Without a subsystem it returns at once, errors are logged at Verbose and
		/// not rethrown, and the finally always calls closedSource.nnpqj.
		/// </summary>
		internal async yrpio mtdjx()
		{
			try
			{
				try
				{
					bool alreadyClosing = false;
					lock (syncRoot)
					{
						if ((state & snugp.neovw) == snugp.neovw)
						{
							alreadyClosing = true;
						}
						else
						{
							state |= snugp.neovw;
							if (activeSubsystem == null)
							{
								return;
							}
						}
					}
					// Wakes any sender blocked in gxfwg so it can see neovw.
					remoteWindowAvailable.ruytb();
					if (alreadyClosing)
					{
						await tmirz.ymuij<wfxiq>(closedSource.yaoei, false);
						return;
					}
					// The pending request is cleared and gldxi is called on it before the
					// subsystem is asked to stop through gmksi.
					fzakx<bool> reply = pendingReply;
					if (reply != null)
					{
						pendingReply = null;
						reply.gldxi();
					}
					if (!activeSubsystem.ypegh.IsCompleted)
					{
						await tmirz.zamqo(activeSubsystem.gmksi(), false);
					}
				}
				catch (Exception ex)
				{
					session.jngam(Rebex.LogLevel.Verbose, "Unexpected exception in Channel '{0}' Shutdown method: {1}", ojivo, ex);
				}
			}
			finally
			{
				closedSource.nnpqj(wfxiq.kwxkp);
			}
		}

		/// <summary>
		/// Runs mkkzu through tmirz helpers without awaiting it; jocad is the awaited form.
		/// </summary>
		public void Dispose()
		{
			Interlocked.Increment(ref disposeCount);
			wdiku(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void wdiku(bool disposing)
		{
			if (disposing)
			{
				tmirz.cmhtu(tmirz.ipwwg(mkkzu()));
			}
		}

		public async yrpio jocad()
		{
			Interlocked.Increment(ref disposeCount);
			await tmirz.zamqo(mkkzu(), false);
			wdiku(false);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Shuts the channel down first and disposes the subsystem next, and only then the window
		/// signal, packet pool and lock that shutdown and sending rely on.
		/// </summary>
		protected virtual async yrpio mkkzu()
		{
			await tmirz.zamqo(mtdjx(), false);
			if (activeSubsystem != null)
			{
				await tmirz.zamqo(activeSubsystem.jocad(), false);
			}
			remoteWindowAvailable.Dispose();
			((iabmj<ChannelPacket>)packetPool).Dispose();
			sendLock.Dispose();
		}

		[Conditional("DEBUG")]
		protected void iygyt()
		{
			if (disposeCount >= 1)
			{
				throw new ObjectDisposedException("Channel");
			}
		}

		/// <summary>
		/// Pool factory; each packet it makes addresses the remote channel id.
		/// </summary>
		private ChannelPacket CreatePacket()
		{
			return new ChannelPacket(remoteChannelId);
		}
	}
}
