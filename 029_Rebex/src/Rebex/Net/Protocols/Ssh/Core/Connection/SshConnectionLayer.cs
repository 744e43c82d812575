using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh.Core.Connection;

internal abstract class SshConnectionLayer : SshSessionLayer
{
	private ConcurrentDictionary<int, SshChannelBase> mapChannels;

	private readonly SshSession parentSession;

	private int idCounter;

	/// <summary>
	/// Gets the protocol name.
	/// </summary>
	public override string ProtocolName => "ssh-connection";

	/// <summary>
	/// Gets all SSH channels (excluding the channel mux).
	/// </summary>
	/// <returns></returns>
	public override ISshChannel[] GetChannels()
	{
		// Returns the shared empty array instead of allocating when no channels are present.
		ConcurrentDictionary<int, SshChannelBase> channels = mapChannels;
		if (channels != null && channels.Values.Count != 0)
		{
			// The snapshot can include null for ids that are reserved but not yet registered.
			return channels.Values.Cast<ISshChannel>().ToArray();
		}
		return SshSessionLayer.EmptyChannels;
	}

	protected SshConnectionLayer(SshSession parentSession, Settings settings)
		: base(settings)
	{
		mapChannels = new ConcurrentDictionary<int, SshChannelBase>();
		this.parentSession = parentSession;
	}

	/// <summary>
	/// Shuts down the connection layer by force (shuts down, disposes and removes all channels).
	/// </summary>
	protected override async Task RapidShutdownCoreAsync()
	{
		base.Logger.LogDebug("Shutting down session.");
		ConcurrentDictionary<int, SshChannelBase> concurrentDictionary = mapChannels;
		// Swapping the map to null lets only one caller run the shutdown; later calls, and
		// UnregisterChannelAsync, see null and do nothing.
		if (concurrentDictionary != null && (concurrentDictionary = Interlocked.CompareExchange(ref mapChannels, null, concurrentDictionary)) != null)
		{
			foreach (SshChannelBase item in concurrentDictionary.Values)
			{
				// Slots reserved by GenerateChannelID but never registered hold null.
				if (item == null)
				{
					continue;
				}
				base.Logger.LogDebug("Shutting down channel {0}.", item.ScopeId);
				await DisposeChannelAndWaitUntilReadyForCleanupAsync(item).ConfigureAwait(continueOnCapturedContext: false);
			}
			base.Logger.LogDebug("Removing all channels.");
			concurrentDictionary.Clear();
		}
	}

	/// <summary>
	/// Generates a new channel id.
	/// </summary>
	/// <returns></returns>
	internal int GenerateChannelID()
	{
		int num;
		while (true)
		{
			num = Interlocked.Increment(ref idCounter);
			// After int.MaxValue the increment wraps to a negative value; ids must stay
			// non-negative, so the counter is reset to zero and the loop tries again.
			if (num >= 0)
			{
				// TryAdd with a null value reserves the id, so a concurrent call can never hand
				// out the same id; RegisterChannel later replaces the null with the channel.
				if (mapChannels.TryAdd(num, null))
				{
					break;
				}
				continue;
			}
			// CompareExchange resets only if no other thread has moved the counter since, so a
			// concurrent reset or increment is not overwritten.
			Interlocked.CompareExchange(ref idCounter, 0, num);
		}
		return num;
	}

	/// <summary>
	/// Registers a channel.
	/// </summary>
	/// <param name="id">Id of the channel to register.</param>
	/// <param name="channel">The channel to register.</param>
	internal void RegisterChannel(int id, SshChannelBase channel)
	{
		// Overwrites any existing entry, including the null placeholder left by GenerateChannelID.
		mapChannels[id] = channel;
	}

