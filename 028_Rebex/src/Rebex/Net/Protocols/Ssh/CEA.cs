/*
 * Opens outgoing SSH channels and routes incoming connection-layer packets to them. A caller
 * starts an open with AD, which reserves a local ID in the base table, sends the open packet
 * through the manager set by L, and records a pending ChannelOpenResult under that ID. O later
 * completes that result from the peer's confirmation or failure, and MD blocks until then. A
 * reserved ID holds null in the base table until a GEA replaces it. C fails whatever requests are
 * still pending.
 */
namespace Rebex.Net.Protocols.Ssh
{
    using System;
    using System.Collections.Generic;
    using Rebex.Net.Protocols.Ssh.Packets;

    internal class CEA : OEA
    {
        /// <summary>
        /// Set by L and null until then; AD refuses to start an open while it is null.
        /// </summary>
        private IFM manager;

        private readonly object locker;
        /// <summary>
        /// Open requests that were sent but not yet answered, keyed by the local channel ID
        /// reserved for each.
        /// </summary>
        private readonly Dictionary<int, ChannelOpenResult> channelRequests;

        public CEA() : base(null)
        {
            this.locker = new object();
            this.channelRequests = new Dictionary<int, ChannelOpenResult>();
        }

        /// <summary>
        /// Opens a session channel, since a null host selects the session form in the overload
        /// below.
        /// </summary>
        public IAsyncResult AD(AsyncCallback callback, object state)
        {
            return AD(null, 0, callback, state);
        }

        /// <summary>
        /// Opens a "direct-tcpip" channel to the given host and port when host is given, else a session channel.
        /// </summary>
        public IAsyncResult AD(string host, int port, AsyncCallback callback, object state)
        {
            // The lock is held through the send and the Add. A confirmation handled in O takes the
            // same lock before it looks up the request, so it cannot run before the request is
            // recorded.
            lock (locker)
            {
                if (this.manager == null)
                {
                    throw new InvalidOperationException("Session not active.");
                }

                // T reserves the ID in the base table with a null entry, so the ID is not handed
                // out twice while the open is in flight.
                int id = T();
                bool success = false;

                try
                {
                    // Opens the channel with an initial window of 0, the channel's own (GEA opens it once its handler starts).
                    ChannelOpenPacket packet = host == null ? new ChannelOpenPacket("session", id, 0) : new ChannelOpenPacket("direct-tcpip", id, 0, host, port);
                    this.manager.TA(packet);

                    ChannelOpenResult request = new ChannelOpenResult(packet, callback, state);
                    channelRequests.Add(id, request);

                    success = true;
                    return request;
                }
                finally
                {
                    // If sending or recording failed, the reservation is dropped so the ID can be
                    // reused. On success the reservation stays until O confirms or fails it.
                    if (!success)
                    {
                        Q(id);
                    }
                }
            }
        }

        /// <summary>
        /// Blocks the calling thread until O or C completes the request. It then returns the new
        /// channel or throws the AFM the request failed with. An IAsyncResult that AD did not
        /// create is rejected.
        /// </summary>
        public XEA MD(IAsyncResult asyncResult)
        {
            ChannelOpenResult request = asyncResult as ChannelOpenResult;

            if (request == null)
                throw new ArgumentException("Invalid async result.", "asyncResult");

            request.AsyncWaitHandle.WaitOne();
            return request.GetResult();
        }

        /// <summary>
        /// The base also receives the manager, which it uses for logging in C.
        /// </summary>
        protected internal override void L(IFM manager)
        {
            base.L(manager);
            this.manager = manager;
        }

        /// <summary>
        /// Stops all channels and fails pending open requests.
        /// </summary>
        protected internal override void C()
        {
            // The base call first shuts down the opened channels and clears the table. Pending
            // requests are then copied and cleared under the lock but failed outside it, so
            // completion and the queued callbacks run without locker held.
            base.C();

            List<ChannelOpenResult> pending;
            lock (locker)
            {
                pending = new List<ChannelOpenResult>(channelRequests.Values);
                channelRequests.Clear();
            }

            foreach (ChannelOpenResult request in pending)
            {
                request.SetFailure(new AFM(false, ODM.D, "Session closed."));
            }
        }

