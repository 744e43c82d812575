/*
 * Represents one SSH channel endpoint: it tracks local and remote flow-control windows, sends
 * data, EOF, close and request messages through the session, and dispatches incoming channel
 * messages to an attached subsystem. Outgoing data in acfxo is split into chunks no larger than
 * the packet limit and the remote window, and it waits on remoteWindowAvailable when that window
 * is empty; incoming window increments in uvovz refill it and release the wait. Every send goes
 * through SendPacketAsync, which enforces close, EOF and exit-status ordering under sendLock and
 * fills pooled ChannelPacket objects. Incoming data shrinks the local window, and
 * AdjustLocalWindowAsync raises it back to the subsystem's buffer size once it drops below half.
 * Disposal runs ggqzs first, then disposes the subsystem, pool and locks.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace axqwa;

internal class twjwi: ohxru, yihyh, IDisposable, IAsyncDisposable {
	private const int DisposedState = 1;

	private const int ActiveState = 0;

	/// <summary>
	/// Passed with CreatePacket to the packet pool constructor.
	/// </summary>
	private const int PacketPoolSize = 5;

	/// <summary>
	/// Async lock that serializes the sendState checks and updates in SendPacketAsync; the session
	/// send itself happens after the lock is released.
	/// </summary>
	private readonly jgpio sendLock;

	private int disposeCount; // Counts number of called 'Dispose' methods. (if 1+ then ObjectDisposedException is thrown)

	private readonly int localChannelId;

	private readonly int remoteChannelId;

	private readonly hvpbo<ChannelPacket> packetPool;

	private readonly wdynb session;

	private readonly clgwy subsystemFactory;

	private readonly idjnp<SshChannelExitStatus> exitStatusSource;

	private readonly idjnp<npjsp> shutdownSource;

	/// <summary>
	/// acfxo waits on this when remoteWindowSize is zero. It is cleared with stbwe when a send
	/// empties the window, and signalled with klagr by window increments and by ggqzs.
	/// </summary>
	private readonly ceyei remoteWindowAvailable;

	private readonly DateTime createdAt;

	/// <summary>
	/// Largest data chunk per packet, clamped in the constructor to the range 256 to 32768 bytes.
	/// </summary>
	private readonly uint maxPacketSize;

	private readonly object syncRoot = new object();

	/// <summary>
	/// Bytes the peer may still send; uvovz lowers it for incoming data and AdjustLocalWindowAsync
	/// refills it.
	/// </summary>
	private long localWindowSize;

	/// <summary>
	/// Bytes this side may still send; acfxo lowers it per chunk and received increments raise it,
	/// with values above 4294967295 rejected.
	/// </summary>
	private long remoteWindowSize;

	private long bytesReceived;

	private long bytesSent;

	/// <summary>
	/// Bit flags read and written under syncRoot; StartSubsystemAsync, ywbyu and cjdna proceed only
	/// when no flag is set at all.
	/// </summary>
	private bvroz state;

	private scyyl subsystem;

	private string terminalType;

	private SshChannelExitStatus exitStatus;

	private int terminalColumns;

	private int terminalRows;

	/// <summary>
	/// Records which of close, EOF and exit-status have gone out; it is checked and updated only
	/// under sendLock.
	/// </summary>
	private SendState sendState;

	private const string CloseAlreadySentMessage = "Send channel is closed. Close message already sent.";
	private const string ExitStatusAlreadySentMessage = "Unexpected packet. Process exit packet already sent. Expected Eof or Close packet.";
	private const string EofAlreadySentMessage = "Send channel is closed. Eof message already sent.";
	/// <summary>
	/// Completion source for an awaited request reply. The reply branches of uvovz take it and
	/// clear it under the lock, and ggqzs clears it and calls fnyav on it.
	/// </summary>
	private idjnp<bool> pendingReply;

	public int szrbp => localChannelId;

	public int jnwkn => remoteChannelId;

	public bool gqhzc => subsystem != null;

	public Task<SshChannelExitStatus> kalfa => exitStatusSource.ewqrq;

	public Task ekrbo => shutdownSource.ewqrq;

	/// <summary>
	/// True once a close message from the peer has been processed in uvovz.
	/// </summary>
	bool yihyh.ptpev => (state & bvroz.qzdmg) == bvroz.qzdmg;

	int yihyh.majwd => localChannelId;

	string ohxru.ynvkb => subsystem == null ? "none" : subsystem.quudy;

	scyyl ohxru.pwkoi => subsystem;

	DateTime ohxru.xacmp => createdAt;

	long ohxru.kinuq => bytesReceived;

	long ohxru.hklnf => bytesSent;

	string yihyh.jqfro => session.jqfro;

	/// <summary>
	/// The id and window fields swap sides with the initiator: when opened locally, this side's id
	/// and window come from openMessage and the peer's from confirmMessage. maxPacketSize clamps
	/// the peer's advertised limit, so 100 becomes 256 and 65536 becomes 32768.
	/// </summary>
	internal twjwi(wdynb session, clgwy subsystemFactory, xxfvm openMessage, nmxwy confirmMessage, bool initiatedLocally) {
		createdAt = DateTime.Now.ToUniversalTime();
		disposeCount = 0;
		if (initiatedLocally) {
			remoteChannelId = confirmMessage.tumzj;
			remoteWindowSize = confirmMessage.fopua;
			localChannelId = openMessage.forth;
			localWindowSize = openMessage.rvexp;
			maxPacketSize = Math.Min(32768u, Math.Max(confirmMessage.xtqtq, 256u));
		} else {
			remoteChannelId = openMessage.forth;
			remoteWindowSize = openMessage.rvexp;
			localChannelId = confirmMessage.tumzj;
			localWindowSize = confirmMessage.fopua;
			maxPacketSize = Math.Min(32768u, Math.Max(openMessage.dcnxt, 256u));
		}
		sendLock = new jgpio();
		packetPool = new hvpbo<ChannelPacket>(PacketPoolSize, CreatePacket);
		this.session = session;
		this.subsystemFactory = subsystemFactory;
		exitStatusSource = new idjnp<SshChannelExitStatus>();
		shutdownSource = new idjnp<npjsp>();
		// The signal starts set only if the peer granted a nonzero initial window, so the first
		// send does not wait.
		remoteWindowAvailable = new ceyei(remoteWindowSize > 0);
		sendState = SendState.Open;
	}

	/// <summary>
	/// Closes the channel at most once: the dclsv flag is set under the lock, so repeated calls
	/// return at once. With an exit code and no shutdown under way, it first sends a request built
	/// from that code and, if EOF was not yet sent, a forced EOF. It then sends close; a null code
	/// sends only close.
	/// </summary>
	public async Task pjzqw(int? exitCode) {
		bool eofSent = false;
		bool shuttingDown = false;
		lock (syncRoot) {
			if ((state & bvroz.dclsv) == bvroz.dclsv) {
				return;
			}
			eofSent = (state & bvroz.fbigh) == bvroz.fbigh;
			shuttingDown = (state & bvroz.odfdq) == bvroz.odfdq;
			state |= bvroz.dclsv;
		}
		if (exitCode.HasValue && !shuttingDown) {
			await SendMessageAsync(wbjmx.vcpii(exitCode.Value)).ConfigureAwait(continueOnCapturedContext: false);
			if (!eofSent) {
				// force skips the fbigh check in SendEofAsync, but that method still sends nothing
				// once shutdown has begun.
				await SendEofAsync(true).ConfigureAwait(continueOnCapturedContext: false);
			}
		}
		await SendControlAsync(gylkf.rbspl).ConfigureAwait(continueOnCapturedContext: false);
	}

	public async Task sfoby() {
		await SendEofAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// Sets the EOF flag under the lock before sending, so concurrent callers send one EOF unless
	/// force is given; nothing is sent after odfdq is set.
	/// </summary>
	private async ValueTask SendEofAsync(bool force = false) {
		lock (syncRoot) {
			if (!force && (state & bvroz.fbigh) == bvroz.fbigh) {
				return;
			}
			if ((state & bvroz.odfdq) == bvroz.odfdq) {
				return;
			}
			state |= bvroz.fbigh;
		}
		await SendControlAsync(gylkf.tzziw).ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// Validates the array range with jdayv.ulpnz, then sends that slice through rytcl.
	/// </summary>
	public async Task<int> howdy(int dataType, byte[] buffer, int offset, int count) {
		jdayv.ulpnz(buffer, offset, count);
		return await rytcl(dataType, wqsdb.rdbqu<byte>(buffer, offset, count)).ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// Sends data in chunks bounded by maxPacketSize, the remaining count and the remote window.
	/// With a 32768 limit, 50000 bytes and a 40000 window, the first chunk is 32768 and leaves 7232
	/// of window. The second chunk is 7232, which empties the window, and the loop then waits
	/// before sending the last 10000. On shutdown it returns the partial count, or throws
	/// OperationCanceledException if nothing was sent.
	/// </summary>
	public async ValueTask<int> acfxo(int dataType, cvgth<byte> data, CancellationToken cancellationToken) {
		int sent = 0;
		int remaining = data.auphj;
		while (!data.fezlr) {
			int chunkSize;
			lock (syncRoot) {
				if ((state & bvroz.odfdq) == bvroz.odfdq) {
					if (sent > 0) {
						return sent;
					}
					throw new OperationCanceledException();
				}
				// Sending needs fnywr set and fbigh clear; any other combination throws.
				if ((state & (bvroz.fnywr | bvroz.fbigh)) != bvroz.fnywr) {
					throw new SshException(details: false, ptffa.wfodm, "Data cannot be sent in the current channel state.");
				}
				// Window space is reserved under the lock before the send, so concurrent senders
				// cannot overdraw it; a zero window means wait and retry.
				if (remoteWindowSize == 0L) {
					chunkSize = 0;
				} else {
					chunkSize = (int)Math.Min(Math.Min((long)maxPacketSize, remaining), remoteWindowSize);
					session.pzztc(LogLevel.Debug, "Remote window size decreased from {0} to {1} bytes.", remoteWindowSize, remoteWindowSize - chunkSize);
					remoteWindowSize -= chunkSize;
					if (remoteWindowSize == 0L) {
						// Clearing the signal makes the next pass, or another sender, block until
						// an increment arrives.
						remoteWindowAvailable.stbwe();
					}
				}
			}
			if (chunkSize == 0) {
				session.utovz(LogLevel.Debug, "Waiting for remote window slot.");
				// ggqzs also signals this wait, after which the next pass sees odfdq and leaves
				// the loop.
				await remoteWindowAvailable.rruxx(cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
				session.utovz(LogLevel.Debug, "Waiting for remote window slot completed.");
			} else {
				session.zhlcf(LogLevel.Debug, "Preparing 'outgoing' packet. Packet size: {0} bytes.", chunkSize);
				OutgoingPacket packet = new OutgoingPacket(data.limuo(0, chunkSize), dataType);
				await SendPacketAsync(packet).ConfigureAwait(continueOnCapturedContext: false);
				sent += chunkSize;
				Interlocked.Add(ref bytesSent, chunkSize);
				data = data.mwpig(chunkSize);
				remaining -= chunkSize;
			}
		}
		return sent;
	}

	/// <summary>
	/// -1 selects ordinary data; any other dataType is written into the packet as the extended data
	/// type code.
	/// </summary>
	public ValueTask<int> stezf(cvgth<byte> data)
		=> acfxo(-1, data, CancellationToken.None);

	public ValueTask<int> yykwi(cvgth<byte> data, CancellationToken cancellationToken)
		=> acfxo(-1, data, cancellationToken);

	public ValueTask<int> rytcl(int dataType, cvgth<byte> data)
		=> acfxo(dataType, data, CancellationToken.None);

	public Task<int> hawot(byte[] buffer, int offset, int count)
		=> howdy(-1, buffer, offset, count);

	private ValueTask SendControlAsync(gylkf messageType) {
		OutgoingPacket packet = new OutgoingPacket(messageType);
		return SendPacketAsync(packet);
	}

	private ValueTask SendMessageAsync(vzaeq message) {
		OutgoingPacket packet = new OutgoingPacket(message);
		return SendPacketAsync(packet);
	}

	/// <summary>
	/// Under sendLock, it rejects anything after close, anything but EOF or close after
	/// exit-status, and anything but close or exit-status after EOF, then records the flags for
	/// this packet. Raw messages go straight to the session; other packets are written into a
	/// ChannelPacket from the pool.
	/// </summary>
	private async ValueTask SendPacketAsync(OutgoingPacket packet) {
		try {
			using (await sendLock.eegpm().ConfigureAwait(continueOnCapturedContext: false)) {
				if ((sendState & SendState.CloseSent) != 0) {
					throw new InvalidOperationException(CloseAlreadySentMessage);
				}
				if ((sendState & SendState.ExitStatusSent) != 0 && !(packet.IsEof() || packet.IsClose)) {
					throw new InvalidOperationException(ExitStatusAlreadySentMessage);
				}
				if ((sendState & SendState.EofSent) != 0 && !packet.IsClose && !packet.IsExitStatus) {
					throw new InvalidOperationException(EofAlreadySentMessage);
				}
				if (packet.IsExitStatus) {
					sendState |= SendState.ExitStatusSent;
				}
				if (packet.IsEof()) {
					sendState |= SendState.EofSent;
				}
				if (packet.IsClose) {
					sendState |= SendState.CloseSent;
				}
			}
			if (packet.RawMessage != null) {
				await session.fokhi(packet.RawMessage).ConfigureAwait(continueOnCapturedContext: false);
				return;
			}
			// The pooled packet is addressed to remoteChannelId; FillPacket overwrites whatever it
			// held before.
			ChannelPacket pooled = ((oydkk<ChannelPacket>)packetPool).oeonz();
			packet.FillPacket(pooled);
			await session.fokhi(pooled).ConfigureAwait(continueOnCapturedContext: false);
			((oydkk<ChannelPacket>)packetPool).rfebm(pooled);
		}
		catch (SshException error) {
			// Logs only when qzyrn is false. The disposed-channel message is logged at Info level
			// with wording that depends on whether a close was being sent; other SSH errors are
			// logged at Error level. The exception is always rethrown.
			if (!error.qzyrn) {
				if (error.Message == "Could not send data. (Send) channel is invalid/disposed.") {
					if (packet.IsClose) {
						session.utovz(LogLevel.Info, "SSH channel has already stopped.");
					} else {
						session.utovz(LogLevel.Info, "Error while sending packet. The SSH channel has already stopped.");
					}
				} else {
					session.zhlcf(LogLevel.Error, "Error while sending packet. {0}", error);
				}
				error.irzum();
			}
			throw;
		}
		catch (Exception error) {
			session.zhlcf(LogLevel.Error, "Error while sending packet: {0}", error);
			throw;
		}
	}

	/// <summary>
	/// Slices length bytes from the reader's buffer at its position and calls qmwil on the reader
	/// before handing the slice to the subsystem. It then rechecks the local window.
	/// </summary>
	private async ValueTask ReceiveDataAsync(ahifc reader, int length) {
		cvgth<byte> buffer = reader.qkhfs();
		cvgth<byte> data = buffer.limuo(reader.vwhko, length);
		reader.qmwil();
		await subsystem.bgpxw(data).ConfigureAwait(continueOnCapturedContext: false);
		await AdjustLocalWindowAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// Reruns the local window check without receiving any data.
	/// </summary>
	public async Task zsqqn() {
		await AdjustLocalWindowAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// Compares the remaining local window with the subsystem's buffer size ijbga. Nothing is sent
	/// while the window is above the buffer size or at least half of it. Below half, the window is
	/// refilled to the full buffer size and the difference is sent: with a 65536 buffer and 20000
	/// left, 45536 is sent; with 40000 left, nothing is sent.
	/// </summary>
	private ValueTask AdjustLocalWindowAsync() {
		uint increment = 0u;
		long windowSize;
		lock (syncRoot) {
			windowSize = localWindowSize;
			int bufferSize = subsystem.ijbga;
			if (bufferSize < windowSize) {
				return gqagr.fikjo;
			}
			if (windowSize < bufferSize / 2) {
				increment = (uint)(bufferSize - windowSize);
				// Updated under the lock before the message goes out, so a concurrent call sees
				// the refilled window and sends no second increment.
				localWindowSize = (windowSize = bufferSize);
			}
		}
		if (increment > 0) {
			session.zhlcf(LogLevel.Debug, "Adjusting local window size to {0} bytes.", windowSize);
			return SendMessageAsync(new bemyw(increment));
		}
		return gqagr.fikjo;
	}

	/// <summary>
	/// Serves exec, subsystem and shell requests: name is the subsystem name, command the exec
	/// command, and both are null for a shell. It returns false without replying if any state flag
	/// is set or a subsystem exists. Factory errors and exceptions become error text that is
	/// logged, followed by a jzilm reply when one is wanted. On success it replies mjizr, sets
	/// fnywr, calls ophvf, awaits tspbn and opens the local window.
	/// </summary>
	private async ValueTask<bool> StartSubsystemAsync(string name, string command, bool wantReply) {
		string error = null;
		bool started = false;
		lock (syncRoot) {
			if (state != 0) {
				return false;
			}
			if (subsystem != null) {
				return false;
			}
		}
		try {
			subsystem = subsystemFactory.oqdwp(name, command, out error);
			if (subsystem != null) {
				// Terminal settings from an earlier pty-req reach the subsystem before ihjqf;
				// without one they are null and zero.
				subsystem.feihq(terminalType, terminalColumns, terminalRows);
				await subsystem.ihjqf(this, command).ConfigureAwait(continueOnCapturedContext: false);
				started = true;
			}
		}
		catch (Exception ex) {
			error = ex.ToString();
		}
		if (!started) {
			// The log label is the subsystem name, else exec when a command was given, else shell.
			string kind = name ?? ((command != null) ? "exec" : "shell");
			session.pzztc(LogLevel.Error, "Error while initializing subsystem '{0}': {1}", kind, error);
			if (wantReply) {
				await SendControlAsync(gylkf.jzilm).ConfigureAwait(continueOnCapturedContext: false);
			}
			return false;
		}
		if (wantReply) {
			await SendControlAsync(gylkf.mjizr).ConfigureAwait(continueOnCapturedContext: false);
		}
		lock (syncRoot) {
			state |= bvroz.fnywr;
		}
		await subsystem.ophvf().ConfigureAwait(continueOnCapturedContext: false);
		await subsystem.tspbn.ConfigureAwait(continueOnCapturedContext: false);
		await AdjustLocalWindowAsync().ConfigureAwait(continueOnCapturedContext: false);
		return true;
	}

	/// <summary>
	/// Attaches a caller-supplied subsystem instead of a factory-made one. The subsystem and fnywr
	/// are claimed together under the lock before startup, and false is returned if the channel is
	/// not fresh. On failure fnywr is cleared and the error is logged and rethrown.
	/// </summary>
	internal async ValueTask<bool> ywbyu(scyyl newSubsystem) {
		if (newSubsystem == null) {
			throw new ArgumentNullException("subsystem");
		}
		lock (syncRoot) {
			if (state != 0) {
				return false;
			}
			if (subsystem != null) {
				return false;
			}
			subsystem = newSubsystem;
			state |= bvroz.fnywr;
		}
		try {
			await subsystem.ihjqf(this, null).ConfigureAwait(continueOnCapturedContext: false);
			await subsystem.ophvf().ConfigureAwait(continueOnCapturedContext: false);
			await subsystem.tspbn.ConfigureAwait(continueOnCapturedContext: false);
			await AdjustLocalWindowAsync().ConfigureAwait(continueOnCapturedContext: false);
		}
		catch (Exception exception)
		{
			state &= ~bvroz.fnywr;
			session.zhlcf(LogLevel.Error, "An error occured while initializing subsystem: {0}", exception);
			throw;
		}
		return true;
	}

	/// <summary>
	/// Only claims the channel for the subsystem and sets fnywr, throwing where ywbyu returns
	/// false; it neither starts the subsystem nor opens the window.
	/// </summary>
	internal void cjdna(scyyl newSubsystem) {
		if (newSubsystem == null) {
			throw new ArgumentNullException("subsystem");
		}
		lock (syncRoot) {
			if (state != 0) {
				throw new InvalidOperationException("Invalid state.");
			}
			if (subsystem != null) {
				throw new InvalidOperationException("Subsystem already started.");
			}
			subsystem = newSubsystem;
			state |= bvroz.fnywr;
		}
	}

	/// <summary>
	/// Dispatches one incoming channel message and returns a ValueTask for any asynchronous
	/// follow-up; synchronous cases return gqagr.fikjo. Any message after odfdq is set is an error,
	/// and unknown types are answered with a raw smtqm built from packetSequence.
	/// </summary>
	internal ValueTask uvovz(gylkf messageType, ahifc reader, int packetSequence) {
		if ((state & bvroz.odfdq) == bvroz.odfdq) {
			throw new SshException(details: true, ptffa.wfodm, "Received packet in an unsuitable channel state.");
		}
		switch (messageType) {
		case gylkf.pepfx: {
				// Increments accumulate; a total above 4294967295, the unsigned 32-bit maximum, is
				// an error. Waiters are released outside the lock.
				long increment = reader.isacn();
				long newWindowSize;
				lock (syncRoot) {
					remoteWindowSize += increment;
					session.zhlcf(LogLevel.Debug, "Adjusting remote window size to {0} bytes.", remoteWindowSize);
					if (remoteWindowSize > 4294967295L) {
						throw new SshException(details: true, ptffa.ubhlo, "Remote window size overflow.");
					}
					newWindowSize = remoteWindowSize;
				}
				if (newWindowSize > 0) {
					remoteWindowAvailable.klagr();
				}
				break;
			}
		case gylkf.rfegx:
		case gylkf.lwpdq: {
				// Zero-length data is ignored. Other data needs fnywr set and yrefx clear (yrefx
				// is set by a received EOF), and must fit the local window: with 1000 left, 1200
				// bytes throws and 800 bytes leaves 200.
				int length = reader.cnjyx();
				if (length == 0) {
					break;
				}
				lock (syncRoot) {
					if ((state & (bvroz.fnywr | bvroz.yrefx)) != bvroz.fnywr) {
						throw new SshException(details: true, ptffa.ubhlo, "Received data in an unsuitable channel state.");
					}
					if (length > localWindowSize) {
						throw new SshException(details: true, ptffa.ubhlo, "Received too much data, exceeding the local window size.");
					}
					localWindowSize -= length;
					bytesReceived += length;
					session.zhlcf(LogLevel.Debug, "Local window size decreased to {0} bytes.", localWindowSize);
				}
				ValueTask receiveTask = ReceiveDataAsync(reader, length);
				// A receive that finished synchronously and successfully is replaced by the shared
				// completed value; pending, canceled or failed tasks are returned so the caller
				// observes them.
				if (!receiveTask.IsCompleted || receiveTask.IsCanceled || receiveTask.IsFaulted) {
					return receiveTask;
				}
				break;
			}
		// A second EOF is an error. Without a subsystem the channel closes itself through
		// pjzqw(null); otherwise vijqp is called, and srqwm.rxxcz turns the Task into the
		// ValueTask result.
		case gylkf.tzziw: {
				bool noSubsystem;
				lock (syncRoot) {
					if ((state & bvroz.yrefx) == bvroz.yrefx) {
						throw new SshException(details: true, ptffa.ubhlo, "Received EOF in an unsuitable channel state.");
					}
					state |= bvroz.yrefx;
					noSubsystem = subsystem == null;
				}
				if (noSubsystem) {
					return srqwm.rxxcz(pjzqw(null));
				}
				return srqwm.rxxcz(subsystem.vijqp());
			}
		// A duplicate close is an error. The exit status stored so far, which may be null, is
		// published first. Without a subsystem the channel sends its own close through
		// pjzqw(null); otherwise tiiyl is called unless dbpai has already completed.
		case gylkf.rbspl: {
				bool noSubsystem;
				lock (syncRoot) {
					if ((state & bvroz.qzdmg) == bvroz.qzdmg) {
						throw new SshException(details: true, ptffa.ubhlo, "Received 'Close channel' message in an unsuitable channel state.");
					}
					state |= bvroz.qzdmg;
					noSubsystem = subsystem == null;
				}
				exitStatusSource.vjpxf(exitStatus);
				if (noSubsystem) {
					return srqwm.rxxcz(pjzqw(null));
				}
				if (subsystem.dbpai.IsCompleted) {
					break;
				}
				return srqwm.rxxcz(subsystem.tiiyl());
			}
		case gylkf.mxmbr:
			return ProcessRequestAsync(reader);
		case gylkf.mjizr:
		// A success (mjizr) or failure reply must match a pending request; the source is cleared
		// under the lock and completed with true only for mjizr.
		case gylkf.jzilm: {
				idjnp<bool> reply;
				lock (syncRoot) {
					reply = pendingReply;
					if (reply == null) {
						throw new SshException(details: true, ptffa.ubhlo, "Unexpected packet received.");
					}
					pendingReply = null;
				}
				reply.dpovv(messageType == gylkf.mjizr);
				break;
			}
		default:
			return SendPacketAsync(new OutgoingPacket(new smtqm(packetSequence)));
		}
		return gqagr.fikjo;
	}

	/// <summary>
	/// Successful exec, subsystem and shell starts, and accepted pty-req requests, reply for
	/// themselves and return. Every other path, including unknown names and failed starts, sends a
	/// failure reply if the request asks for one. window-change, exit-status, exit-signal and
	/// signal are not expected to ask, so a request of those types that does is also logged.
	/// </summary>
	private async ValueTask ProcessRequestAsync(ahifc reader) {
		wbjmx request = new wbjmx(reader);
		session.pzztc(LogLevel.Debug, "Received SSH_MSG_CHANNEL_REQUEST: {0}('{1}').", request.jarfo, request.gejgv);
		bool replyExpected = true;
		switch (request.jarfo) {
		case "exec":
			if (await StartSubsystemAsync(null, request.gejgv, request.ujgwm).ConfigureAwait(continueOnCapturedContext: false)) {
				return;
			}
			break;
		case "subsystem":
			if (await StartSubsystemAsync(request.gejgv, null, request.ujgwm).ConfigureAwait(continueOnCapturedContext: false)) {
				return;
			}
			break;
		case "pty-req":
			// pty-req is accepted only before a subsystem starts and with valid sizes; the stored
			// values are used by StartSubsystemAsync later.
			if (subsystem == null && ReadTerminalSize(request)) {
				terminalType = request.gejgv;
				if (request.ujgwm) {
					await SendControlAsync(gylkf.mjizr).ConfigureAwait(continueOnCapturedContext: false);
				}
				return;
			}
			break;
		case "window-change":
			// window-change is honoured only after a pty-req has set terminalType.
			if (terminalType != null && ReadTerminalSize(request)) {
				if (subsystem != null) {
					subsystem.feihq(terminalType, terminalColumns, terminalRows);
				}
				replyExpected = false;
			}
			break;
		case "exit-status":
			// Only the first exit-status or exit-signal is kept; the close branch of uvovz
			// publishes it.
			if (exitStatus == null) {
				exitStatus = new SshChannelExitStatus(request.ptdpz);
			}
			replyExpected = false;
			break;
		case "exit-signal":
			if (exitStatus == null) {
				exitStatus = new SshChannelExitStatus(request.vcuso, request.wnnkd, request.sufin);
			}
			replyExpected = false;
			break;
		case "signal":
			replyExpected = false;
			break;
		case "shell":
			if (await StartSubsystemAsync(null, null, request.ujgwm).ConfigureAwait(continueOnCapturedContext: false)) {
				return;
			}
			break;
		}
		if (request.ujgwm) {
			if (!replyExpected) {
				session.zhlcf(LogLevel.Debug, "Received {0} with wrong want-reply.", request.jarfo);
			}
			await SendControlAsync(gylkf.jzilm).ConfigureAwait(continueOnCapturedContext: false);
		}
	}

	/// <summary>
	/// Rejects any dimension outside 0 to 1024. Values of 0 or 1 get defaults, so 0 by 0 becomes 25
	/// rows by 80 columns, while 40 rows by 120 columns is kept.
	/// </summary>
	private bool ReadTerminalSize(wbjmx request) {
		int rows = request.ssgua;
		int columns = request.kdxsq;
		if (rows < 0 || rows > 1024 || columns < 0 || columns > 1024) {
			return false;
		}
		terminalRows = ((rows > 1) ? rows : 25);
		terminalColumns = ((columns > 1) ? columns : 80);
		return true;
	}

	/// <summary>
	/// Starts ggqzs without awaiting it and passes the task to srqwm.ieflq.
	/// </summary>
	internal void jvxlm() {
		srqwm.ieflq(ggqzs());
	}

	/// <summary>
	/// Sets odfdq once. A first caller with no subsystem returns at once; with a subsystem, it
	/// releases window waiters, calls fnyav on a pending reply, and calls tiiyl unless dbpai has
	/// finished. A later caller releases waiters and then awaits shutdownSource. Exceptions are
	/// logged at Verbose level, and the finally block completes shutdownSource on every path,
	/// including early returns.
	/// </summary>
	internal async Task ggqzs() {
		try {
			bool alreadyShuttingDown = false;
			lock (syncRoot) {
				if ((state & bvroz.odfdq) == bvroz.odfdq) {
					alreadyShuttingDown = true;
				} else {
					state |= bvroz.odfdq;
					if (subsystem == null) {
						return;
					}
				}
			}
			// Waking acfxo lets a sender blocked on an empty window see odfdq and stop.
			remoteWindowAvailable.klagr();
			if (alreadyShuttingDown) {
				await shutdownSource.ewqrq.ConfigureAwait(continueOnCapturedContext: false);
				return;
			}
			idjnp<bool> reply = pendingReply;
			if (reply != null) {
				pendingReply = null;
				reply.fnyav();
			}
			if (!subsystem.dbpai.IsCompleted) {
				await subsystem.tiiyl().ConfigureAwait(continueOnCapturedContext: false);
			}
		}
		catch (Exception e) {
			session.pzztc(LogLevel.Verbose, "Unexpected exception in Channel '{0}' Shutdown method: {1}", szrbp, e);
		}
		finally {
			shutdownSource.vjpxf(npjsp.ugjnu);
		}
	}

	/// <summary>
	/// ixidv(true) hands the asynchronous cleanup from tpllt to srqwm.ieflq instead of waiting for
	/// it.
	/// </summary>
	public void Dispose() {
		Interlocked.Increment(ref disposeCount);
		ixidv(true);
		GC.SuppressFinalize(this);
	}

	protected virtual void ixidv(bool disposing) {
		if (disposing) {
			srqwm.ieflq(tpllt().AsTask());
		}
	}

	/// <summary>
	/// Awaits the cleanup directly; ixidv(false) then does nothing more.
	/// </summary>
	public async ValueTask DisposeAsync() {
		Interlocked.Increment(ref disposeCount);
		await tpllt().ConfigureAwait(continueOnCapturedContext: false);
		ixidv(disposing: false);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Shutdown runs first so the subsystem is stopped before it is disposed; the window signal,
	/// packet pool and send lock are disposed afterwards.
	/// </summary>
	protected virtual async ValueTask tpllt() {
		await ggqzs().ConfigureAwait(continueOnCapturedContext: false);
		if (subsystem != null) {
			await subsystem.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
		}
		remoteWindowAvailable.Dispose();
		((oydkk<ChannelPacket>)packetPool).Dispose();
		sendLock.Dispose();
	}

	/// <summary>
	/// Calls to this method are compiled only in DEBUG builds; it throws once either Dispose method
	/// has raised disposeCount.
	/// </summary>
	[Conditional("DEBUG")]
	protected void mwgyz() {
		if (disposeCount >= 1) {
			throw new ObjectDisposedException("Channel");
		}
	}

	private ChannelPacket CreatePacket() {
		return new ChannelPacket(remoteChannelId);
	}
	
	/// <summary>
	/// Reusable outgoing packet that holds one of a message, a bare type or a data payload; each
	/// setter clears the other fields and sets ctlgd to the matching type.
	/// </summary>
	private class ChannelPacket : hxmjq
	{
		private readonly int recipientChannel;

		private vzaeq message;

		private int dataType;

		private cvgth<byte>? data;

		/// <summary>
		/// Writes the recipient channel id, then either the message's own fields or the payload.
		/// The data type code precedes the payload only when dataType is not -1, and a bare type
		/// writes nothing after the id.
		/// </summary>
		protected override void lgauc(ahifc writer) {
			writer.ghrdf(recipientChannel);
			if (message != null) {
				message.rbxli(writer);
				return;
			}
			if (data.HasValue) {
				if (dataType != -1) {
					writer.ghrdf(dataType);
				}
				cvgth<byte> payload = data.Value;
				writer.wcjij(payload.jipoq, payload.dtxma, payload.adlty);
			}
		}

		public ChannelPacket(int channel)
			: base(default(gylkf))
		{
			recipientChannel = channel;
		}

		public void SetMessage(vzaeq newMessage) {
			message = newMessage;
			data = null;
			ctlgd = newMessage.etbkd;
		}

		public void SetType(gylkf messageType) {
			message = null;
			data = null;
			ctlgd = messageType;
		}

		public void SetData(int type, byte[] buffer, int offset, int count) {
			jdayv.ulpnz(buffer, offset, count);
			SetData(wqsdb.rdbqu<byte>(buffer, offset, count), type);
		}

		public void SetData(cvgth<byte> payload, int type) {
			message = null;
			dataType = type;
			data = payload;
			ctlgd = ((type == -1) ? gylkf.rfegx : gylkf.lwpdq);
		}

		/// <summary>
		/// False only for a wbjmx request whose ujgwm flag is false; data, bare types and other
		/// messages return true.
		/// </summary>
		public override bool qejhq
		{
			get
			{
				if (message == null) {
					return true;
				}
				wbjmx request = message as wbjmx;
				if (request == null) {
					return true;
				}
				return request.ujgwm;
			}
		}

		/// <summary>
		/// The payload is copied into a new array, so the copy does not share data with this pooled
		/// packet when it is refilled; the message object itself is shared.
		/// </summary>
		public override hxmjq shybh() {
			ChannelPacket copy = new ChannelPacket(recipientChannel)
			{
				message = message,
				dataType = dataType,
				ctlgd = ctlgd
			};
			if (data.HasValue) {
				cvgth<byte> buffer = wqsdb.excwo<byte>(new byte[data.Value.auphj]);
				data.Value.qhwgt(buffer);
				copy.data = buffer;
			} else {
				copy.data = null;
			}
			return copy;
		}
	}

	/// <summary>
	/// Open is set at construction and never cleared; the other bits are added by SendPacketAsync.
	/// </summary>
	[Flags]
	private enum SendState
	{
		Open = 1,
		CloseSent = 2,
		EofSent = 4,
		ExitStatusSent = 8
	}
	
	/// <summary>
	/// Describes one send before it becomes a ChannelPacket: a raw message, a message object, a
	/// bare type or data. Each constructor sets only its own fields.
	/// </summary>
	private struct OutgoingPacket
	{
		[mnult]
		public readonly smtqm RawMessage;

		[mnult]
		public readonly gylkf? MessageType;

		[mnult]
		public vzaeq Message;

		[mnult]
		public cvgth<byte> Data;

		[mnult]
		public readonly int DataType;

		/// <summary>
		/// Detects an exit-status request by name, casting Message to wbjmx when the type is mxmbr.
		/// </summary>
		public bool IsExitStatus => MessageType == gylkf.mxmbr && Message != null && ((wbjmx)Message).jarfo == "exit-status";

		public bool IsClose => MessageType.HasValue && MessageType == gylkf.rbspl;

		public OutgoingPacket(vzaeq message)
			: this()
		{
			Message = message;
			MessageType = message.etbkd;
		}

		public OutgoingPacket(gylkf messageType)
			: this()
		{
			MessageType = messageType;
		}

		public OutgoingPacket(cvgth<byte> data, int dataType)
			: this()
		{
			Data = data;
			DataType = dataType;
		}

		public OutgoingPacket(smtqm rawMessage)
			: this()
		{
			RawMessage = rawMessage;
		}

		public bool IsEof() {
			if (MessageType.HasValue) {
				return MessageType == gylkf.tzziw;
			}
			return false;
		}

		/// <summary>
		/// Message must be checked before MessageType, because the message constructor sets both; a
		/// packet with neither is treated as data.
		/// </summary>
		public void FillPacket(ChannelPacket packet) {
			if (Message != null) {
				packet.SetMessage(Message);
				return;
			}
			if (MessageType.HasValue) {
				packet.SetType(MessageType.Value);
				return;
			}
			packet.SetData(Data, DataType);
		}
	}
}
