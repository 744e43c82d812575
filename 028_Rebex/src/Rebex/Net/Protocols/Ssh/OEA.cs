/*
 * Keeps the channel table for the ssh-connection service and hands out local channel IDs. T
 * reserves an ID with a null entry, J fills it with a GEA, Q removes it and N looks it up; locker
 * guards both the table and lastId. C shuts down every opened channel and empties the table.
 * Subsystem creation is delegated to the provider given at construction.
 */
namespace Rebex.Net.Protocols.Ssh
{
    using System;
    using System.Collections.Generic;
    using Rebex.Net.Protocols.Ssh.Packets;

    internal abstract class OEA : YEA
    {
        private readonly object locker = new object();
        private IFM manager;
        /// <summary>
        /// Keyed by local channel ID. A null value marks an ID reserved for an open that is still
        /// in flight.
        /// </summary>
        readonly Dictionary<int, GEA> channels;
        private readonly HNA subsystemProvider;
        private int lastId;

        public OEA(HNA subsystemProvider)
        {
            channels = new Dictionary<int, GEA>();
            this.subsystemProvider = subsystemProvider;
        }

        public override string U
        {
            get
            {
                return "ssh-connection";
            }
        }

        /// <summary>
        /// Returns a snapshot of the opened channels taken under the lock, skipping reserved
        /// entries.
        /// </summary>
        public override XEA[] B()
        {
            List<XEA> list = new List<XEA>();

            lock (locker)
            {
                foreach (GEA channel in channels.Values)
                {
                    XEA item = channel;
                    if (item != null)
                        list.Add(item);
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Example: with lastId 3 and IDs 3 and 4 taken, it returns 5 and leaves lastId at 6.
        /// </summary>
        internal int T()
        {
            int id;

            lock (locker)
            {
                // find free ID (reserve value for channel until it gets negotiated)

                do
                {
                    id = lastId++;
                } while (channels.ContainsKey(id));

                // channel not found, use the sequence number as ID of the channel

                channels.Add(id, null);
            }

            return id;
        }

        internal void J(int channelId, GEA channel)
        {
            lock (locker)
            {
                channels[channelId] = channel;
            }
        }

        /// <summary>
        /// Throws for an ID that is not in the table; reserved and opened entries are both removed.
        /// </summary>
        internal void Q(int channelId)
        {
            lock (locker)
            {
                if (!channels.ContainsKey(channelId))
                    throw new AFM(true, ODM.D, String.Format("Channel {0} does not exist.", channelId));

                channels.Remove(channelId);
            }
        }

        /// <summary>
        /// Throws for an unknown ID but returns null for an ID that is only reserved.
        /// </summary>
        internal GEA N(int channelId)
        {
            GEA channel;

            lock (locker)
            {
                if (!channels.TryGetValue(channelId, out channel))
                {
                    throw new AFM(true, ODM.D, String.Format("Channel {0} does not exist.", channelId));
                }
            }

            return channel;
        }

        protected internal override void L(IFM manager)
        {
            this.manager = manager;
        }

        /// <summary>
        /// Uses the manager set by L for the log line written for each channel.
        /// </summary>
        protected internal override void C()
        {
            lock (locker)
            {
                // notify channels so that parsers may shutdown gracefully
                // even if there has not been any activity in the channel
                foreach (GEA channel in channels.Values)
                {
                    // may be null (channel reserved but not yet opened)
                    if (channel != null)
                    {
                        manager.YA(LogLevel.Verbose, String.Format("Shutting down channel {0}.", channel.UF));
                        channel.YF();
                    }
                }

                channels.Clear();
            }
        }

        internal BZA Z(string name, string context)
        {
            return subsystemProvider.V(name, context);
        }

        internal bool DD(string name, int retry, Action<BZA> callback)
        {
            return subsystemProvider.R(name, retry, callback);
        }

        internal object FD()
        {
            return subsystemProvider.M();
        }
    }
}