        protected internal override void O(YDM type, Rebex.IO.PX from)
        {
            switch (type)
            {
                case YDM.CD:
                    // Global requests (such as OpenSSH's hostkeys-00@openssh.com) are refused; a reply is sent only when one is wanted.
                    from.ZD();
                    if (from.FD() != 0)
                    {
                        this.manager.TA(new RequestFailurePacket());
                    }
                    break;
                case YDM.TD:
                case YDM.WD:
                    break;
                case YDM.QD:
                    {
                        ChannelOpenConfirmationPacket target = new ChannelOpenConfirmationPacket(from);
                        int requestId = target.RecipientChannel;

                        // The recipient field carries the local ID reserved in AD, and its entry
                        // must still be the null placeholder. N throws for an unknown ID, and a
                        // non-null entry means a channel already exists.
                        GEA same = N(requestId);
                        if (same != null)
                        {
                            throw new AFM(true, ODM.D, "Channel is already active.");
                        }

                        ChannelOpenResult request;

                        lock (locker)
                        {
                            request = channelRequests[requestId];
                            channelRequests.Remove(requestId);
                        }

                        // isLocal true tells GEA that the open packet is ours and the confirmation
                        // is the peer's. The remote ID and window therefore come from target, and
                        // the local window comes from the open packet.
                        GEA channel = new GEA(this.manager, this, request.OpenPacket, target, true);
                        // Replaces the null placeholder, so packets addressed to this ID now reach
                        // the channel.
                        J(requestId, channel);

                        request.SetChannel(channel);
                    }
                    break;
                case YDM.ND:
                    {
                        ChannelOpenFailurePacket failure = new ChannelOpenFailurePacket(from);
                        int requestId = failure.RecipientChannel;

                        GEA same = N(requestId);
                        if (same != null)
                        {
                            throw new AFM(true, ODM.D, "Channel is already active.");
                        }

                        ChannelOpenResult request;

                        lock (locker)
                        {
                            // The reservation is released before the request is failed, which
                            // frees the ID.
                            Q(requestId);

                            request = channelRequests[requestId];
                            channelRequests.Remove(requestId);
                        }

                        request.SetFailure(new AFM(false, ODM.D, failure.ToString()));
                    }
                    break;
                case YDM.JD:
                    throw new AFM(true, ODM.D, "Unexpected packet received.");
                case YDM.PD:
                case YDM.ZD:
                case YDM.ED:
                case YDM.IF:
                case YDM.DF:
                case YDM.FF:
                case YDM.AF:
                case YDM.MF:
                    {
                        int localChannel;

                        try
                        {
                            // Every channel packet starts with the recipient's local channel ID. A
                            // read failure is wrapped in an AFM that carries the original
                            // exception.
                            localChannel = from.CD();
                        }
                        catch (Exception e)
                        {
                            throw new AFM(false, ODM.D, "Error while parsing packet.", e);
                        }

                        GEA channel = N(localChannel);

                        channel.KF(type, from);

                        // After the channel has handled DF, its ID is removed from the table, so
                        // later packets for that ID fail in N.
                        if (type == YDM.DF)
                        {
                            Q(localChannel);
                        }
                    }

                    break;
                default:
                    throw new AFM(true, ODM.D, "Unknown packet received.");
            }
        }

        /// <summary>
        /// Completed through SetChannel or SetFailure. Each stores the outcome before signalling
        /// the event, so a waiter woken in MD reads the stored outcome.
        /// </summary>
        private class ChannelOpenResult : IAsyncResult
        {
            private readonly ChannelOpenPacket openPacket;
            private AFM error;
            private XEA channel;

            private readonly AsyncCallback callback;
            private readonly object state;
            private readonly System.Threading.ManualResetEvent completedEvent;

            private volatile bool completed;

            public ChannelOpenResult(ChannelOpenPacket openPacket, AsyncCallback callback, object state)
            {
                this.openPacket = openPacket;
                this.callback = callback;
                this.state = state;

                this.completedEvent = new System.Threading.ManualResetEvent(false);
            }

            public XEA GetResult()
            {
                if (error == null)
                {
                    return channel;
                }

                throw error;
            }

            /// <summary>
            /// Sets the flag and releases every waiter on the event. The callback then runs on a
            /// thread-pool thread rather than on the thread that completed the request.
            /// </summary>
            private void Complete()
            {
                completed = true;
                completedEvent.Set();

                if (this.callback != null)
                {
                    System.Threading.ThreadPool.QueueUserWorkItem(InvokeCallback);
                }
            }

            private void InvokeCallback(object unused)
            {
                this.callback(this);
            }

            public void SetFailure(AFM exception)
            {
                this.error = exception;
                Complete();
            }

            public void SetChannel(XEA channel)
            {
                this.channel = channel;
                Complete();
            }

            public ChannelOpenPacket OpenPacket
            {
                get { return this.openPacket; }
            }

            public AsyncCallback Callback
            {
                get { return this.callback; }
            }

            public object AsyncState
            {
                get { return this.state; }
            }

            public System.Threading.WaitHandle AsyncWaitHandle
            {
                get { return this.completedEvent; }
            }

            public bool CompletedSynchronously
            {
                // Always false, because the result is completed only later, by O or C, and never
                // inside AD.
                get { return false; }
            }

            public bool IsCompleted
            {
                get { return completed; }
            }
        }
    }
}
