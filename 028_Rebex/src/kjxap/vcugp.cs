/*
 * Dispatches connection-protocol packets on top of ekeht's channel table and adds remote port
 * forwarding. tcpip-forward and cancel-tcpip-forward global requests start and stop ruxjc
 * listeners. Each accepted socket is cleared with the provider, given a reserved channel id and
 * announced to the peer with a forwarded-tcpip open, then parked in pendingForwards until ksrja or
 * apipk arrives for it. Incoming opens create channels directly for "session", or for direct-tcpip
 * once the provider has connected the target. Packets for existing channels are routed by
 * recipient id to their bpnyc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;
namespace kjxap
{
    internal class vcugp : ekeht
    {
        /// <summary>
        /// Same session as the base class holds; xcngr sets both, and this class logs and sends
        /// through it.
        /// </summary>
        private ydsmh session;
        /// <summary>
        /// Keys use the address string exactly as the peer sent it, before "" or "localhost" is
        /// mapped, so a cancel must carry the same text to find the listener.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Tuple<System.String, System.Int32>, ruxjc> reverseListeners;
        /// <summary>
        /// Maps a reserved local channel id to the forwarded-tcpip open sent for it, the accepted
        /// socket and the provider's token from xxifc, until ksrja or apipk arrives for that id.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Int32, System.Tuple<pdath, Socket, System.Int32>> pendingForwards;
        public vcugp(xadie provider)
            : base(provider)
        {
            reverseListeners = new System.Collections.Generic.Dictionary<System.Tuple<System.String, System.Int32>, ruxjc>();
            pendingForwards = new System.Collections.Generic.Dictionary<System.Int32, System.Tuple<pdath, Socket, System.Int32>>();
        }
        protected internal override void xcngr(ydsmh session)
        {
            base.xcngr(session);
            this.session = session;
        }
        /// <summary>
        /// Both tables are copied and cleared under their own locks, then listeners are disposed
        /// and sockets closed outside them; each failure is only logged, so every item is
        /// attempted. base.hapxk shuts down the registered channels last.
        /// </summary>
        protected internal override void hapxk()
        {
            ruxjc[] listeners;
            lock (reverseListeners)
            {
                listeners = reverseListeners.Values.ToArray<ruxjc>();
                reverseListeners.Clear();
            }
            System.Tuple<pdath, Socket, System.Int32>[] pending;
            lock (pendingForwards)
            {
                pending = pendingForwards.Values.ToArray<System.Tuple<pdath, Socket, System.Int32>>();
                pendingForwards.Clear();
            }
            foreach (ruxjc listener in listeners)
            {
                try
                {
                    listener.Dispose();
                }
                catch (System.Exception exception)
                {
                    session.olqaz(Rebex.LogLevel.Error, "Error while closing reverse tunnel listener: {0}", exception);
                }
            }
            foreach (System.Tuple<pdath, Socket, System.Int32> entry in pending)
            {
                Socket socket = entry.Item2;
                if (socket != null)
                {
                    try
                    {
                        socket.Close();
                    }
                    catch (System.Exception exception)
                    {
                        session.olqaz(Rebex.LogLevel.Error, "Error while closing reverse tunnel socket: {0}", exception);
                    }
                }
            }
            base.hapxk();
        }
        protected internal override void xupog(ygmcl packetType, fedld packet, System.Int32 sequence)
        {
            switch (packetType)
            {
                case ygmcl.kmpdp:
                    yvvmu globalRequest;
                    globalRequest = new yvvmu(packet);
                    if (globalRequest.iczjd == "tcpip-forward")
                    {
                        fedld requestData;
                        System.String bindAddress;
                        System.Int32 bindPort;
                        // knboa yields the request-specific data, read as the bind address string
                        // followed by the port.
                        requestData = globalRequest.knboa();
                        bindAddress = requestData.trsqn();
                        bindPort = requestData.yhyqe();
                        // A successful start returns here because StartReverseTunnel sends its own
                        // success reply when one is wanted; a refused start falls through to the
                        // failure reply below.
                        if (StartReverseTunnel(bindAddress, bindPort, globalRequest.dumav))
                        {
                            session.olqaz(Rebex.LogLevel.Info, "Started reverse tunnel listener at {0}:{1}", bindAddress, bindPort);
                            return;
                        }
                        session.olqaz(Rebex.LogLevel.Debug, "Rejected attempt to start reverse tunnel listener at {0}:{1}", bindAddress, bindPort);
                    }
                    else if (globalRequest.iczjd == "cancel-tcpip-forward")
                    {
                        fedld requestData;
                        System.String bindAddress;
                        System.Int32 bindPort;
                        requestData = globalRequest.knboa();
                        bindAddress = requestData.trsqn();
                        bindPort = requestData.yhyqe();
                        if (StopReverseTunnel(bindAddress, bindPort, globalRequest.dumav))
                        {
                            session.olqaz(Rebex.LogLevel.Info, "Stopped reverse tunnel listener at {0}:{1}", bindAddress, bindPort);
                            return;
                        }
                    }
                    // Reached for a refused start, a cancel that found no listener, or any other
                    // request name; a failure reply is sent only when the request asked for one.
                    if (globalRequest.dumav)
                    {
                        qkuhw failureReply;
                        failureReply = new qkuhw();
                        session.ggzah(failureReply, null);
                    }
                    return;
                case ygmcl.ksrja:
                    pszzr confirmation;
                    System.Int32 confirmedChannel;
                    System.Tuple<pdath, Socket, System.Int32> pendingConfirmed;
                    confirmation = new pszzr(packet);
                    confirmedChannel = confirmation.pgawx;
                    // The entry is removed under the lock before use, so a second ksrja for the
                    // same id finds nothing and ends the session as unexpected.
                    lock (pendingForwards)
                    {
                        if (pendingForwards.TryGetValue(confirmedChannel, out pendingConfirmed))
                        {
                            pendingForwards.Remove(confirmedChannel);
                        }
                    }
                    if (pendingConfirmed == null)
                    {
                        throw new SshException(true, zqqad.xbncm, "Unexpected SSH_MSG_CHANNEL_OPEN_CONFIRMATION packet received.");
                    }
                    AttachForwardedChannel(pendingConfirmed.Item1, confirmation, pendingConfirmed.Item2, pendingConfirmed.Item3);
                    return;
                case ygmcl.apipk:
                    xrwzp openFailure;
                    System.Int32 failedChannel;
                    System.Tuple<pdath, Socket, System.Int32> pendingFailed;
                    openFailure = new xrwzp(packet);
                    failedChannel = openFailure.rvflv;
                    lock (pendingForwards)
                    {
                        if (pendingForwards.TryGetValue(failedChannel, out pendingFailed))
                        {
                            pendingForwards.Remove(failedChannel);
                        }
                    }
                    if (pendingFailed == null)
                    {
                        throw new SshException(true, zqqad.xbncm, "Unexpected SSH_MSG_CHANNEL_OPEN_FAILURE packet received.");
                    }
                    // The refusal is logged, then the accepted socket is closed and the reserved
                    // channel id released.
                    session.olqaz(Rebex.LogLevel.Debug, "Incoming tunnel request from {0} to {1} rejected by the client: {2}", pendingFailed.Item2.RemoteEndPoint, pendingFailed.Item2.LocalEndPoint, openFailure.tmgyl());
                    pendingFailed.Item2.Close();
                    lbrxd(failedChannel);
                    return;
                case ygmcl.bfhmk:
                    throw new SshException(true, zqqad.xbncm, "Unexpected SSH_MSG_REQUEST_SUCCESS packet received.");
                case ygmcl.ijhuh:
                    throw new SshException(true, zqqad.xbncm, "Unexpected SSH_MSG_REQUEST_FAILURE packet received.");
                case ygmcl.varpv:
                    pdath openRequest;
                    openRequest = new pdath(packet);
                    // Open requests are dispatched by channel type; unknown types are refused
                    // without touching the channel table.
                    switch (openRequest.rbdyf)
                    {
                        case "session":
                            OpenSessionChannel(openRequest);
                            return;
                        case "direct-tcpip":
                            OpenDirectTunnel(openRequest);
                            return;
                        default:
                            RejectChannel(openRequest, SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE, "Unsupported channel type.");
                            return;

                    }
                case ygmcl.eeubv:
                case ygmcl.iriib:
                case ygmcl.bblma:
                case ygmcl.otxkb:
                case ygmcl.zmlub:
                case ygmcl.fwzfn:
                case ygmcl.icsbk:
                case ygmcl.xzgjb:
                    // For these types the leading integer is read as the local recipient channel
                    // id; a parse failure is wrapped in an SshException, and an unknown id throws
                    // from hpxsj. A zmlub packet is handed to its channel before the id is
                    // released, so the channel still receives it.
                    System.Int32 recipientChannel;
                    try
                    {
                        recipientChannel = packet.yhyqe();
                    }
                    catch (System.Exception exception)
                    {
                        throw new SshException(false, zqqad.xbncm, "Error while parsing packet.", exception);
                    }
                    hpxsj(recipientChannel).bhsqn(packetType, packet, sequence);
                    if (packetType == ygmcl.zmlub)
                    {
                        lbrxd(recipientChannel);
                    }
                    break;
                default:
                    // Any other type is answered with a ksayq built from its sequence number.
                    session.ggzah(new ksayq(sequence), null);
                    break;
            }
        }
        /// <summary>
        /// Returns false, which makes the caller send a failure reply, when the provider refuses,
        /// the key is already listening, or the address does not parse as an IP; only "" and
        /// "localhost" are mapped, so other host names are not resolved.
        /// </summary>
        private System.Boolean StartReverseTunnel(System.String address, System.Int32 port, System.Boolean wantReply)
        {
            if (!fzisp(address, port))
            {
                return false;
            }
            System.Tuple<System.String, System.Int32> key;
            key = GetListenerKey(address, port);
            lock (reverseListeners)
            {
                if (reverseListeners.ContainsKey(key))
                {
                    return false;
                }
            }
            // The handler keeps the address as requested, before the mapping below, so connections
            // are announced to the peer with the same text.
            var handler = new vcugp.ReverseTunnelHandler(this, address, port);
            if (address == "")
            {
                address = "0.0.0.0";
            }
            else if (address == "localhost")
            {
                address = "127.0.0.1";
            }
            System.Net.IPAddress ipAddress;
            if (!System.Net.IPAddress.TryParse(address, out ipAddress))
            {
                return false;
            }
            ruxjc listener;
            listener = new ruxjc(new System.Net.IPEndPoint(ipAddress, port), null, handler);
            // The listener is built outside the lock, so the key is checked again; if another
            // start took it in the meantime, this listener is disposed and the start refused.
            // mlwbe runs only for the listener that gets stored.
            lock (reverseListeners)
            {
                if (reverseListeners.ContainsKey(key))
                {
                    listener.Dispose();
                    return false;
                }
                listener.mlwbe();
                reverseListeners.Add(key, listener);
            }
            if (wantReply)
            {
                jjtqn reply;
                reply = new jjtqn(port);
                session.ggzah(reply, null);
            }
            return true;
        }
        /// <summary>
        /// Removal happens under the lock and disposal outside it; an unknown key returns false and
        /// sends no reply here.
        /// </summary>
        private System.Boolean StopReverseTunnel(System.String address, System.Int32 port, System.Boolean wantReply)
        {
            ruxjc listener;
            System.Tuple<System.String, System.Int32> key;
            key = GetListenerKey(address, port);
            lock (reverseListeners)
            {
                reverseListeners.TryGetValue(key, out listener);
                if (listener == null)
                {
                    return false;
                }
                reverseListeners.Remove(key);
            }
            listener.Dispose();
            if (wantReply)
            {
                jjtqn reply;
                reply = new jjtqn();
                session.ggzah(reply, null);
            }
            return true;
        }
        /// <summary>
        /// Runs for each socket a reverse listener accepts. xxifc lets the provider refuse the
        /// socket, which is then closed before any channel id is reserved.
        /// </summary>
        private void OnReverseTunnelConnection(Socket socket, System.String address, System.Int32 port)
        {
            System.Int32 token;
            if (!xxifc(socket, out token))
            {
                session.olqaz(Rebex.LogLevel.Debug, "Rejected incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, address, port);
                socket.Close();
                return;
            }
            session.olqaz(Rebex.LogLevel.Debug, "Accepted incoming connection from {0} to {1}:{2}.", socket.RemoteEndPoint, address, port);
            System.Int32 channelId;
            channelId = oustg();
            System.Boolean success;
            success = false;
            try
            {
                System.Net.IPEndPoint origin;
                // Falls back to IPAddress.None with port 0 when the remote end point is not an
                // IPEndPoint, so the open request always has an origin.
                origin = socket.RemoteEndPoint as System.Net.IPEndPoint ?? new System.Net.IPEndPoint(System.Net.IPAddress.None, 0);
                System.UInt32 flag;
                flag = session.fzfsf ? 1u : 0u;
                var request = new pdath("forwarded-tcpip", channelId, flag, address, port, origin);
                // The entry is added before the open is sent, so a confirmation that arrives at
                // once always finds it.
                lock (pendingForwards)
                {
                    pendingForwards.Add(channelId, new System.Tuple<pdath, Socket, System.Int32>(request, socket, token));
                }
                session.ggzah(request, null);
                success = true;
            }
            finally
            {
                // If sending the open or registering it throws, the entry is dropped and the
                // reserved id is released so it does not leak.
                if (!success)
                {
                    lock (pendingForwards)
                    {
                        pendingForwards.Remove(channelId);
                    }
                    lbrxd(channelId);
                }
            }
        }
        /// <summary>
        /// Runs once ksrja has arrived for a pending open. If unzig returns null nothing further
        /// happens here; otherwise the channel is registered under the request's nafqs id and
        /// linked to the target both ways, dilnx before lpqmu.
        /// </summary>
        private void AttachForwardedChannel(pdath request, pszzr confirmation, Socket socket, System.Int32 token)
        {
            zxzkn target;
            target = unzig(socket, token);
            if (target == null)
            {
                return;
            }
            session.olqaz(Rebex.LogLevel.Debug, "Incoming tunnel request from {0} to {1} accepted by the client on channel {2}.", socket.RemoteEndPoint, socket.LocalEndPoint, confirmation.pgawx);
            var channel = new bpnyc(session, this, request, confirmation, true);
            twwsg(request.nafqs, channel);
            target.dilnx(channel, null);
            channel.lpqmu(target);
        }
        /// <summary>
        /// Tuple keys compare by value, so a new tuple with the same address and port finds an
        /// existing entry.
        /// </summary>
        private static System.Tuple<System.String, System.Int32> GetListenerKey(System.String address, System.Int32 port)
        {
            return new System.Tuple<System.String, System.Int32>(address, port);
        }
        /// <summary>
        /// jwlwp may complete later through the callback; a false return means the provider
        /// refused, and the open is rejected at once as administratively prohibited.
        /// </summary>
        private void OpenDirectTunnel(pdath request)
        {
            var handler = new vcugp.DirectTunnelRequest();
            handler.Owner = this;
            handler.Request = request;
            if (!jwlwp(handler.Request.yywbz, handler.Request.fmkkm, handler.OnConnected))
            {
                RejectChannel(handler.Request, SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED, "Unable to start tunnel.");
            }
        }
        /// <summary>
        /// Serves both "session" opens and direct-tcpip opens whose target has connected. The id is
        /// reserved and the channel registered before the confirmation, built from the peer's nafqs
        /// and the new id, is sent, so the channel can be found when packets for it arrive; if
        /// anything throws, the id is released.
        /// </summary>
        private bpnyc OpenSessionChannel(pdath request)
        {
            session.olqaz(Rebex.LogLevel.Debug, "Creating channel {0}.", request.nafqs);
            System.Int32 channelId;
            channelId = oustg();
            System.Boolean success;
            success = false;
            try
            {
                System.UInt32 flag;
                flag = session.fzfsf ? 1u : 0u;
                var confirmation = new pszzr(request.nafqs, channelId, flag);
                var channel = new bpnyc(session, this, request, confirmation, false);
                twwsg(channelId, channel);
                session.ggzah(confirmation, null);
                success = true;
                return channel;
            }
            finally
            {
                if (!success)
                {
                    lbrxd(channelId);
                }
            }
        }
        /// <summary>
        /// Sends a refusal addressed to the peer's nafqs id; nothing was reserved, so the channel
        /// table is untouched.
        /// </summary>
        private void RejectChannel(pdath request, SSH_OPEN_RESULT reason, System.String description)
        {
            var failure = new xrwzp(request.nafqs, reason, description);
            session.ggzah(failure, null);
        }
        /// <summary>
        /// Listener callback object bound to one requested address and port; log messages from the
        /// listener are ignored, and each accepted socket goes to OnReverseTunnelConnection.
        /// </summary>
        private class ReverseTunnelHandler : wuuwb
        {
            private readonly vcugp owner;
            private readonly System.String address;
            private readonly System.Int32 port;
            public ReverseTunnelHandler(vcugp owner, System.String address, System.Int32 port)
            {
                this.owner = owner;
                this.address = address;
                this.port = port;
            }
            void wuuwb.mrkqr(Rebex.LogLevel level, System.String message, System.Exception error)
            {
            }
            void wuuwb.ufwye(Socket socket)
            {
                owner.OnReverseTunnelConnection(socket, address, port);
            }
        }
        /// <summary>
        /// Carries the owner and open request into the callback given to jwlwp; a null target means
        /// the connection failed and the open is refused, otherwise a channel is opened and linked
        /// to the target.
        /// </summary>
        private sealed class DirectTunnelRequest
        {
            public vcugp Owner;
            public pdath Request;
            internal void OnConnected(zxzkn target)
            {
                if (target == null)
                {
                    Owner.RejectChannel(Request, SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED, "Unable to start tunnel.");
                    return;
                }
                var channel = Owner.OpenSessionChannel(Request);
                target.dilnx(channel, null);
                channel.lpqmu(target);
            }
        }
    }
}
