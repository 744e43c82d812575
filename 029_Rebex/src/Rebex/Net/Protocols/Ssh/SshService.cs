/*
 * Keeps the table of open channels for an SSH connection service, keyed by locally allocated
 * channel ID, and forwards channel-opening and socket callbacks to the owning session. An ID is
 * reserved by inserting a null placeholder, which AddChannel later replaces with the real channel.
 * Removing one channel and tearing down the session both shut down and dispose channels, logging
 * shutdown errors instead of propagating them. Teardown sets the dictionary field to null, so
 * readers copy it to a local first and treat null as a destroyed service.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	internal abstract class SshService : SshServiceBase
	{
		/// <summary>
		/// Becomes null once SendDisconnectAndDestroyAllChannelsAsync detaches it; a value is null
		/// while its ID is reserved but no channel is attached yet.
		/// </summary>
		private ConcurrentDictionary<int, CoreChannel?>? _channels;
		private readonly SshSession _session;
		private int _lastChannelId;

		public override string ServiceName
		{
			get
			{
				return "ssh-connection";
			}
		}

		#region Channels
		/// <summary>
		/// Collection of channels.
		/// </summary>
		public override SshChannel[] GetChannels()
		{
			ConcurrentDictionary<int, CoreChannel?>? channels = _channels;
			// When there are no entries, the shared empty array is returned instead of allocating
			// a new one.
			return (channels is not null && channels.Values.Count > 0) ? channels.Values.Cast<SshChannel>().ToArray() : s_emptyChannelArray;
		}

		protected SshService(SshSession session, TraceWriter log)
			: base(log)
		{
			_channels = new ConcurrentDictionary<int, CoreChannel?>();
			_session = session;
		}

		/// <summary>
		/// Allocates new channel ID on this session.
		/// </summary>
		internal int AllocateChannelId()
		{
			do
			{
				// Example: if _lastChannelId is int.MaxValue, the increment wraps to int.MinValue,
				// so the counter is reset to 0 (unless another thread already moved it) and the
				// loop retries, giving 1.
				int id = Interlocked.Increment(ref _lastChannelId);
				if (id < 0)
				{
					Interlocked.CompareExchange(ref _lastChannelId, 0, id);
					continue;
				}

				// Inserting a null placeholder reserves the ID atomically, so concurrent callers
				// never get the same ID, and IDs still in use are skipped.
				if (_channels.TryAdd(id, null))
				{
					return id;
				}
			} while (true);
		}

		/// <summary>
		/// Adds new channel to the list of channels on this session.
		/// </summary>
		/// <param name="id">Channel ID.</param>
		/// <param name="channel">Channel.</param>
		internal void AddChannel(int id, CoreChannel channel)
		{
			// The indexer overwrites the placeholder reserved by AllocateChannelId, or adds a new
			// entry if the ID was never reserved.
			_channels[id] = channel;
		}

		/// <summary>
		/// Closes channel and removes it from the list of channels on this session.
		/// </summary>
		/// <param name="id">Channel ID.</param>
		/// <returns></returns>
		internal ValueTask<bool> RemoveChannelAsync(int id)
		{
			ConcurrentDictionary<int, CoreChannel?>? channels = _channels;

			if (channels is null)
			{
				// it seems we have been detroyed in meanwhile
				return default;
			}

			// An unknown ID, including one that was already removed, raises an SshException with
			// the InvalidArgument reason.
			if (!channels.TryRemove(id, out var channel))
			{
				throw new SshException(true, SshDisconnectReason.InvalidArgument, string.Format("Channel {0} does not exist.", id));
			}

			if (channel is not null)
			{
				Logger.Write(LogLevel.Debug, "Removed channel {0}.", channel.RemoteChannelNumber);
			}

			// Removing a bare placeholder completes synchronously with the default result, false.
			return channel is not null ? RemoveChannelPrivateAsync(channel) : default;
		}

		private async ValueTask<bool> RemoveChannelPrivateAsync(CoreChannel channel)
		{
			try
			{
				// A shutdown failure is only logged, so the channel is still disposed afterwards.
				await channel.ShutdownAsync().ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				Logger.Write(LogLevel.Error, "Channel.ShutdownAsync failed with exception: {0}", ex);
			}


			await channel.DisposeAsync().ConfigureAwait(false);
			return true;
		}

		/// <summary>
		/// Retrieves channel by its ID.
		/// </summary>
		/// <param name="id">Channel ID.</param>
		/// <param name="channel">Gets channel that corresponds to the specified ID.</param>
		/// <returns>true if specified channel exists, false otherwise.</returns>
		/// <seealso cref="RemoveChannelAsync"/>
		protected bool TryGetChannel(int id, out CoreChannel? channel)
		{
			ConcurrentDictionary<int, CoreChannel?>? channels = _channels;

			if (channels is null)
			{
				channel = null;
				return false;
			}

			return channels.TryGetValue(id, out channel);
		}

		protected async ValueTask HandleMessageBeforeAuthenticationAsync(ValueTask sendOperation, AppRequestState appRequestState, int channelId)
		{
			// A ValueTask may be awaited only once, so it is converted to a Task so that it can be
			// awaited twice. The second await rethrows any failure, but only after the channel has
			// been removed.
			sendOperation = new ValueTask(sendOperation.AsTask());
			try
			{
				await sendOperation.ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				Logger.Write(LogLevel.Error, "Processing of '{0}' failed with exception: {1}", AppRequestStateExtensions.GetName(appRequestState), ex);
			}

			if (appRequestState == AppRequestState.CloseChannel)
			{
				await RemoveChannelAsync(channelId).ConfigureAwait(false);
			}

			await sendOperation.ConfigureAwait(false);
		}

		/// <summary>
		/// Shuts down and disposes all channels and removes them from this session.
		/// </summary>
		protected async override ValueTask SendDisconnectAndDestroyAllChannelsAsync()
		{
			Logger.Write(LogLevel.Debug, "Shutting down session.");

			ConcurrentDictionary<int, CoreChannel?>? channels = _channels;
			// CompareExchange lets only one caller detach the dictionary; a concurrent or later
			// teardown sees null and returns.
			if (channels is null || Interlocked.CompareExchange(ref _channels, null, channels) is null)
			{
				// the session is being (was) destroyed elsewhere
				return;
			}

			// Channels are shut down one after another, and reserved IDs with no channel are
			// skipped.
			foreach (CoreChannel? channel in channels.Values)
			{
				if (channel is null)
				{
					continue;
				}

				Logger.Write(LogLevel.Debug, "Shutting down channel {0}.", channel.RemoteChannelNumber);

				await RemoveChannelPrivateAsync(channel).ConfigureAwait(false);
			}

			Logger.Write(LogLevel.Debug, "Removing all channels.");
			channels.Clear();
		}
		#endregion

		#region Session forwarding methods
		/// <summary>
		/// These members pass their arguments unchanged to the session given to the constructor.
		/// </summary>
		internal SshOpenFailure ValidateChannelOpen(string type, string target, out string message)
		{
			return _session.ValidateChannelOpen(type, target, out message);
		}

		protected Task<ValuePair<SSH_OPEN_RESULT, SshOpenFailure>> OpenChannelAsync(string type, int channelId)
		{
			return _session.OpenChannelAsync(type, channelId);
		}

		protected bool CallDataChannelOpening(string type, int channelId)
		{
			return _session.CallDataChannelOpening(type, channelId);
		}

		protected bool CallSocketOpening(Socket channelSocket, out int peerChannelId)
		{
			return _session.CallSocketOpening(channelSocket, out peerChannelId);
		}

		protected void CallSocketOpened(EndPoint remoteEndPoint, int peerChannelId)
		{
			_session.CallSocketOpened(remoteEndPoint, peerChannelId);
		}

		protected SshConnectedSocket CreateConnectedSocket(Socket channelSocket, int peerChannelId)
		{
			return _session.CreateConnectedSocket(channelSocket, peerChannelId);
		}

		internal object? GetCallbackReceiver()
		{
			return _session.GetCallbackReceiver();
		}
		#endregion
	}
}
