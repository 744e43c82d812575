using System;
using System.Collections.Generic;
using System.Threading;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// This class manages all asynchronous session channel objects.
	/// </summary>
	internal class SessionChannels : SessionChannelsBase<DaemonSession>
	{
		/// <summary>
		/// The transport.
		/// </summary>
		private Transport transport;

		/// <summary>
		/// Initializes a new instance of the <see cref="SessionChannels"/> class.
		/// </summary>
		public SessionChannels () : base(null)
		{
			// This class has its own lock and transport, separate from the fields of the same
			// names in the base class.
			this.sync = new object();
			this.results = new Dictionary<int, AsyncSessionChannelResult>();
		}

		#region BeginCreate, EndCreate

		/// <summary>
		/// Asynchronously creates a '<b>session</b>'.
		/// </summary>
		public IAsyncResult BeginCreate(AsyncCallback callback, object state)
		{
			object thisLock = default;
			bool lockTaken = false;
			IAsyncResult rv;
			try
			{
				System.Threading.Monitor.Enter(thisLock = this.sync, ref lockTaken);
				if (this.transport == null)
				{
					throw new System.InvalidOperationException("Session not active.");
				}

				// reserve the channel
				var channel = this.ReserveNextFreeChannelNumber();
				var success = false;

				try
				{
					// send the packet
					var packet = new ChannelOpenPacket("session", channel, 0u);
					this.transport.SendPacket(packet);

					// prepare and return the result
					var result = new AsyncSessionChannelResult(packet, callback, state);
					this.results.Add(channel, result);

					success = true;
					rv = result;
					return rv;
				}
				finally
				{
					// if something goes wrong free the reserved
					// local channel number to make it available again
					if (!success)
					{
						// On failure the reservation is released so the number can be reused.
						this.RemoveChannel(channel);
					}
				}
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
		/// Ends a pending asynchronous operation started with an
		/// <see cref="BeginCreate"/> method.
		/// </summary>
		public ISessionChannel EndCreate(IAsyncResult asyncResult)
		{
			var ar = asyncResult as AsyncSessionChannelResult;
			if (ar == null)
			{
				throw new ArgumentException("Invalid async result.", nameof(asyncResult));
			}

			// wait for completition
			ar.AsyncWaitHandle.WaitOne();
			return ar.GetSession();
		}

		#endregion

		#region Overriding inherited methods.

		protected internal override void SetTransport(Transport transport)
		{
			base.SetTransport(transport);
			// store the transport
			this.transport = transport;
		}

		/// <summary>
		/// Processes packet of inter-level protocol.
		/// </summary>
		/// <param name="packetType">Type of intercallated protocol packet.</param>
		/// <param name="reader">Supported packet.</param>
		protected internal override void ProcessPacket(DataPacketType packetType, PayloadReader reader)
		{
			// get and check the channel instance
			int remoteChannel;
			DaemonSession session;
			switch (packetType)
			{
				case DataPacketType.OpenConfirmation:
					var confirmationPacket = new ChannelOpenConfirmationPacket(reader);
					remoteChannel = confirmationPacket.RecipientChannel;
					session = this.GetChannel(remoteChannel);
					// The slot of a pending open holds null, so a non-null entry means the number
					// is already in use.
					if (session != null)
					{
						throw new SshException(true, DisconnectionReason.ProtocolError, "Channel is already active.");
					}

					AsyncSessionChannelResult result;
					lock (this.sync)
					{
						// A confirmation for a number that was never requested throws
						// KeyNotFoundException here.
						result = this.results[remoteChannel];
						this.results.Remove(remoteChannel);
					}

					session = new DaemonSession(this.transport, this, result.Packet, confirmationPacket, true);
					// Replaces the reservation's null with the live channel.
					this.AddChannel(remoteChannel, session);

					// deliver the result
					result.SetResult(session);
					return;

				case DataPacketType.OpenFailure:
					var failurePacket = new ChannelOpenFailurePacket(reader);
					remoteChannel = failurePacket.RecipientChannel;
					session = this.GetChannel(remoteChannel);
					if (session != null)
					{
						throw new SshException(true, DisconnectionReason.ProtocolError, "Channel is already active.");
					}

					lock (this.sync)
					{
						this.RemoveChannel(remoteChannel);
						result = this.results[remoteChannel];
						bool removed = this.results.Remove(remoteChannel);
					}
					// deliver the result
					result.SetException(new SshException(false, DisconnectionReason.ProtocolError, failurePacket.ToString()));
					return;

				case DataPacketType.GlobalRequest:
				case DataPacketType.ChannelOpen:
					throw new SshException(true, DisconnectionReason.ProtocolError, "Unexpected packet received.");

				case DataPacketType.RequestSuccess:
				case DataPacketType.RequestFailure:
					// replies to global requests are ignored
					return;

				case DataPacketType.WindowAdjust:
				case DataPacketType.Data:
				case DataPacketType.DataExtended:
				case DataPacketType.EOF:
				case DataPacketType.Close:
				case DataPacketType.Request:
				case DataPacketType.Success:
				case DataPacketType.Failure:
					// parse the channel number
					try
					{
						// In channel packets the channel number comes first, and this side's local
						// number is what the peer sends there.
						remoteChannel = reader.ReadInt32();
					}
					catch (Exception ex)
					{
						throw new SshException(false, DisconnectionReason.ProtocolError, "Error while parsing packet.", ex);
					}

					session = this.GetChannel(remoteChannel);

					// process the packet
					session.ProcessPacket(packetType, reader);

					// in case of channel Close packet, also end the channel
					if (packetType == DataPacketType.Close)
					{
						// The channel is unregistered after processing Close, so any later packet
						// for that number is a protocol error.
						this.RemoveChannel(remoteChannel);
					}
					return;

				default:
					throw new SshException(true, DisconnectionReason.ProtocolError, "Unknown packet received.");
			}
		}

		#endregion

		private class AsyncSessionChannelResult : IAsyncResult
		{
			/// <summary>
			/// Resulting exception.
			/// </summary>
			private SshException exception;
			/// <summary>
			/// Resulting session channel.
			/// </summary>
			private ISessionChannel result;
			/// <summary>
			/// Completion flag.
			/// </summary>
			private volatile bool isCompleted;

			/// <summary>
			/// Initializes a new instance of the <see cref="AsyncSessionChannelResult"/> class.
			/// </summary>
			public AsyncSessionChannelResult(ChannelOpenPacket packet, AsyncCallback asyncCallback, object asyncState)
			{
				this.Packet = packet;
				this.AsyncCallback = asyncCallback;
				this.AsyncState = asyncState;

				// completion waiter
				this.AsyncWaitHandle = new ManualResetEvent(false);
			}

			/// <summary>
			/// Gets the channel open packet sent to the remote peer.
			/// </summary>
			public ChannelOpenPacket Packet { get; }
			/// <summary>
			/// Gets the async callback.
			/// </summary>
			public AsyncCallback AsyncCallback { get; }
			/// <summary>
			/// Gets the async state.
			/// </summary>
			public object AsyncState { get; }
			/// <summary>
			/// Gets the async wait handle.
			/// </summary>
			public WaitHandle AsyncWaitHandle { get; }

			/// <summary>
			/// Gets a value indicating whether this instance has been completed.
			/// </summary>
			/// <value>true if this instance is completed; otherwise, false.</value>
			public bool IsCompleted { get { return this.isCompleted; } }
			/// <summary>
			/// Gets a value indicating whether this instance has been completed syncrhonously.
			/// </summary>
			/// <value>true if this instance is completed synchronously; otherwise, false.</value>
			public bool CompletedSynchronously { get { return false; } }

			/// <summary>
			/// Gets a resulting <see cref="ISessionChannel"/>.
			/// </summary>
			/// <returns>The session channel.</returns>
			public ISessionChannel GetSession()
			{
				if (this.exception != null)
				{
					throw this.exception;
				}

				return this.result;
			}

			/// <summary>
			/// Sets an exception as result.
			/// </summary>
			/// <param name="ex">Resulting exception.</param>
			public void SetException(SshException ex)
			{
				this.exception = ex;
				Done();
			}

			/// <summary>
			/// Sets a result.
			/// </summary>
			/// <param name="newResult">Resulting <see cref="ISessionChannel"/>.</param>
			public void SetResult(ISessionChannel newResult)
			{
				this.result = newResult;
				Done();
			}

			private void Done()
			{
				this.isCompleted = true;

				// notify async wait handle if any exists
				((EventWaitHandle)this.AsyncWaitHandle).Set();

				// call the async callback
				if (this.AsyncCallback != null)
				{
					// The callback runs on the thread pool, so it never runs on the
					// packet-processing thread.
					ThreadPool.QueueUserWorkItem(delegate ( object state )
					{
						this.AsyncCallback(this);
					});
				}
			}
		}

		/// <summary>
		/// Lock object.
		/// </summary>
		private readonly object sync;

		private readonly Dictionary<int, AsyncSessionChannelResult> results;
	}
}
