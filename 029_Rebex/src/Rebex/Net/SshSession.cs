/*
 * Routes each received SSH packet and sends queued delayed packets. The receive path records
 * receive times, updates keep-alive state and traces the packet. It then dispatches by category to
 * key negotiation, the authenticator, transport handling or the channel manager. A separate loop
 * takes delayed packets from a queue in order and waits for each one's readiness signal before
 * sending it. Shared fields are read under _lock into locals, and the awaits happen outside the
 * lock.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SshPacketType = global::idwzl.SshPacketType;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net
{
	internal abstract partial class SshSession : SessionBase, IAsyncDisposable
	{
		/// <summary>
		/// Dispatches a received packet to the handler of its category.
		/// </summary>
		private async ValueTask<PacketResult> ProcessPacketAsync(SshPacketType packetType, SshPacket packet, int sequenceNumber)
		{
			// The tick count is read once, so the general and data receive timestamps of one
			// packet match.
			var start = Environment.TickCount;
			lock (_lock)
			{
				_lastReceiveTickCount = start;
			}

			// A RequestFailure is taken as the peer's reply to a keep-alive probe, so the pending
			// probe is cleared.
			if (packetType == SshPacketType.RequestFailure)
			{
				lock (_lock)
				{
					_keepAliveState = KeepAliveState.Replied;
					_keepAliveProbe = KeepAliveProbe.None;
				}
			}
			else if (packetType == SshPacketType.ChannelData || packetType == SshPacketType.ChannelExtendedData)
			{
				// Only payload packets move _lastDataReceiveTickCount, while _lastReceiveTickCount
				// moves on every packet.
				lock (_lock)
				{
					_lastDataReceiveTickCount = start;
				}
			}

			// Copying to a local means a concurrent change to _tracer cannot null it between the
			// check and the writes.
			var tracer = _tracer;
			if (tracer != null)
			{
				// In Default mode at Debug, the header and the full buffer are written at Debug.
				// Otherwise the header is logged at _packetLogLevel, and the raw bytes are written
				// at Verbose only when the tracer level is strictly below that level.
				if (_packetLogMode == PacketLogMode.Default && tracer.Level <= LogLevel.Debug)
				{
					var message = StringHelper.Format("Received packet {0} ({1} bytes).", SshPacketTypes.GetName(packetType), packet.Length);
					tracer.Write(LogLevel.Debug, _objectType, _objectId, "SSH", message, packet.GetBuffer(), 0, packet.Length);
				}
				else if (tracer.Level <= _packetLogLevel)
				{
					LogFormatted(_packetLogLevel, "Received packet {0} ({1} bytes).", SshPacketTypes.GetName(packetType), packet.Length);
					if (tracer.Level < _packetLogLevel)
					{
						tracer.Write(LogLevel.Verbose, _objectType, _objectId, "SSH", "Received packet data:", packet.GetBuffer(), 0, packet.Length);
					}
				}
			}

			// Ignore packets, and any packet arriving while disconnecting, leave _packetReceived
			// unchanged.
			if ((packetType != SshPacketType.Ignore) && (!_disconnecting))
			{
				_packetReceived = true;
			}

			switch (SshPacketTypes.GetCategory(packetType))
			{
				// negotiation packets
				case 3:
				case 4:
					{
						KeyNegotiation negotiation;
						// A snapshot is taken because awaiting is not allowed inside a lock block.
						lock (_lock)
						{
							negotiation = _negotiation;
						}

						if (negotiation == null)
						{
							throw TraceException(StatusCode.ProtocolError, "Negotiation packet received while negotiation was not in progress.", true);
						}

						await negotiation.ProcessReceivedPacketAsync(packetType, packet).ConfigureAwait(false);
						return PacketResult.Processed;
					}

				// authentication packets
				case 5:
				case 6:
				case 7:
					{
						Authenticator authenticator;
						KeyNegotiation negotiation;
						lock (_lock)
						{
							authenticator = _authenticator;
							negotiation = _negotiation;
						}

						if (authenticator == null)
						{
							throw TraceException(StatusCode.ProtocolError, "Authentication packet received while authentication was not in progress.", true);
						}

						// Authentication packets are refused while a key negotiation is running,
						// even when an authenticator exists.
						if (negotiation != null)
						{
							throw TraceException(StatusCode.ProtocolError, "Authentication packet received while negotiation was in progress.", true);
						}

						var authenticated = await authenticator.CheckAuthenticationPacketAsync(packetType, packet).ConfigureAwait(false);
						// A false result means authentication is not finished, so the next
						// authentication step is started.
						if (!authenticated)
						{
							await ContinueAuthenticationAsync().ConfigureAwait(false);
						}

						return PacketResult.Processed;
					}

				case 0:
				case 1:
				case 2:
					return await ProcessTransportPacketAsync(packetType, packet, sequenceNumber).ConfigureAwait(false);

				// all other packets
				default:
					{
						bool rejectUnexpected;
						lock (_lock)
						{
							rejectUnexpected = _rejectUnexpectedPackets;
						}

						// When rejection is enabled, every packet in these categories fails here,
						// before the channel manager is consulted.
						if (rejectUnexpected)
						{
							throw TraceException(StatusCode.ProtocolError, "Unexpected packet " + ((int)packetType).ToString() + ".", true);
						}

						ChannelManager channels;
						lock (_lock)
						{
							channels = _channels;
						}

						if (channels != null)
						{
							await channels.ProcessPacketAsync(packetType, packet, sequenceNumber).ConfigureAwait(false);
							return PacketResult.Processed;
						}

						// Without a channel manager, connection-protocol packets are a protocol
						// error. Any other unknown type gets an unimplemented reply carrying its
						// sequence number.
						if (SshPacketTypes.IsConnectionProtocol(packetType))
						{
							throw TraceException(StatusCode.ProtocolError, "Received packet " + SshPacketTypes.GetName(packetType) + " before authentication.", true);
						}

						await SendPacketAsync(new UnimplementedMessage(sequenceNumber)).ConfigureAwait(false);
						return PacketResult.Processed;
					}
			}
		}

		/// <summary>
		/// Sends queued delayed packets until cancelled.
		/// </summary>
		private async Task DelayedSendLoopAsync(CancellationToken cancellationToken)
		{
			Log(LogLevel.Info, "Starting delayed send packets loop.");
			try
			{
				// Yielding first lets the caller continue before the loop starts taking items.
				await TaskUtil.Yield();

				while (!cancellationToken.IsCancellationRequested)
				{
					var item = (await _delayedSendQueue.TakeAsync(cancellationToken).NoContext()).Item;
					Log(LogLevel.Info, "Processing delayed send packet.");

					// The loop waits on each item's Ready completion before sending it, so an item
					// that is not ready holds back every later one.
					await item.Ready.Completion.ConfigureAwait(false);
					await SendPacketAsync(item.Packet).ConfigureAwait(false);
				}
			}
			catch (OperationCanceledException)
			{
				// On cancellation, the remaining items are drained and only counted in the log;
				// they are never sent.
				DelayedPacket[] abandoned = _delayedSendQueue.Drain();
				LogFormat(LogLevel.Info, "Delayed send packets loop canceled. Exiting. Abandoned items in queue: {0}", abandoned.Length);
			}
			catch (Exception ex)
			{
				// Any other error ends the loop the same way, and the exception is logged rather
				// than rethrown.
				DelayedPacket[] abandoned = _delayedSendQueue.Drain();
				Log(LogLevel.Error, StringHelper.Format("Error in delayed send packets loop: {0}. Exiting. Abandoned items in queue: {1}", ex, abandoned.Length));
			}
		}
	}
}
