using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.Net.Protocols.Ssh
{
	abstract class SessionChannelsBase<TChannel> : SessionChannelsBase
	where TChannel : DaemonSession
	{
		/// <summary>
		/// Lock object for accessing <see cref="channels"/>.
		/// </summary>
		private readonly object sync;
		/// <summary>
		/// A <see cref="Transport"/> that owns this instance.
		/// </summary>
		private Transport transport;
		/// <summary>
		/// This session channels.
		/// </summary>
		private readonly Dictionary<int, TChannel> channels;
		/// <summary>
		/// Provider of subsystems.
		/// </summary>
		private readonly SubsystemProvider provider;
		/// <summary>
		/// Next free channel number.
		/// </summary>
		private int nextFreeChannel;

		public SessionChannelsBase(SubsystemProvider provider)
		{
			this.sync = new object();
			this.channels = new Dictionary<int, TChannel>();
			this.provider = provider;
		}

		/// <summary>
		/// Returns a string identifying the service/protocol (i.e., "<b>ssh-connection</b>").
		/// </summary>
		public override string Name
		{
			get { return "ssh-connection"; }
		}

		/// <summary>
		/// Returns all registered channels.
		/// </summary>
		public override ISessionChannel[] GetChannels()
		{
			var list = new List<ISessionChannel>();
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				foreach (var channel in this.channels.Values)
				{
					if (channel != null)
						list.Add(channel);
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Reserves a next free channel number.
		/// </summary>
		/// <returns>Reserved channel number.</returns>
		internal int ReserveNextFreeChannelNumber()
		{
			int channel;
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				// find next free channel
				while (true)
				{
					channel = this.nextFreeChannel;
					// Numbers still held by open channels or reservations are skipped.
					this.nextFreeChannel++;
					if (!this.channels.ContainsKey(channel))
					{
						break;
					}
				}

				// reserve the channel
				this.channels.Add(channel, null);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
			return channel;
		}


		/// <summary>
		/// Registers given channel, so packets can be dispatched based on number of channel it belongs to.
		/// </summary>
		/// <param name="channel">A local channel number, to which packets will be dispatched.</param>
		/// <param name="instance">A channel instance, to which the packets are dispatched.</param>
		internal void AddChannel(int channel, TChannel instance)
		{
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				this.channels[channel] = instance;
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
		}

		/// <summary>
		/// Unregisters channel of given number.
		/// </summary>
		/// <param name="channel">Channel to be unregistered.</param>
		internal void RemoveChannel(int channel)
		{
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				if (!this.channels.ContainsKey(channel))
				{
					// Removing an unknown number counts as a protocol error and drops the
					// connection.
					throw new SshException(true, DisconnectionReason.ProtocolError, string.Format("Channel {0} does not exist.", channel));
				}
				bool removed = this.channels.Remove(channel);
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
		}

		/// <summary>
		/// Returns a channel with given number.
		/// </summary>
		/// <param name="channel">Channel to be returned.</param>
		/// <returns>A channel that is registered with given number.</returns>
		internal TChannel GetChannel(int channel)
		{
			TChannel instance;
			bool lockTaken = false;
			TChannel rv;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				if (!this.channels.TryGetValue(channel, out instance))
				{
					// A reserved number returns null rather than throwing, and callers use that to
					// spot a pending open.
					throw new SshException(true, DisconnectionReason.ProtocolError, string.Format("Channel {0} does not exist.", channel));
				}
				rv = instance;
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
			return rv;
		}

		/// <summary>
		/// Sets a transport instance of this <see cref="SessionChannelsBase"/>.
		/// </summary>
		/// <param name="transport">A transport to be used.</param>
		protected internal override void SetTransport(Transport transport)
		{
			this.transport = transport;
		}

		protected internal override void Cleanup()
		{
			bool lockTaken = false;
			object thisLock = default;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				foreach (var channel in this.channels.Values)
				{
					// reserved channel numbers have no instance yet
					if (channel != null)
					{
						transport.WriteLog(LogLevel.Debug, string.Format("Shutting down channel {0}.", channel.LocalChannel));
						// Channels are aborted under the channel-table lock, and every entry is
						// cleared afterwards.
						channel.AbortChannel();
					}
				}
				this.channels.Clear();
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
		}

		/// <summary>
		/// Creates a new instance of <see cref="SessionSubsystem"/>.
		/// </summary>
		/// <param name="name">Subsystem name to request.</param>
		/// <param name="parameter">A parameter of the subsystem to request.</param>
		internal SessionSubsystem CreateSubsystem(string name, string parameter)
		{
			return this.provider.CreateSubsystem(name, parameter);
		}

		/// <summary>
		/// Requests a subsystem.
		/// </summary>
		/// <param name="name">Subsystem name to request.</param>
		/// <param name="parameter">A parameter of the subsystem to request.</param>
		/// <param name="callback">A callback receiving the subsystem.</param>
		internal bool TryGetSubsystem(string name, int parameter, Action<SessionSubsystem> callback)
		{
			return this.provider.TryGetSubsystem(name, parameter, callback);
		}

		/// <summary>
		/// Returns the object used to lock the channels.
		/// </summary>
		/// <returns>The lock object.</returns>
		internal object LockChannels()
		{
			return this.provider.LockLocalChannels();
		}
	}
}