	/// <summary>
	/// Unregisters the channel.
	/// Calls <see cref="SshChannelBase.DisposeAsync" />.
	/// </summary>
	internal Task<bool> UnregisterChannelAsync(int channelId)
	{
		ConcurrentDictionary<int, SshChannelBase> concurrentDictionary = mapChannels;
		if (concurrentDictionary == null)
		{
			return CompletedTasks.True;
		}
		// Removing an id that is not in the map counts as a remote protocol error and ends the
		// session with ProtocolError.
		if (!concurrentDictionary.TryRemove(channelId, out var channel))
		{
			throw new SshException(isRemote: true, DisconnectReason.ProtocolError, SR.Format("Channel {0} does not exist.", channelId));
		}
		if (channel != null)
		{
			base.Logger.LogDebug("Removed channel {0}.", channel.ScopeId);
		}
		// A reserved slot with no channel is removed without disposing anything.
		if (channel != null)
		{
			return DisposeChannelAndWaitUntilReadyForCleanupAsync(channel);
		}
		return CompletedTasks.True;
	}

	/// <summary>
	/// Shuts down the channel (logging any failure) and disposes it.
	/// </summary>
	/// <param name="channel"></param>
	private async Task<bool> DisposeChannelAndWaitUntilReadyForCleanupAsync(SshChannelBase channel)
	{
		// Shutdown failures are only logged so that DisposeAsync still runs for every removed
		// channel.
		try
		{
			await channel.ShutdownAsync().ConfigureAwait(continueOnCapturedContext: false);
		}
		catch (Exception exception)
		{
			base.Logger.LogError("Channel.ShutdownAsync failed with exception: {0}", exception);
		}
		await channel.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
		return true;
	}

	protected bool TryGetChannel(int id, out SshChannelBase channel)
	{
		// Returns true with a null channel when the id is only reserved.
		ConcurrentDictionary<int, SshChannelBase> concurrentDictionary = mapChannels;
		if (concurrentDictionary == null)
		{
			channel = null;
			return false;
		}
		return concurrentDictionary.TryGetValue(id, out channel);
	}

	protected async Task ProcessChannelMessageAsync(Task pendingPackets, MessageType messageType, int channelId)
	{
		try
		{
			// A failure while processing the packets is logged first so that a CHANNEL_CLOSE still
			// unregisters the channel; awaiting the same task again afterwards rethrows that
			// failure to the caller.
			await pendingPackets.ConfigureAwait(continueOnCapturedContext: false);
		}
		catch (Exception exception)
		{
			base.Logger.LogError("Processing of '{0}' failed with exception: {1}", messageType.ToDisplay(), exception);
		}
		if (messageType == MessageType.CHANNEL_CLOSE)
		{
			await UnregisterChannelAsync(channelId).ConfigureAwait(continueOnCapturedContext: false);
		}
		await pendingPackets.ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// Parses and returns an incoming channel request.
	/// </summary>
	/// <param name="packetChannelType">Channel type field from the received packet.</param>
	/// <param name="packetChannelArgument">Channel-type specific argument from the received packet.</param>
	/// <param name="message">Error message to disconnect with in case the error is invalid channel argument.</param>
	internal IncomingChannelRequest ParseIncomingChannelRequest(string packetChannelType, string? packetChannelArgument, out string message)
	{
		return parentSession.ParseIncomingChannelRequest(packetChannelType, packetChannelArgument, out message);
	}

	protected Task<Pair<SSH_OPEN_RESULT, IncomingChannelRequest>> DeserializeRemoteForwardingSourceAsync(string channelType, int senderChannel)
	{
		return parentSession.DeserializeRemoteForwardingSourceAsync(channelType, senderChannel);
	}

	/// <summary>
	/// Decides if a port is allowed to forward to a given host.
	/// </summary>
	protected bool ValidatePortForward(string host, int port)
	{
		return parentSession.ValidatePortForward(host, port);
	}

	/// <summary>
	/// Binds the given socket and gets the local endpoint it is bound to.
	/// </summary>
	protected bool TryCreateLocalSocket(Socket socket, out int localPort)
	{
		return parentSession.TryCreateLocalSocket(socket, out localPort);
	}

	protected void NotifyHandshakeCompleted(EndPoint localEP, int allocatedPort)
	{
		parentSession.NotifyHandshakeCompleted(localEP, allocatedPort);
	}

	protected SshRemoteForwarderToSocket CreateRemoteForwarder(Socket socket, int localPort)
	{
		return parentSession.CreateRemoteForwarder(socket, localPort);
	}

	internal object GetSyncRoot()
	{
		return parentSession.GetSyncRoot();
	}
}
