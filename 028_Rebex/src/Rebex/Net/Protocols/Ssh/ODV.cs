/*
 * Keeps a connection's channel table, keyed by local channel number, and forwards subsystem and
 * other queries to a TCV. GI reserves an id with a null entry, II fills it once the EDV exists, HI
 * looks it up and JI releases it; every table access holds _sync. Q shuts down every live channel
 * through WJ and empties the table.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Net.Protocols.Ssh
{
    internal abstract class ODV : NDV
    {
        private readonly object _sync;

        private SZV _session;

        /// <summary>
        /// A null value marks an id reserved by GI whose EDV does not exist yet; HI returns that
        /// null.
        /// </summary>
        private readonly Dictionary<int, EDV> _channels;

        private readonly TCV _server;

        private int _nextChannelId;

        public override string B
        {
            get
            {
                return "ssh-connection";
            }
        }

        public ODV(TCV server)
        {
            _sync = new object();
            _channels = new Dictionary<int, EDV>();
            _server = server;
        }

        /// <summary>
        /// Copies the values under the lock so callers get a snapshot; reserved ids add null
        /// entries.
        /// </summary>
        public override YDV[] M()
        {
            List<YDV> list = new List<YDV>();
            lock (_sync)
            {
                foreach (EDV channel in _channels.Values)
                {
                    list.Add(channel);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Hands out increasing ids, skipping any still in the table, and reserves the chosen id so
        /// no second caller can get it.
        /// </summary>
        internal int GI()
        {
            lock (_sync)
            {
                int channelId;
                do
                {
                    channelId = _nextChannelId;
                    _nextChannelId++;
                }
                while (_channels.ContainsKey(channelId));
                _channels.Add(channelId, null);
                return channelId;
            }
        }

        internal void II(int channelId, EDV channel)
        {
            lock (_sync)
            {
                _channels[channelId] = channel;
            }
        }

        /// <summary>
        /// Removing an id that is not in the table throws instead of being ignored.
        /// </summary>
        internal void JI(int channelId)
        {
            lock (_sync)
            {
                if (!_channels.ContainsKey(channelId))
                {
                    throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, $"Channel {channelId} does not exist.");
                }
                _channels.Remove(channelId);
            }
        }

        internal EDV HI(int channelId)
        {
            EDV channel;
            lock (_sync)
            {
                if (!_channels.TryGetValue(channelId, out channel))
                {
                    throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, $"Channel {channelId} does not exist.");
                }
            }
            return channel;
        }

        protected internal override void N(SZV session)
        {
            _session = session;
        }

        /// <summary>
        /// Channels are shut down while _sync is held, then all entries, including reservations,
        /// are cleared.
        /// </summary>
        protected internal override void Q()
        {
            lock (_sync)
            {
                foreach (EDV channel in _channels.Values)
                {
                    if (channel != null)
                    {
                        _session.RH(Rebex.LogLevel.Verbose, $"Shutting down channel {channel.UJ}.");
                        channel.WJ();
                    }
                }
                _channels.Clear();
            }
        }

        /// <summary>
        /// Forwarders to the TCV passed to the constructor.
        /// </summary>
        internal VKV VI(string subsystemName, string command, out string error)
        {
            return _server.U(subsystemName, command, out error);
        }

        internal bool PI(string name, int value, Action<VKV> callback)
        {
            return _server.L(name, value, callback);
        }

        internal object TI()
        {
            return _server.D();
        }
    }
}
