using System;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh;

namespace grcdc {
    /// <summary>
    /// Base class for SSH session protocol implementations; manages the session's channels.
    /// </summary>
    abstract class khoai : absit {
        private readonly object syncRoot;
        private mkclj session;
        private readonly System.Collections.Generic.Dictionary<int, yizeq> channels;
        private readonly nrjll server;

        private int nextChannelId;

        /// <summary>
        /// Gets the object describing current protocol implementation.
        /// </summary>
        public override string ezwoe {
            get { return "sftp-server"; }
        }

        /// <summary>
        /// Gets the opened channels array.
        /// </summary>
        public override sxnpx[] pbces() {
            var result = new System.Collections.Generic.List<sxnpx>();
            lock (syncRoot) {
                foreach (var channel in channels.Values)
                    if (channel != null)
                        result.Add(channel);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Creates new instance of this class.
        /// </summary>
        /// <param name="owner"></param>
        public khoai(nrjll owner) {
            syncRoot = new object();
            channels = new System.Collections.Generic.Dictionary<int, yizeq>();
            server = owner;
        }

        /// <summary>
        /// Acquires a new free channel id.
        /// </summary>
        internal int jxlth() {
            // The channel id is reserved by adding it with a null value until ypobu attaches the
            // channel. Ids that are still in use are skipped when the counter reaches them again.
            lock (syncRoot) {
                while (true) {
                    var channelId = nextChannelId++;

                    if (channels.ContainsKey(channelId))
                        continue;

                    channels.Add(channelId, null);
                    return channelId;
                }
            }
        }

        /// <summary>
        /// Assigns the channel object to the channel id.
        /// </summary>
        internal void ypobu(int channelId, yizeq channel) {
            lock (syncRoot) {
                channels[channelId] = channel;
            }
        }

        /// <summary>
        /// Frees the channel id.
        /// </summary>
        internal void nesbu(int channelId) {
            lock (syncRoot) {
                yizeq channel;
                // An unknown id is treated as a protocol error and ends the session.
                if (!channels.TryGetValue(channelId, out channel))
                    throw new SshException(true, hkrjb.oijno, xtexa.pygjj("Wrong channel id ({0}).", channelId));

                // The channel is looked up before removal because a reserved id may still hold
                // null. In that case the log call below is skipped.
                channels.Remove(channelId);

                if (channel != null)
                    session.aziyh(scnxi.vflyragrmav, "Channel closed (id={0}).", channel.dtfph);
            }
        }

        /// <summary>
        /// Returns channel based on local channel id.
        /// </summary>
        internal yizeq aceml(int channelId) {
            lock (syncRoot) {
                yizeq channel;
                // The lookup may return null for an id that has been reserved but not yet
                // assigned.
                if (!channels.TryGetValue(channelId, out channel))
                    throw new SshException(true, hkrjb.oijno, xtexa.pygjj("Wrong channel id ({0}).", channelId));
                return channel;
            }
        }

        /// <summary>
        /// Sets the internal reference to the common session code. Do not use explicitly.
        /// </summary>
        /// <param name="sessionCore"></param>
        protected internal override void vlpay(mkclj sessionCore) {
            session = sessionCore;
        }

        /// <summary>
        /// Notifies protocol implementation about disconnecting.
        /// </summary>
        protected internal override void zqcgp() {
            // Every channel is aborted, not closed, because the connection is already gone.
            session.atdsw(scnxi.vflyragrmav, "Session disconnected, closing all channels.");

            lock (syncRoot) {
                foreach (var channel in channels.Values) {
                    // Ids that were reserved but never assigned a channel are skipped.
                    if (channel == null)
                        continue;

                    session.aziyh(scnxi.vflyragrmav, "Channel closed (id={0}).", channel.dtfph);
                    channel.jwzej();
                }

                // Clearing the table afterwards frees all ids, including reserved ones.
                channels.Clear();
            }
        }

        internal ydmtz ypwpc(string name, string argument, out string error) {
            return server.zbowo(name, argument, out error);
        }

        protected bool frrxn(string host, int port, System.Action<ydmtz> callback) {
            return server.iphzg(host, port, callback);
        }

        protected bool khjhq(string host, int port) {
            return server.llfak(host, port);
        }

        protected bool sqpjw(Socket socket, out int port) {
            return server.bvgvk(socket, out port);
        }

        protected zahiw ogdvc(Socket socket, int port) {
            return server.cyhbr(socket, port);
        }

        internal object dzlex() {
            return server.nfiha();
        }
    }
}
