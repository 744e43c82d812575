using System;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Represents a manager of dynamic remote port forwardings.
	/// </summary>
	internal class DHN : WHN
	{
		#region fields

		private YKN manager;

		#endregion

		#region constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DHN"/> 
		/// class.
		/// </summary>
		/// <param name="remoteService"> Service for dynamic remote port forwardings. </param>
		public DHN(BUN remoteService) : base(remoteService)
		{
		}

		#endregion

		#region methods

		/// <summary>
		/// Sets the reference back to the ForwardingManager.
		/// </summary>
		/// <param name="fm"> The forwarding manager. </param>
		protected internal override void C(YKN fm)
		{
			// The base class gets the manager first; the local copy is the one used to send
			// replies from this class.
			base.C(fm);
			manager = fm;
		}


		/// <summary>
		/// Processes and incoming channel request packet.
		/// </summary>
		/// <param name="packetType"> Packet type. </param>
		/// <param name="reader"> Packet reader. </param>
		protected internal override void J(Rebex.Net.Protocols.Ssh.Packets.CFN packetType, Rebex.IO.YM reader)
		{
			// Dispatches by message type. Channel-bound messages go to their channel, a few types
			// are treated as protocol errors, and anything unlisted also ends the connection.
			switch (packetType)
			{
				case Rebex.Net.Protocols.Ssh.Packets.CFN.TE:
					{
						Rebex.Net.Protocols.Ssh.Packets.BXN request = new Rebex.Net.Protocols.Ssh.Packets.BXN(reader);
						// A reply is sent only when the request's EN flag is set; otherwise the
						// request is consumed silently.
						if (request.EN)
						{
							Rebex.Net.Protocols.Ssh.Packets.PFN packet = new Rebex.Net.Protocols.Ssh.Packets.PFN();
							manager.BG(packet);
						}
						break;
					}
				case Rebex.Net.Protocols.Ssh.Packets.CFN.JE:
					{
						Rebex.Net.Protocols.Ssh.Packets.EFN request = new Rebex.Net.Protocols.Ssh.Packets.EFN(reader);
						string channelType = request.NN;
						// Only "session" and "direct-tcpip" channel types are served; every other
						// type is answered with a failure packet rather than an exception, so the
						// connection stays up.
						if (channelType == "session")
						{
							AcceptChannel(request);
							break;
						}
						if (channelType == "direct-tcpip")
						{
							OpenTunnel(request);
							break;
						}
						RejectChannel(request, Rebex.Net.Protocols.Ssh.Packets.GFN.U, "Unsupported channel type.");
						break;
					}
				case Rebex.Net.Protocols.Ssh.Packets.CFN.RE:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.VE:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.BE:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.PZ:
					{
						// These types are valid messages but never expected here, so receiving one
						// is a fatal protocol error.
						throw new HKN(true, Rebex.Net.Protocols.Ssh.Packets.TFN.M, "Unexpected packet received.");
					}
				case Rebex.Net.Protocols.Ssh.Packets.CFN.EZ:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.ZZ:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.GZ:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.NZ:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.MZ:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.YZ:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.UZ:
				case Rebex.Net.Protocols.Ssh.Packets.CFN.IZ:
					{
						// swtich to right channel
						int remoteChannel;
						try
						{
							// Every channel-bound message starts with the recipient channel
							// number, so it is read before the channel handles the rest of the
							// payload.
							remoteChannel = reader.VE();
						}
						catch (Exception ex)
						{
							// A truncated payload is reported as a parse error with the first flag
							// false, unlike the protocol errors above.
							throw new HKN(false, Rebex.Net.Protocols.Ssh.Packets.TFN.M, "Error while parsing packet.", ex);
						}

						// get the channel relations
						KHN channel = GE(remoteChannel);

						// let that channel take care of the packet
						channel.WZ(packetType, reader);

						// remove the channel..
						if (packetType == Rebex.Net.Protocols.Ssh.Packets.CFN.MZ)
						{
							// The channel is unregistered only after it has processed the MZ
							// message, so it still sees its own final packet.
							ZE(remoteChannel);
						}
						break;
					}
				default:
					{
						throw new HKN(true, Rebex.Net.Protocols.Ssh.Packets.TFN.M, "Unknown packet received.");
					}
			}
		}

		/// <summary>
		/// Try to start the tunnel and accept the request otherwise reject it.
		/// </summary>
		/// <param name="requestPacket"> Open channel request packet. </param>
		private void OpenTunnel(Rebex.Net.Protocols.Ssh.Packets.EFN requestPacket)
		{
			// try to start the tunnel
			// the callback responds to the request when the tunnel is started or has failed
			if (!ME(requestPacket.ZN, requestPacket.GN, (JHN tunnel) =>
			{
				// The callback may run after this method returns. A null tunnel means start-up
				// failed, and the request is rejected with reason M.
				if (tunnel == null)
				{
					RejectChannel(requestPacket, Rebex.Net.Protocols.Ssh.Packets.GFN.M, "Unable to start tunnel.");
					return;
				}

				// The channel is accepted and registered before the tunnel is attached to it, so
				// data the tunnel produces has a channel to go to.
				KHN channel = AcceptChannel(requestPacket);
				tunnel.YG(channel, null);
				channel.QZ(tunnel);
			}))
			{
				// Starting the tunnel failed, reject
				RejectChannel(requestPacket, Rebex.Net.Protocols.Ssh.Packets.GFN.N, "Unable to start tunnel.");
			}
		}

		/// <summary>
		/// Accepts the channel open request.
		/// </summary>
		/// <param name="requestPacket"> Open channel request packet. </param>
		/// <returns> Channel relations. </returns>
		private KHN AcceptChannel(Rebex.Net.Protocols.Ssh.Packets.EFN requestPacket)
		{
			// prepare the acceptance
			int localChannel = PE();
			// Tracks whether the accept packet actually went out; if any step before that throws,
			// the reserved local channel number is released in the finally block.
			bool acceptSent = false;
			try
			{
				Rebex.Net.Protocols.Ssh.Packets.ZFN acceptPacket = new Rebex.Net.Protocols.Ssh.Packets.ZFN(requestPacket.MN, localChannel, 0);
				KHN channel = new KHN(this.manager, this, requestPacket, acceptPacket, false);
				// The channel is registered before the accept is sent, so packets the peer sends
				// right after the confirmation already find it.
				EE(localChannel, channel);
				this.manager.BG(acceptPacket);
				acceptSent = true;
				return channel;
			}
			finally
			{
				if (!acceptSent)
				{
					ZE(localChannel);
				}
			}
		}


		/// <summary>
		/// Responds to the channel open request with failure message.
		/// </summary>
		/// <param name="requestPacket"> Open channel request packet. </param>
		/// <param name="reason"> Failure reason. </param>
		/// <param name="description"> Failure description. </param>
		private void RejectChannel(Rebex.Net.Protocols.Ssh.Packets.EFN requestPacket, Rebex.Net.Protocols.Ssh.Packets.GFN reason, string description)
		{
			// no tunnel could be opened
			// request failure

			Rebex.Net.Protocols.Ssh.Packets.NFN failurePacket = new Rebex.Net.Protocols.Ssh.Packets.NFN(requestPacket.MN, reason, description);
			// The failure packet echoes the peer's channel number from the request; no local
			// channel is allocated for a rejected open.
			this.manager.BG(failurePacket);
		}

		#endregion methods
	}
}
