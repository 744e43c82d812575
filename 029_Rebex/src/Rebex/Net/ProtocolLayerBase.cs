/*
 * Keeps a table of SSH connection-layer channels keyed by local channel number, hands out unique
 * numbers, and tears channels down one at a time or all at once. A number is reserved by storing a
 * null entry, which AddExistingChannel later fills with the real channel. Removal and shutdown
 * both go through DisposeChannelAsync, so every channel is shut down before it is disposed.
 * Shutdown swaps the table to null, after which removal becomes a no-op returning false.
 * Forwarding, connecting and locking calls are passed straight to the owning session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Helpers;
using Rebex.Net.Protocols.Ssh.Packets;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net {
internal abstract class ProtocolLayerBase : Layer {
	/// <summary>
	/// Set to null by ShutdownInternalAsync, so readers copy it to a local before use.
	/// </summary>
	private AtomicDictionary<int, Channel> channelsTable;
	private readonly Session session;
	private int lastLocalChannelNumber;

	#region Implementation of SshSessionLayer

	public override string Name => "ssh-connection";

	public override SshPacket[] GetPackets() {
		if (this.channelsTable.Values.Count > 0)
			return this.channelsTable.Values.Cast<SshPacket>().ToArray();
		else
			return EmptyPackets;
	}

	#endregion Implementation of SshSessionLayer

	#region Locals

	/// <summary>
	/// Connection protocol.
	/// </summary>
	protected ProtocolLayerBase(Session session, ISshLogger logger) : base(logger) {
		this.channelsTable = new AtomicDictionary<int, Channel>();
		this.session = session;
	}

	internal int GetUniqueChannelID() {
		int localChannelNumber;
		do {
			// Retries until a free positive number is found; values already in the table are
			// skipped.
			localChannelNumber = Interlocked.Increment(ref this.lastLocalChannelNumber);
			// Past int.MaxValue the counter wraps to int.MinValue; the compare-exchange resets it
			// to 0, so the next pass yields 1.
			if (localChannelNumber < 0) {
				Interlocked.CompareExchange(ref this.lastLocalChannelNumber, 0, localChannelNumber);
				continue;
			}
			// A null value reserves the number before any channel object exists.
			if (channelsTable.TryAdd(localChannelNumber, null))
				break;
		} while (true);
		return localChannelNumber;
	}

	internal void AddExistingChannel(int id, Channel channel) {
		channelsTable[id] = channel;
	}

	/// <summary>
	/// Removes a channel using a channel number.
	/// </summary>
	internal Task<bool> RemoveChannelAsync(int remoteChannelNumber) {
		var dictionary = channelsTable;

		if (dictionary == null)
			return TaskResult.False;

		// Removing a number that was never reserved is an error, not a silent false.
		if (!dictionary.TryRemove(remoteChannelNumber, out var channel))
			throw new SshException(true, SshExceptionType.InvalidOperation, StringHelper.Format("Channel {0} does not exist.", remoteChannelNumber));

		if (channel != null)
			logger.Log(LogLevel.Info, "Removed channel {0}.", channel.LocalChannel);

		// A reserved-but-unfilled slot has nothing to dispose, so it yields false.
		return channel != null ? DisposeChannelAsync(channel) : TaskResult.False;
	}

	private async Task<bool> DisposeChannelAsync(Channel channel) {
		try {
			await channel.ShutdownAsync().ConfigureAwait(false);
		} catch (Exception e) {
			logger.Log(LogLevel.Error, "Channel.ShutdownAsync failed with exception: {0}", e);
		}
		await channel.DisposeAsync().ConfigureAwait(false);
		return true;
	}

	protected bool TryGetChannelByLocalNumber(int channelNumber, out Channel channel) {
		return this.channelsTable.TryGetValue(channelNumber, out channel);
	}

	/// <summary>
	/// Shuts down all channels.
	/// </summary>
	protected override async Task ShutdownInternalAsync() {
		logger.Log(LogLevel.Info, "Shutting down session.");
		var table = this.channelsTable;
		// Only the caller that swaps the table to null runs the shutdown; concurrent or repeated
		// calls see null and do nothing.
		if (table != null && (table = Interlocked.CompareExchange(ref this.channelsTable, null, table)) != null) {
			foreach (var channel in table.Values) {
				if (channel == null)
					continue;
				logger.Log(LogLevel.Info, "Shutting down channel {0}.", channel.LocalChannel);
				await DisposeChannelAsync(channel).ConfigureAwait(false);
			}
			logger.Log(LogLevel.Info, "Removing all channels.");
			table.Clear();
		}
	}

	/// <summary>
	/// Processes a single packet.
	/// </summary>
	protected async Task HandleInternalAsync(Task task, PacketKind kind, int channelNumber) {
		try {
			await task.ConfigureAwait(false);
		} catch (Exception e) {
			logger.Log(LogLevel.Error, "Processing of '{0}' failed with exception: {1}", kind.AsString(), e);
		}
		// The channel is removed even when processing the close packet failed.
		if (kind == PacketKind.CHANNEL_CLOSE)
			await RemoveChannelAsync(channelNumber).ConfigureAwait(false);
		// Awaiting the task a second time rethrows its original exception after cleanup has
		// finished.
		await task.ConfigureAwait(false);
	}
	#endregion Locals

	internal TunnelEndpoint GetChannelHandler(string channelType, string argument, out string error) {
		return session.GetChannelHandler(channelType, argument, out error);
	}

	protected Task<Pair<SSH_OPEN_RESULT, TunnelEndpoint>> ConnectAsync(string host, int port) {
		return session.ConnectAsync(host, port);
	}

	protected bool IsForwardingAllowed(string host, int port) {
		return session.IsForwardingAllowed(host, port);
	}

	protected bool TryGetBoundPort(Socket socket, out int port) {
		return session.TryGetBoundPort(socket, out port);
	}

	protected void RegisterForwarding(EndPoint endPoint, int port) {
		session.RegisterForwarding(endPoint, port);
	}

	protected ForwardingListener CreateListener(Socket socket, int port) {
		return session.CreateListener(socket, port);
	}

	internal object GetSyncRoot() {
		return session.GetSyncRoot();
	}
}
}
