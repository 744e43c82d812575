/*
 * Keeps the table of connection-protocol channels, keyed by local channel id, and passes tunnel
 * and request decisions through to the provider given at construction. Ids are first reserved with
 * a null placeholder by oustg, filled by twwsg once the channel exists, and released by lbrxd;
 * every table access holds syncRoot. xcngr must supply the session before lbrxd logs or hapxk
 * runs, as both write to it.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Protocols.Ssh.Packets;
namespace kjxap
{
    internal abstract class ekeht : kddeb
    {
        private readonly System.Object syncRoot;
        private ydsmh session;
        private readonly System.Collections.Generic.Dictionary<System.Int32, bpnyc> channels;
        private readonly xadie provider;
        /// <summary>
        /// Next id to try; oustg only moves it forward, skipping ids still in the table.
        /// </summary>
        private System.Int32 nextChannelId;
        public override System.String hfmhh
        {
            get
            {
                return "ssh-connection";
            }
        }
        /// <summary>
        /// Returns a snapshot of the registered channels, leaving out ids that are only reserved
        /// and so still hold null.
        /// </summary>
        public override jumdi[] ssizq()
        {
            System.Collections.Generic.List<jumdi> list;
            list = new System.Collections.Generic.List<jumdi>();
            lock (syncRoot)
            {
                foreach (jumdi channel in channels.Values)
                {
                    if (channel != null)
                    {
                        list.Add(channel);
                    }
                }
            }
            return list.ToArray();
        }
        public ekeht(xadie provider)
        {
            syncRoot = new System.Object();
            channels = new System.Collections.Generic.Dictionary<System.Int32, bpnyc>();
            this.provider = provider;
        }
        /// <summary>
        /// Example: with nextChannelId 0 and ids 0 and 1 in use, both are skipped, 2 is reserved
        /// with a null value and returned, and nextChannelId becomes 3.
        /// </summary>
        internal System.Int32 oustg()
        {
            lock (syncRoot)
            {
                System.Int32 channelId;
                do
                {
                    channelId = nextChannelId;
                    nextChannelId++;
                }
                while (channels.ContainsKey(channelId));
                channels.Add(channelId, null);
                return channelId;
            }
        }
        internal void twwsg(System.Int32 channelId, bpnyc channel)
        {
            lock (syncRoot)
            {
                channels[channelId] = channel;
            }
        }
        /// <summary>
        /// Removes the id whether or not a channel was stored; it only logs and does not call fpqfh
        /// on the channel, unlike hapxk. An unknown id ends the session with an SshException.
        /// </summary>
        internal void lbrxd(System.Int32 channelId)
        {
            lock (syncRoot)
            {
                bpnyc channel;
                if (!channels.TryGetValue(channelId, out channel))
                {
                    throw new SshException(true, zqqad.xbncm, zplxq.thano("Channel {0} does not exist.", channelId));
                }
                channels.Remove(channelId);
                if (channel != null)
                {
                    session.olqaz(Rebex.LogLevel.Debug, "Shutting down channel {0}.", channel.eknpx);
                }
            }
        }
        /// <summary>
        /// Returns null for an id that is reserved but not yet filled by twwsg; an unknown id
        /// throws.
        /// </summary>
        internal bpnyc hpxsj(System.Int32 channelId)
        {
            lock (syncRoot)
            {
                bpnyc channel;
                if (!channels.TryGetValue(channelId, out channel))
                {
                    throw new SshException(true, zqqad.xbncm, zplxq.thano("Channel {0} does not exist.", channelId));
                }
                return channel;
            }
        }
        protected internal override void xcngr(ydsmh session)
        {
            this.session = session;
        }
        /// <summary>
        /// Calls fpqfh on every stored channel and empties the table, all under syncRoot, so no id
        /// can be reserved or filled while this runs.
        /// </summary>
        protected internal override void hapxk()
        {
            session.icgxe(Rebex.LogLevel.Debug, "Shutting down session.");
            lock (syncRoot)
            {
                foreach (bpnyc channel in channels.Values)
                {
                    if (channel != null)
                    {
                        session.olqaz(Rebex.LogLevel.Debug, "Shutting down channel {0}.", channel.eknpx);
                        channel.fpqfh();
                    }
                }
                channels.Clear();
            }
        }
        /// <summary>
        /// The remaining members only forward to the provider and return its answers unchanged.
        /// </summary>
        internal zxzkn svjkm(System.String requestType, System.String argument, out System.String errorMessage)
        {
            return provider.psigf(requestType, argument, out errorMessage);
        }
        protected System.Boolean jwlwp(System.String host, System.Int32 port, System.Action<zxzkn> callback)
        {
            return provider.qkmfl(host, port, callback);
        }
        protected System.Boolean fzisp(System.String address, System.Int32 port)
        {
            return provider.hptja(address, port);
        }
        protected System.Boolean xxifc(Socket socket, out System.Int32 token)
        {
            return provider.mcfpg(socket, out token);
        }
        protected kwuev unzig(Socket socket, System.Int32 token)
        {
            return provider.dzzyj(socket, token);
        }
        internal System.Object aoaua()
        {
            return provider.trprh();
        }
    }
}
