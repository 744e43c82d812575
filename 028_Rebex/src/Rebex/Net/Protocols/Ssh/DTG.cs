/*
 * Processes connection-level packets for one SSH session and routes channel traffic. A packet with
 * an HBG request may produce an NBG response. Some packet types are rejected outright, and unknown
 * types end the connection. Channel-open requests are accepted as "session" channels, handed to
 * the tunnel path for "direct-tcpip", or refused. For the remaining per-channel types, O reads the
 * channel id from the packet and passes the packet to the channel that N returns for that id. V
 * must run before O, because O and the accept and reject helpers use the stored session.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal class DTG:LTG
    {
        private IGG session;

        public DTG(OYI context):base(context)
        {
        }

        protected internal override void V(IGG session)
        {
            base.V(session);
            // The session is stored after base.V, and it is what the accept, reject and response
            // paths below pass their packets to.
            this.session=session;
        }
        /// <summary>
        /// See <inheritdoc/>
        /// </summary>
        protected internal override void O(
            Packets.LIG type,
            Rebex.IO.TV reader)
        {
            int channelId;
            OTG channel;
            Packets.HBG request;
            Packets.NBG response;
            Packets.YBG channelOpen;
            switch (type)
            {
                case Packets.LIG.AT:
                    request = new Packets.HBG(reader);
                    // A response is produced only when the request's HI flag is set; otherwise the
                    // request is read and dropped.
                    if (request.HI)
                    {
                        response = new Packets.NBG();
                        session.LI(response);
                    }
                    return;
                case Packets.LIG.LT:
                case Packets.LIG.CT:
                case Packets.LIG.FT:
                case Packets.LIG.DT:
                    // These four packet types are never valid here, and receiving one ends the
                    // connection with an error.
                    throw new MGG(
                        true,
                        Packets.CIG.T,
                        "Unexpected packet received.");
                case Packets.LIG.WT:
                    channelOpen = new Packets.YBG(reader);
                    // The channel type string decides the outcome. Only "session" and
                    // "direct-tcpip" are handled; any other type is refused with QIG.B.
                    switch (channelOpen.JI)
                    {
                        case "session":
                            AcceptChannel(channelOpen);
                            break;
                        case "direct-tcpip":
                            HandleDirectTcpip(channelOpen);
                            break;
                        default:
                            RejectChannel(channelOpen,Packets.QIG.B, "Unsupported channel type.");
                            break;
                    }
                    return;
                case Packets.LIG.HT:
                case Packets.LIG.NT:
                case Packets.LIG.YT:
                case Packets.LIG.JT:
                case Packets.LIG.QB:
                case Packets.LIG.TB:
                case Packets.LIG.BB:
                case Packets.LIG.IB:
                    // These types fall through to the shared path below, which expects a channel
                    // id at the start of the remaining packet data.
                    break;
                default:
                    throw new MGG(
                        true,
                        Packets.CIG.T,
                        "Unknown packet received.");
            }
            try
            {
                channelId = reader.AT();
            }
            catch (System.Exception error)
            {
                // A packet too short to hold a channel id is reported as a parse error instead of
                // surfacing the reader's own exception.
                throw new MGG(
                    false,
                    Packets.CIG.T,
                    "Error while parsing packet.",
                    error);
            }
            channel = N(channelId);
            channel.SB(type, reader);
            if (type == Packets.LIG.QB)
            {
                // After a QB packet has been handled by its channel, D is called with its id. D is
                // the same call AcceptChannel makes on failure.
                D(channelId);
            }
        }
        /// <summary>
        /// Handles direct channel request.
        /// </summary>
        private void HandleDirectTcpip(Packets.YBG request)
        {
            // The callback gets the tunnel from QT. A null tunnel refuses the channel with QIG.T;
            // otherwise the channel is accepted first and then linked both ways with the tunnel
            // through FB and VB.
            System.Action<SQG> onTunnel=delegate(SQG tunnel)
            {
                if (tunnel == null)
                {
                    RejectChannel(request, Packets.QIG.T,"Unable to start tunnel.");
                }
                else
                {
                    OTG channel = AcceptChannel(request);
                    tunnel.FB(channel, null);
                    channel.VB(tunnel);
                }
            };
            // QT receives the request's NI and YI together with the callback. A false return
            // refuses the channel with QIG.Q; otherwise the outcome is left to the callback.
            if (!QT(request.NI, request.YI, onTunnel))
            {
                RejectChannel(request, Packets.QIG.Q, "Unable to start tunnel.");
            }
        }

        /// <summary>
        /// Accepts a channel request.
        /// </summary>
        private OTG AcceptChannel(Packets.YBG request)
        {
            // A channel id is taken from L before anything else, so the failure path always has an
            // id to pass to D.
            int channelId = L();
            bool success = false;
            try
            {
                Packets.JBG confirmation = new Packets.JBG(request.QG, channelId, 0);
                OTG channel = new OTG(session, this, request, confirmation, false);
                // The channel is registered with C before the confirmation is passed on, so
                // packets for it can be routed as soon as the peer sees the confirmation.
                C(channelId, channel);
                session.LI(confirmation);
                success = true;
                return channel;
            }
            finally {
                // If building, registering or passing the confirmation throws, D is called with
                // the allocated id and the exception still propagates.
                if (!success)
                {
                    D(channelId);
                }
            }
        }
        /// <summary>
        /// Refuses a channel.
        /// </summary>
        private void RejectChannel(Packets.YBG request, Packets.QIG reason, string description)
        {
            // The failure packet echoes the request's QG together with the reason code and text
            // given by the caller.
            Packets.TIG failure = new Packets.TIG(request.QG, reason, description);
            session.LI(failure);
        }
    }
}
