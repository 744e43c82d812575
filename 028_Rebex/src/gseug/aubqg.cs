/*
 * Runs TCP port forwarding over an SSH session, in both directions. xxxzl sorts incoming
 * connection-protocol messages by number. Global tcpip-forward and cancel-tcpip-forward requests
 * start or stop zrahl listeners, which are keyed by address and port. Each socket a listener hands
 * to WorkerCallback.axctk reaches AcceptForwardedConnection, which allocates a channel id, records
 * a pending entry and passes a forwarded-tcpip open request to rkwzw. A later message 91 or 92
 * claims that entry and either completes the channel or closes the socket. Channel opens from the
 * peer go through ConnectForwardedChannel, which accepts or rejects them. qycxi must run before
 * any message arrives, and each dictionary is locked on itself whenever it is read or changed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;

namespace gseug
{
    /// <summary>
    /// Port Forwarding Service, provides TCP Local and Remote Port Forwarding.
    /// </summary>
    internal class aubqg : jawem
    {
        /// <summary>
        /// Assigned only in qycxi. Every logging, reply and context path below dereferences it, so
        /// it must be set before xxxzl or the accept callbacks run.
        /// </summary>
        private maejc sessionContext;

        /// <summary>
        /// Keyed by the address text exactly as it arrived in the request, before StartForwarding
        /// rewrites "" or "::", together with the port.
        /// </summary>
        private readonly Dictionary<Tuple<string, int>, zrahl> listeners;

        /// <summary>
        /// Channels created by this service, mapped by channel ID.
        /// </summary>
        private readonly Dictionary<int, Tuple<rbdcv, Socket, int>> pendingChannels;

        public aubqg(kuxqi provider)
            : base(provider)
        {
            listeners = new Dictionary<Tuple<string, int>, zrahl>();
            pendingChannels = new Dictionary<int, Tuple<rbdcv, Socket, int>>();
        }

        /// <summary>
        /// Save context.
        /// </summary>
        protected internal override void qycxi(maejc context)
        {
            base.qycxi(context);
            sessionContext = context;
        }

        /// <summary>
        /// Cleanup.
        /// </summary>
        protected internal override void dkbas()
        {
            // Both dictionaries are copied and cleared under their locks, then disposed and closed
            // from the copies, so neither lock is held while listeners and sockets shut down.
            zrahl[] active;
            Tuple<rbdcv, Socket, int>[] pending;

            lock (listeners)
            {
                active = listeners.Values.ToArray();
                listeners.Clear();
            }

            lock (pendingChannels)
            {
                pending = pendingChannels.Values.ToArray();
                pendingChannels.Clear();
            }

            // Each listener is disposed in its own try, so one failure is logged and the remaining
            // listeners are still disposed.
            foreach (zrahl listener in active)
            {
                try
                {
                    listener.Dispose();
                }
                catch (Exception ex)
                {
                    sessionContext.yxptg(qcpbk.ukesb, "Failed to close listener thread.", new object[] { ex });
                }
            }

            // A pending entry's socket is closed only when it is not null; a close failure is
            // logged and the loop continues.
            foreach (Tuple<rbdcv, Socket, int> item in pending)
            {
                var socket = item.Item2;
                if (socket != null)
                {
                    try
                    {
                        socket.Close();
                    }
                    catch (Exception ex)
                    {
                        sessionContext.yxptg(qcpbk.ukesb, "Failed to close socket.", new object[] { ex });
                    }
                }
            }

            // The base cleanup runs last, after this service has released its own listeners and
            // sockets.
            base.dkbas();
        }

        /// <summary>
        /// Handles received message.
        /// </summary>
        protected internal override void xxxzl(lycfm type, cmbps reader, int sequenceId)
        {
            // The cases use the numeric SSH connection-protocol message numbers: 80 to 82 for
            // global requests, 90 to 92 for channel opens, and 93 to 100 for per-channel traffic.
            switch ((int)type)
            {
                case 80:    /* Global Request */
                    vputs globalRequest = new vputs(reader);

                    // tcpip-forward:

                    if (globalRequest.ylhbn == "tcpip-forward")
                    {
                        // The request payload holds the address string followed by the port, and
                        // both are read in that order.
                        cmbps data = globalRequest.rpops();

                        string address = data.tjusk();
                        int port = data.hcqve();

                        // On success, break leaves the switch and skips the failure reply below.
                        // On failure, the code logs, fails the cancel check because the name
                        // differs, and reaches the failure reply.
                        if (StartForwarding(address, port, globalRequest.zvmlg))
                        {
                            sessionContext.yxptg(qcpbk.iltnr, "tcp/ip forward started [{0};{1}]", new object[] { address, port });
                            break;
                        }

                        sessionContext.yxptg(qcpbk.ajjhq, "tcp/ip forward start failed [{0};{1}]", new object[] { address, port });
                    }

                    // cancel-tcpip-forward:

                    if (globalRequest.ylhbn == "cancel-tcpip-forward")
                    {
                        cmbps data = globalRequest.rpops();

                        string address = data.tjusk();
                        int port = data.hcqve();

                        // When a cancel fails, nothing is logged here and control falls through to
                        // the failure reply.
                        if (CancelForwarding(address, port, globalRequest.zvmlg))
                        {
                            sessionContext.yxptg(qcpbk.iltnr, "tcp/ip forward stopped [{0};{1}]", new object[] { address, port });
                            break;
                        }
                    }

                    // unknown or failed global request:

                    if (globalRequest.zvmlg)
                    {
                        // Reached for unknown request names and for failed forwards. A vbtzi goes
                        // to rkwzw only when zvmlg, the flag passed to the helpers as wantReply,
                        // is set.
                        vbtzi failureReply = new vbtzi();
                        sessionContext.rkwzw(failureReply);
                    }

                    break;
                case 81:    /* Request Success */
                    // Messages 81 and 82 are not handled by this service; each raises a fatal
                    // SshException.
                    throw new SshException(true, fxuht.luoyy, "Unknown local channel in SSH_MSG_CHANNEL_WINDOW_ADJUST.");
                case 82:    /* Request Failure */
                    throw new SshException(true, fxuht.luoyy, "Unknown local channel in SSH_MSG_CHANNEL_DATA.");
                case 90:    /* Channel Open */
                    rbdcv channelRequest = new rbdcv(reader);

                    switch (channelRequest.fbpbf)
                    {
                        case "direct-tcpip":
                        case "forwarded-tcpip":
                            // Both channel types take the same route; the host and port in the
                            // request decide where the connection goes.
                            ConnectForwardedChannel(channelRequest);
                            break;
                        // Any other channel type is rejected with SSH_OPEN_UNKNOWN_CHANNEL_TYPE.
                        default:
                            // unknown
                            RejectChannel(channelRequest, SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE, "Unknown channel type");
                            break;
                    }

                    break;
                case 91:    /* Channel Open Confirmation */
                    gurie confirmation = new gurie(reader);
                    int confirmedChannel = confirmation.diamu;

                    Tuple<rbdcv, Socket, int> request;
                    // The lookup and the removal happen under one lock, so a channel id can be
                    // claimed only once. A second 91 or 92 for the same id finds nothing.
                    lock (pendingChannels)
                    {
                        if (pendingChannels.TryGetValue(confirmedChannel, out request))
                            pendingChannels.Remove(confirmedChannel);
                    }
                    // When the key is absent, TryGetValue leaves request null. An unknown id is
                    // therefore treated as a fatal protocol error.
                    if (request == null)
                    {
                        throw new SshException(true, fxuht.luoyy, "Unknown local channel in SSH_MSG_CHANNEL_OPEN_CONFIRMATION.");
                    }

                    // Completion runs outside the lock, after the entry has been removed.
                    CompleteForwardedChannel(request.Item1, confirmation, request.Item2, request.Item3);
                    break;
                case 92:    /* Channel Open Failure */
                    qchtv failure = new qchtv(reader);
                    int failedChannel = failure.taktm;

                    Tuple<rbdcv, Socket, int> refused;
                    lock (pendingChannels)
                    {
                        if (pendingChannels.TryGetValue(failedChannel, out refused))
                            pendingChannels.Remove(failedChannel);
                    }
                    if (refused == null)
                    {
                        throw new SshException(true, fxuht.luoyy, "Unknown local channel in SSH_MSG_CHANNEL_OPEN_FAILURE.");
                    }

                    // The socket is closed and the channel ID released on this path after the refusal is logged.
                    sessionContext.yxptg(qcpbk.ajjhq, "Client refused channel forwarded to [{0}] from [{1}]. Reason: [{2}].", new object[] { refused.Item2.RemoteEndPoint, refused.Item2.LocalEndPoint, failure.tbkwu() });
                    refused.Item2.Close();
                    sryda(failedChannel);
                    break;
                case 93:    /* Channel messages */
                case 94:
                case 95:
                case 96:
                case 97:
                case 98:
                case 99:
                case 100:
                    int id;
                    try
                    {
                        // Every message from 93 to 100 begins with the recipient channel id. A
                        // read failure is wrapped in an SshException whose first argument is
                        // false, unlike the other throws in this method.
                        id = reader.hcqve();
                    }
                    catch (Exception ex)
                    {
                        throw new SshException(false, fxuht.luoyy, "Failed to read Channel ID.", ex);
                    }
                    // ddcwb resolves the id to its channel object, and the whole message,
                    // including the sequence id, is passed on through olgju.
                    ddcwb(id).olgju(type, reader, sequenceId);
                    // After a message of type qvadg is delivered, the id is released with sryda,
                    // the same call used when an open is refused.
                    if (type == lycfm.qvadg)
                        sryda(id);

                    break;
                default:
                    // Any message number not listed above is answered with a wdbyu built from its
                    // sequence id.
                    sessionContext.rkwzw(new wdbyu(sequenceId));
                    break;
            }
        }

        /// <summary>
        /// Create active listener (TCP/IP port forward request from remote peer).
        /// </summary>
        private bool StartForwarding(string address, int port, bool wantReply)
        {
            // eyhlg must approve the address and port first. A refusal returns false, and the
            // caller then logs the failure and sends the failure reply.
            if (!eyhlg(address, port)) return false;

            var key = CreateKey(address, port);

            lock (listeners)
            {
                // This early duplicate check avoids building a listener for a key that already
                // exists. The check is repeated under the second lock.
                if (listeners.ContainsKey(key))
                    return false;
            }

            // The callback captures the address before the rewrite below, so accepted connections
            // report the address the peer asked for.
            rzcju callback = new WorkerCallback(this, address, port);
            if (address == "")
                address = "0.0.0.0";
            else if (address == "::")
                address = "::0";

            // address:
            IPAddress ipAddress;
            if (!IPAddress.TryParse(address, out ipAddress))
                return false;

            // endpoint:
            IPEndPoint endpoint = new IPEndPoint(ipAddress, port);
            zrahl listener = new zrahl(endpoint, null, callback);

            lock (listeners)
            {
                // Another thread may have added the same key since the first check. In that case
                // the new listener is disposed and the request fails.
                if (listeners.ContainsKey(key))
                {
                    listener.Dispose();
                    return false;
                }
                // txguc runs inside the lock before Add, so a listener enters the dictionary only
                // after txguc has returned without throwing.
                listener.txguc();
                listeners.Add(key, listener);
            }

            if (wantReply)
            {
                // The success reply carries the port; the cancel reply below is built without one.
                mahpm reply = new mahpm(port);
                sessionContext.rkwzw(reply);
            }

            return true;
        }

        /// <summary>
        /// Destroy active listener (TCP/IP cancel-port-forward request from remote peer).
        /// </summary>
        private bool CancelForwarding(string address, int port, bool wantReply)
        {
            // Cancelling needs the same address text as the request that started the forward,
            // because rewritten addresses are never used as keys.
            var key = CreateKey(address, port);
            zrahl listener;

            lock (listeners)
            {
                listeners.TryGetValue(key, out listener);
                if (listener == null)
                    return false;
                listeners.Remove(key);
            }

            // The listener is removed under the lock and disposed after the lock is released.
            listener.Dispose();

            if (wantReply)
            {
                mahpm reply = new mahpm();
                sessionContext.rkwzw(reply);
            }

            return true;
        }

        /// <summary>
        /// Active TCP port forward (call from sub-thread).
        /// </summary>
        private void AcceptForwardedConnection(Socket socket, string address, int port)
        {
            int slot;

            // hpgbq hands out a slot or refuses the connection. A refused socket is closed before
            // any channel id is allocated.
            if (!hpgbq(socket, out slot))
            {
                sessionContext.yxptg(qcpbk.ajjhq, "Refusing connection attempt from [{0}] to forwarded [{1}:{2}] (Connection limit exceeded).", new object[] { socket.RemoteEndPoint, address, port });
                socket.Close();
                return;
            }

            sessionContext.yxptg(qcpbk.ajjhq, "Connection from [{0}] to forwarded [{1}:{2}] accepted.", new object[] { socket.RemoteEndPoint, address, port });

            // This local id is released with sryda if sending fails here, when message 92 refuses
            // the open, or after message type qvadg.
            int local = kqqru();
            bool success = false;
            try
            {
                // If the remote endpoint is not an IPEndPoint, the originator is reported as
                // IPAddress.None with port 0.
                IPEndPoint from = (socket.RemoteEndPoint as IPEndPoint) ?? new IPEndPoint(IPAddress.None, 0);
                // tfyos selects 1 or 0 as the indexer value in the open request; AcceptChannel
                // makes the same choice.
                uint indexer = sessionContext.tfyos ? 1u : 0u;
                rbdcv request = new rbdcv("forwarded-tcpip", local, indexer, address, port, from);

                // Added before the open request is sent, so even a very quick confirmation finds
                // the entry.
                lock (pendingChannels)
                {
                    pendingChannels.Add(local, new Tuple<rbdcv, Socket, int>(request, socket, slot));
                }
                sessionContext.rkwzw(request);

                success = true;
            }
            finally
            {
                // success is still false only when something above threw. The pending entry and
                // the id are then undone, and the exception keeps propagating.
                if (!success)
                {
                    lock (pendingChannels)
                    {
                        pendingChannels.Remove(local);
                    }
                    sryda(local);
                }
            }
        }

        /// <summary>
        /// Active TCP port forward (call from sub-thread).
        /// </summary>
        private void CompleteForwardedChannel(rbdcv request, gurie confirmation, Socket socket, int slot)
        {
            // When adkwm returns null, the method returns without registering a context or
            // logging.
            var channel = adkwm(socket, slot);
            if (channel == null)
                return;

            sessionContext.yxptg(qcpbk.ajjhq, "Port forward [{0}] connected to [{1}].", new object[] { socket.RemoteEndPoint, socket.LocalEndPoint });

            rvthu context = new rvthu(sessionContext, this, request, confirmation, true);
            // The context is registered under request.yzooo through yyxrg before the channel and
            // the context are linked to each other.
            yyxrg(request.yzooo, context);

            channel.tvnmu(context);
            context.hegda(channel);
        }

        /// <summary>
        /// Returns immutable key 
        /// </summary>
        private static Tuple<string, int> CreateKey(string address, int port)
        {
            return Tuple.Create(address, port);
        }

        /// <summary>
        /// Handles forwarded-tcpip channel open request.
        /// </summary>
        private void ConnectForwardedChannel(rbdcv p0)
        {
            rbdcv request = p0;

            // The callback receives the connected zbeeu, or null when no connection was made. A
            // null leads to SSH_OPEN_CONNECT_FAILED.
            Action<zbeeu> callback = channel =>
            {
                if (channel == null)
                {
                    RejectChannel(request, SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED, "Forbidden by configuration");
                    return;
                }
                rvthu context = AcceptChannel(request);
                channel.tvnmu(context);

                context.hegda(channel);
            };
            // When qvqth returns false, the open is rejected immediately as administratively
            // prohibited. When it returns true, the accept or reject decision is left to the
            // callback.
            if (!qvqth(request.hnnka, request.apixd, callback))
            {
                RejectChannel(request, SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED, "Forbidden by configuration");
            }
        }

        /// <summary>
        /// Accepts channel open request and sends channel open confirmation.
        /// </summary>
        private rvthu AcceptChannel(rbdcv p0)
        {
            int local = kqqru();
            bool success = false;

            try
            {
                uint indexer = sessionContext.tfyos ? 1u : 0u;
                // The confirmation pairs the peer's id, p0.yzooo, with the newly allocated local
                // id.
                gurie request = new gurie(p0.yzooo, local, indexer);
                rvthu context = new rvthu(sessionContext, this, p0, request, false);
                // The context is registered under the local id before the confirmation goes to
                // rkwzw, so the id already maps to it.
                yyxrg(local, context);
                sessionContext.rkwzw(request);

                success = true;
                return context;
            }
            finally
            {
                // If building, registering or sending throws, the local id is released again
                // through sryda.
                if (!success)
                    sryda(local);
            }
        }

        /// <summary>
        /// Send SSH_OPEN_FAILURE channel open failed reply.
        /// </summary>
        private void RejectChannel(rbdcv p0, SSH_OPEN_RESULT p1, string p2)
        {
            // The failure is addressed to the peer's id from the open request and carries the
            // reason code and text.
            qchtv failure = new qchtv(p0.yzooo, p1, p2);
            sessionContext.rkwzw(failure);
        }

        #region class WorkerCallback
        /// <summary>
        /// Binds one listener to this service and to the requested address and port, so each
        /// accepted socket is reported with the forward it came through.
        /// </summary>
        private class WorkerCallback : rzcju
        {
            private readonly aubqg service;
            private readonly string address;
            private readonly int port;
            public WorkerCallback(aubqg service, string address, int port)
            {
                this.service = service;
                this.address = address;
                this.port = port;
            }

            /// <summary>
            /// Log messages from the listener are ignored.
            /// </summary>
            void rzcju.gkazj(qcpbk level, string message, Exception error)
            {
                // nop
            }

            void rzcju.axctk(Socket socket)
            {
                service.AcceptForwardedConnection(socket, address, port);
            }
        }
        #endregion
    }
}
