/*
 * Client side of the connection service. CI reserves a channel id, sends a "session" open request
 * and returns an IAsyncResult that DI waits on. O receives packets from the session: a
 * confirmation builds an outgoing EDV, stores it under the reserved id and completes the pending
 * result, while a failure releases the id and completes the result with an error. Per-channel
 * packets go to the EDV named by their first field, and that entry is removed after PJ.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Rebex.Net.Protocols.Ssh
{
    internal class RDV : ODV
    {
        /// <summary>
        /// Completion object for one open request, finished by exactly one call to SetResult or
        /// SetError from O.
        /// </summary>
        private class ChannelOpenResult : IAsyncResult
        {
            private readonly Rebex.Net.Protocols.Ssh.Packets.CUV _openRequest;

            private YZV _error;

            private YDV _channel;

            private readonly AsyncCallback _callback;

            private readonly object _state;

            private readonly ManualResetEvent _completedEvent;

            private volatile bool _completed;

            public Rebex.Net.Protocols.Ssh.Packets.CUV OpenRequest => _openRequest;

            public AsyncCallback Callback => _callback;

            public object AsyncState => _state;

            public WaitHandle AsyncWaitHandle => _completedEvent;

            public bool CompletedSynchronously => false;

            public bool IsCompleted => _completed;

            public ChannelOpenResult(Rebex.Net.Protocols.Ssh.Packets.CUV openRequest, AsyncCallback callback, object state)
            {
                _openRequest = openRequest;
                _callback = callback;
                _state = state;
                _completedEvent = new ManualResetEvent(initialState: false);
            }

            public YDV GetResult()
            {
                if (_error == null)
                {
                    return _channel;
                }
                throw _error;
            }

            /// <summary>
            /// The flag and event are set before the callback is queued, so a callback that calls
            /// DI returns at once; the callback itself runs on a thread-pool thread.
            /// </summary>
            private void Complete()
            {
                _completed = true;
                _completedEvent.Set();
                if (_callback != null)
                {
                    ThreadPool.QueueUserWorkItem(InvokeCallback);
                }
            }

            private void InvokeCallback(object state)
            {
                _callback(this);
            }

            public void SetError(YZV error)
            {
                _error = error;
                Complete();
            }

            public void SetResult(YDV channel)
            {
                _channel = channel;
                Complete();
            }
        }

        private SZV _session;

        private readonly object _sync;

        private readonly Dictionary<int, ChannelOpenResult> _pendingOpens;

        public RDV()
            : base(null)
        {
            _sync = new object();
            _pendingOpens = new Dictionary<int, ChannelOpenResult>();
        }

        /// <summary>
        /// Throws if no session has been attached through N.
        /// </summary>
        public IAsyncResult CI(AsyncCallback callback, object state)
        {
            lock (_sync)
            {
                if (_session == null)
                {
                    throw new InvalidOperationException("Session not active.");
                }
                int channelId = GI();
                bool success = false;
                try
                {
                    Rebex.Net.Protocols.Ssh.Packets.CUV openRequest = new Rebex.Net.Protocols.Ssh.Packets.CUV("session", channelId, 0u);
                    _session.GV(openRequest);
                    ChannelOpenResult result = new ChannelOpenResult(openRequest, callback, state);
                    _pendingOpens.Add(channelId, result);
                    success = true;
                    return result;
                }
                finally
                {
                    if (!success)
                    {
                        JI(channelId);
                    }
                }
            }
        }

        /// <summary>
        /// Blocks until the open completes, then returns the channel or rethrows the stored error.
        /// The event is never reset, so later calls return at once.
        /// </summary>
        public YDV DI(IAsyncResult asyncResult)
        {
            ChannelOpenResult channelOpen = asyncResult as ChannelOpenResult;
            if (channelOpen == null)
            {
                throw new ArgumentException("Invalid async result.", "asyncResult");
            }
            channelOpen.AsyncWaitHandle.WaitOne();
            return channelOpen.GetResult();
        }

        /// <summary>
        /// The session is kept here and also in the base class, which uses it when logging
        /// shutdown.
        /// </summary>
        protected internal override void N(SZV session)
        {
            base.N(session);
            _session = session;
        }

        protected internal override void O(Rebex.Net.Protocols.Ssh.Packets.GZV packetType, Rebex.IO.RH reader)
        {
            switch (packetType)
            {
                case Rebex.Net.Protocols.Ssh.Packets.GZV.OI:
                    throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Unexpected packet received.");
                case Rebex.Net.Protocols.Ssh.Packets.GZV.AI:
                    throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Unexpected packet received.");
                // FI and RI packets are accepted and ignored.
                case Rebex.Net.Protocols.Ssh.Packets.GZV.FI:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.RI:
                    break;
                case Rebex.Net.Protocols.Ssh.Packets.GZV.QI:
                    {
                        Rebex.Net.Protocols.Ssh.Packets.DUV confirmation = new Rebex.Net.Protocols.Ssh.Packets.DUV(reader);
                        int channelId = confirmation.UV;
                        // The id must still be a reserved null entry; HI throws for ids that were
                        // never reserved.
                        EDV channel = HI(channelId);
                        if (channel != null)
                        {
                            throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Channel is already active.");
                        }
                        ChannelOpenResult channelOpen;
                        lock (_sync)
                        {
                            channelOpen = _pendingOpens[channelId];
                            _pendingOpens.Remove(channelId);
                        }
                        // true marks the channel as outgoing, so the peer's values are read from
                        // the confirmation.
                        channel = new EDV(_session, this, channelOpen.OpenRequest, confirmation, true);
                        II(channelId, channel);
                        channelOpen.SetResult(channel);
                        break;
                    }
                case Rebex.Net.Protocols.Ssh.Packets.GZV.GJ:
                    {
                        Rebex.Net.Protocols.Ssh.Packets.UUV failure = new Rebex.Net.Protocols.Ssh.Packets.UUV(reader);
                        int channelId = failure.UV;
                        EDV channel = HI(channelId);
                        if (channel != null)
                        {
                            throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Channel is already active.");
                        }
                        ChannelOpenResult channelOpen;
                        lock (_sync)
                        {
                            // The reservation is released before the pending result is taken out
                            // and completed with the failure text.
                            JI(channelId);
                            channelOpen = _pendingOpens[channelId];
                            _pendingOpens.Remove(channelId);
                        }
                        channelOpen.SetError(new YZV(false, Rebex.Net.Protocols.Ssh.Packets.IZV.J, failure.ToString()));
                        break;
                    }
                case Rebex.Net.Protocols.Ssh.Packets.GZV.IJ:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.JJ:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.HJ:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.VJ:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.PJ:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.TJ:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.CJ:
                case Rebex.Net.Protocols.Ssh.Packets.GZV.DJ:
                    {
                        int channelId;
                        try
                        {
                            // The first field of each of these packets is our local channel
                            // number.
                            channelId = reader.FI();
                        }
                        catch (Exception innerException)
                        {
                            throw new YZV(false, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Error while parsing packet.", innerException);
                        }
                        EDV channel = HI(channelId);
                        channel.YJ(packetType, reader);
                        // After PJ the entry is dropped, so later packets for that id fail in HI.
                        if (packetType == Rebex.Net.Protocols.Ssh.Packets.GZV.PJ)
                        {
                            JI(channelId);
                        }
                        break;
                    }
                default:
                    throw new YZV(true, Rebex.Net.Protocols.Ssh.Packets.IZV.J, "Unknown packet received.");
            }
        }
    }
}
