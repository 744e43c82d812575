/*
 * Server-side connection handler that answers named global requests by opening or closing TCP
 * listeners, and accepts, confirms or rejects the peer's channel-open requests. A socket accepted
 * by a listener becomes a channel-open request sent to the peer and waits in pendingChannels until
 * a confirmation or failure arrives. A confirmation joins the socket to a new channel through a
 * tunnel. Later messages for open channels are routed by channel id to channels registered with
 * the base class. Both dictionaries are only touched under a lock on themselves, and vlpay must
 * set session before most paths can log or send.
 */
namespace grcdc
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using Rebex.Net.Protocols.Ssh;
    using Rebex.Net.Protocols.Ssh.Packets;
    internal class jkpis : khoai
    {
        private const scnxi DebugLevel = (scnxi) 20;
        private const scnxi InfoLevel = (scnxi) 30;
        private const scnxi ErrorLevel = (scnxi) 40;
        private mkclj session;
        /// <summary>
        /// Open listeners keyed by the address and port exactly as the peer requested them, before
        /// any address substitution, so a stop request must name the same pair.
        /// </summary>
        private readonly Dictionary<Tuple<string, int>, yyhph> listeners;
        /// <summary>
        /// Accepted sockets whose open request is sent but not yet answered, keyed by local channel
        /// id; each entry keeps the request, the socket and the slot that sqpjw handed out.
        /// </summary>
        private readonly Dictionary<int, Tuple<bziqf, Socket, int>> pendingChannels;
        public jkpis(nrjll server) : base(server)
        {
            listeners = new Dictionary<Tuple<string, int>, yyhph>();
            pendingChannels = new Dictionary<int, Tuple<bziqf, Socket, int>>();
        }
        protected internal override void vlpay(mkclj newSession)
        {
            base.vlpay(newSession);
            session = newSession;
        }
        protected internal override void zqcgp()
        {
            // Both tables are copied and emptied under their locks, and cleanup runs afterwards
            // with no lock held; because the entries are gone, a confirmation arriving later finds
            // nothing and is treated as a protocol error.
            yyhph[] activeListeners;
            lock (listeners)
            {
                activeListeners = Enumerable.ToArray(listeners.Values);
                listeners.Clear();
            }

            Tuple<bziqf, Socket, int>[] pending;
            lock (pendingChannels)
            {
                pending = Enumerable.ToArray(pendingChannels.Values);
                pendingChannels.Clear();
            }

            // Each failure is logged and skipped, so one bad listener or socket doesn't stop the
            // rest from being released.
            foreach (var listener in activeListeners)
            {
                try
                {
                    listener.Dispose();
                }
                catch (Exception ex)
                {
                    session.aziyh(ErrorLevel, cf.cu(28094), new object[] {ex});
                }
            }

            foreach (var entry in pending)
            {
                var socket = entry.Item2;
                if (socket == null)
                    continue;
                try
                {
                    socket.Close();
                }
                catch (Exception ex)
                {
                    session.aziyh(ErrorLevel, cf.cu(28013), new object[] {ex});
                }
            }

            base.zqcgp();
        }

        protected internal override void tyden(pxzqr messageType, zrlhz reader, int sequenceNumber)
        {
            // Cases are offsets from 80: 0 is a named global request, 1 and 2 throw, 10 to 12
            // handle channel opening, 13 to 20 start with a channel id and go to that channel, and
            // any other type gets a reply quoting its sequence number.
            switch ((int) messageType - 80)
            {
                case 0:
                {
                    var request = new xoizv(reader);
                    // The request name selects start or stop; the payload holds an address string
                    // followed by a port.
                    if (request.ehhqk == cf.cu(27934))
                    {
                        zrlhz data = request.dekva();
                        string address = data.cosdi();
                        int port = data.zpqvq();
                        // On success StartListening has already sent any wanted reply, so
                        // returning here skips the failure reply below.
                        if (StartListening(address, port, request.ildtk))
                        {
                            session.aziyh(InfoLevel, cf.cu(27936), new object[] {address, port});
                            return;
                        }

                        session.aziyh(DebugLevel, cf.cu(28373), new object[] {address, port});
                    }
                    else if (request.ehhqk == cf.cu(28296))
                    {
                        zrlhz data = request.dekva();
                        string address = data.cosdi();
                        int port = data.zpqvq();
                        if (StopListening(address, port, request.ildtk))
                        {
                            session.aziyh(InfoLevel, cf.cu(28323), new object[] {address, port});
                            return;
                        }
                    }

                    // Reached for an unknown name or a failed start or stop; a failure packet goes
                    // out only if the peer asked for a reply.
                    if (request.ildtk)
                    {
                        tbcay failure = new tbcay();
                        session.vovua(failure, null);
                    }

                    return;
                }
                case 1:
                    throw new SshException(true, hkrjb.oijno, cf.cu(28557));
                case 2:
                    throw new SshException(true, hkrjb.oijno, cf.cu(28601));
                case 10:
                {
                    var request = new bziqf(reader);
                    string channelType = request.mkavy;
                    // One channel type is confirmed at once, another needs an outgoing connection
                    // first, and every other type is refused as unknown.
                    if (channelType == cf.cu(28533))
                    {
                        ConfirmChannel(request);
                        return;
                    }

                    if (channelType == cf.cu(28541))
                    {
                        OpenDirectConnection(request);
                        return;
                    }

                    RejectChannel(request, SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE, cf.cu(28416));
                    return;
                }
                case 11:
                {
                    noayv confirmation = new noayv(reader);
                    // The id is looked up as the one OnClientConnected stored; removing the entry
                    // means each confirmation is consumed once, and an unknown id throws.
                    int channelId = confirmation.yldhk;
                    Tuple<bziqf, Socket, int> pending;
                    lock (pendingChannels)
                    {
                        if (pendingChannels.TryGetValue(channelId, out pending))
                            pendingChannels.Remove(channelId);
                    }

                    if (pending == null)
                        throw new SshException(true, hkrjb.oijno, cf.cu(28232));
                    ConnectForwardedChannel(pending.Item1, confirmation, pending.Item2, pending.Item3);
                    return;
                }
                case 12:
                {
                    gqyev failure = new gqyev(reader);
                    // A refused open: the entry is removed and its accepted socket is closed,
                    // since no channel will carry its data.
                    int channelId = failure.rdyxb;
                    Tuple<bziqf, Socket, int> pending;
                    lock (pendingChannels)
                    {
                        if (pendingChannels.TryGetValue(channelId, out pending))
                            pendingChannels.Remove(channelId);
                    }

                    if (pending == null)
                        throw new SshException(true, hkrjb.oijno, cf.cu(28170));
                    session.aziyh(DebugLevel, cf.cu(28609), new object[] {pending.Item2.RemoteEndPoint, pending.Item2.LocalEndPoint,
                        failure.krzgj()});
                    pending.Item2.Close();
                    return;
                }
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                {
                    int channelId;
                    try
                    {
                        // Each of these messages begins with the channel id; a read failure is
                        // wrapped with false as the first argument, unlike the other errors here.
                        channelId = reader.zpqvq();
                    }
                    catch (Exception ex)
                    {
                        throw new SshException(false, hkrjb.oijno, cf.cu(28454), ex);
                    }

                    // The packet goes to the registered channel first; for jakan the id is
                    // released only after that channel has handled it.
                    aceml(channelId).vpxbt(messageType, reader, sequenceNumber);
                    if (messageType == pxzqr.jakan)
                        nesbu(channelId);
                    return;
                }
                default:
                    session.vovua(new mfckx(sequenceNumber), null);
                    return;
            }
        }

        /// <summary>
        /// Returns false without replying when khjhq refuses the pair, the pair is already open,
        /// the address doesn't parse or the listener fails to start; tyden then sends the failure
        /// reply.
        /// </summary>
        private bool StartListening(string address, int port, bool wantReply)
        {
            bool allowed = khjhq(address, port);
            if (!allowed)
                return false;
            Tuple<string, int> key = CreateListenerKey(address, port);
            lock (listeners)
            {
                // This early check avoids building a listener for a taken pair; it is repeated
                // under the lock below because the lock is released in between.
                if (listeners.ContainsKey(key))
                    return false;
            }

            // The handler is built before substitution, so forwarded connections report the
            // address as requested.
            var handler = new ListenerHandler(this, address, port);
            // An empty address and one fixed value are each swapped for another fixed value; any
            // other text must already parse as an IP address, since TryParse doesn't resolve host
            // names.
            if (address == "")
                address = cf.cu(28474);
            else if (address == cf.cu(32761))
                address = cf.cu(24770);

            if (!IPAddress.TryParse(address, out var ipAddress))
                return false;
            var listener = new yyhph(new IPEndPoint(ipAddress, port), null, handler);
            lock (listeners)
            {
                if (listeners.ContainsKey(key))
                {
                    listener.Dispose();
                    return false;
                }

                try
                {
                    // Starting inside the lock means a pair is recorded only after its listener
                    // runs; on failure the listener is disposed and nothing is added.
                    listener.pzmyq();
                }
                catch (Exception)
                {
                    listener.Dispose();
                    return false;
                }

                listeners.Add(key, listener);
            }

            if (wantReply)
            {
                var reply = new uaxxv(port);
                session.vovua(reply, null);
            }

            return true;
        }

        /// <summary>
        /// Removes the pair under the lock and disposes it outside; returns false when nothing
        /// matches, leaving the failure reply to tyden.
        /// </summary>
        private bool StopListening(string address, int port, bool wantReply)
        {
            Tuple<string, int> key = CreateListenerKey(address, port);
            yyhph listener;
            lock (listeners)
            {
                listeners.TryGetValue(key, out listener);
                if (listener == null)
                    return false;
                listeners.Remove(key);
            }

            listener.Dispose();
            if (wantReply)
            {
                uaxxv reply = new uaxxv();
                session.vovua(reply, null);
            }

            return true;
        }

        /// <summary>
        /// Called for each socket a listener accepts; sqpjw decides admission and hands out a slot,
        /// and a refused socket is logged and closed.
        /// </summary>
        private void OnClientConnected(Socket socket, string address, int port)
        {
            bool accepted = sqpjw(socket, out var slot);
            if (!accepted)
            {
                session.aziyh(DebugLevel, cf.cu(24776), new object[] {socket.RemoteEndPoint, address, port});
                socket.Close();
                return;
            }

            session.aziyh(DebugLevel, cf.cu(24710), new object[] {socket.RemoteEndPoint, address, port});
            // The pending entry is added before the request is sent, so a confirmation arriving
            // right away still finds it.
            int channelId = jxlth();
            bool registered = false;
            try
            {
                // If the remote endpoint isn't an IPEndPoint, IPAddress.None with port 0 is sent
                // as the originator.
                var originator = socket.RemoteEndPoint as IPEndPoint ?? new IPEndPoint(IPAddress.None, 0);
                var flag = (uint) (session.uavys ? 1 : 0);
                var request = new bziqf(cf.cu(24756), channelId, flag, address, port, originator);
                lock (pendingChannels)
                {
                    pendingChannels.Add(channelId, new Tuple<bziqf, Socket, int>(request, socket, slot));
                }

                session.vovua(request, null);
                registered = true;
            }
            finally
            {
                // If building or sending threw, the entry is dropped and the channel id released
                // so neither lingers; the exception still propagates.
                if (!registered)
                {
                    lock (pendingChannels)
                    {
                        pendingChannels.Remove(channelId);
                    }

                    nesbu(channelId);
                }
            }
        }

        /// <summary>
        /// Runs when a forwarded socket's open is confirmed. ogdvc turns socket and slot into a
        /// tunnel, and a null tunnel ends the setup. The channel is registered under request.igvco,
        /// the id sent in the open request, then tunnel and channel are linked to each other.
        /// </summary>
        private void ConnectForwardedChannel(bziqf request, noayv confirmation, Socket socket, int slot)
        {
            ydmtz tunnel = ogdvc(socket, slot);
            if (tunnel == null)
                return;
            session.aziyh(DebugLevel, cf.cu(24644), new object[] {socket.RemoteEndPoint, socket.LocalEndPoint, confirmation.yldhk});
            yizeq channel = new yizeq(session, this, request, confirmation, true);
            ypobu(request.igvco, channel);
            tunnel.kasub(channel, null);
            channel.kfyzx(tunnel);
        }

        private static Tuple<string, int> CreateListenerKey(string address, int port)
        {
            return new Tuple<string, int>(address, port);
        }

        /// <summary>
        /// frrxn starts an outgoing connection and calls back with a tunnel, or null on failure;
        /// the channel is confirmed only once a tunnel exists. If frrxn returns false, the request
        /// is refused as administratively prohibited.
        /// </summary>
        private void OpenDirectConnection(bziqf request)
        {
            bool started = frrxn(request.kryms, request.xxxtp, tunnel =>
            {
                if (tunnel == null)
                {
                    RejectChannel(request, SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED, cf.cu(24597));
                    return;
                }

                yizeq channel = ConfirmChannel(request);
                tunnel.kasub(channel, null);
                channel.kfyzx(tunnel);
            });
            if (!started)
                RejectChannel(request, SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED, cf.cu(24597));
        }

        /// <summary>
        /// Allocates a local id and registers the channel under it before the confirmation goes
        /// out, so data arriving for that id finds it; the id is released if any step throws.
        /// </summary>
        private yizeq ConfirmChannel(bziqf request)
        {
            session.aziyh(DebugLevel, cf.cu(24621), new object[] {request.igvco});
            int channelId = jxlth();
            bool registered = false;
            try
            {
                var flag = (uint) (session.uavys ? 1 : 0);
                noayv confirmation = new noayv(request.igvco, channelId, flag);
                yizeq channel = new yizeq(session, this, request, confirmation, false);
                ypobu(channelId, channel);
                session.vovua(confirmation, null);
                registered = true;
                return channel;
            }
            finally
            {
                if (!registered)
                    nesbu(channelId);
            }
        }

        /// <summary>
        /// The failure is addressed by the peer's channel id from the request; no local id is
        /// allocated.
        /// </summary>
        private void RejectChannel(bziqf request, SSH_OPEN_RESULT reason, string description)
        {
            gqyev failure = new gqyev(request.igvco, reason, description);
            session.vovua(failure, null);
        }

        /// <summary>
        /// Passes listener events to the owner: log messages are dropped, and each accepted socket
        /// goes on with the address and port of its forwarding request.
        /// </summary>
        private class ListenerHandler : bpdto
        {
            private readonly jkpis owner;
            private readonly string address;
            private readonly int port;
            public ListenerHandler(jkpis owner, string address, int port)
            {
                this.owner = owner;
                this.address = address;
                this.port = port;
            }

            void bpdto.liwil(scnxi level, string message, Exception error)
            {
            }

            void bpdto.iezmg(Socket socket)
            {
                owner.OnClientConnected(socket, address, port);
            }
        }
    }
}
