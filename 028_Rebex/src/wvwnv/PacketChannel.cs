/*
 * Turns an incoming byte stream into length-prefixed packets for a subclass and orders outgoing
 * sends through a udegh channel. Bytes that arrive through lmdvr are framed by a four-byte header,
 * copied into one receive buffer, and their lengths queued. ProcessPackets, scheduled through
 * vvyqv.pamqs, hands each packet to ProcessPacket in arrival order and compacts the buffer. Send
 * writes directly when no send is in progress and otherwise queues the data, and SendRemaining
 * drains that queue. When the queue reaches maxPendingSends, packet processing pauses and the
 * window reported by vtowk drops to zero until the queue drains.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Rebex;

namespace wvwnv
{
    internal abstract class PacketChannel : izjmk
    {
        private readonly int maxPacketSize;
        /// <summary>
        /// Keeps header bytes across lmdvr calls, because a header can arrive split over several
        /// chunks; headerLength counts how many are held.
        /// </summary>
        private readonly byte[] header;
        private int headerLength;
        private int packetLength;
        private int packetRemaining;
        /// <summary>
        /// Packet bodies are stored one after another, receivedLength marks the end of stored data,
        /// and ProcessPackets treats the bytes before upskv as consumed.
        /// </summary>
        private readonly eqbcw receiveBuffer;
        private int receivedLength;
        private readonly object receiveLock;
        private readonly object sendLock;
        private readonly object throttleLock;
        private readonly Queue<int> packetLengths;
        private volatile bool closed;
        /// <summary>
        /// processingScheduled stops lmdvr from scheduling another run while one is pending or
        /// paused, and processing keeps a second run out of the loop.
        /// </summary>
        private volatile bool processingScheduled;
        private volatile bool processing;
        private volatile bool throttled;
        private volatile bool started;
        private readonly string channelType;
        private udegh channel;
        private bool sending;
        private readonly Queue<tvrtk<ArraySegment<byte>, Action<Exception>>>
        pendingSends;
        /// <summary>
        /// A value of zero or less turns throttling off, since the queue count never equals it
        /// after an enqueue.
        /// </summary>
        private readonly int maxPendingSends;
        private readonly zruuv context;

        protected abstract bool ProcessPacket(eqbcw packet);

        protected virtual void OnStarted(udegh channel)
        {
        }

        protected virtual void OnClosed()
        {
        }

        protected virtual void OnError(Exception error)
        {
        }

        public PacketChannel(string channelType, int maxPacketSize, zruuv context)
        {
            this.channelType = channelType;
            this.maxPacketSize = maxPacketSize;
            header = new byte[4];
            receiveBuffer = new eqbcw(new byte[this.maxPacketSize]);
            receiveBuffer.cawme = 0;
            receiveLock = new object();
            sendLock = new object();
            throttleLock = new object();
            packetLengths = new Queue<int>();
            pendingSends = new Queue<tvrtk<ArraySegment<byte>, Action<Exception>>>();
            this.context = context;
            maxPendingSends = context.qfigh;
            // A context value of 5 becomes 16, 0 stays 0 and leaves throttling off, and values
            // from 8 upward are kept as they are.
            if (maxPendingSends > 0 && maxPendingSends < 8)
            {
                maxPendingSends = 16;
            }
        }

        public bool IsClosed
        {
            get
            {
                return closed;
            }
        }

        public bool IsStarted
        {
            get
            {
                return started;
            }
        }

        string izjmk.dwgli
        {
            get
            {
                return channelType;
            }
        }

        int izjmk.vtowk
        {
            get
            {
                if (throttled)
                {
                    return 0;
                }
                return maxPacketSize - receivedLength;
            }
        }

        void izjmk.nryyh(string p0, int p1, int p2)
        {
        }

        void izjmk.puooq(udegh p0, string p1)
        {
            channel = p0;
        }

        /// <summary>
        /// OnStarted runs before started is set, so IsStarted is still false inside it.
        /// </summary>
        void izjmk.cweci()
        {
            OnStarted(channel);
            started = true;
        }

        /// <summary>
        /// Only one run loops at a time, because a second call returns as soon as it sees
        /// processing set. ProcessPacket is called outside receiveLock, so lmdvr can keep appending
        /// while a packet is handled.
        /// </summary>
        private void ProcessPackets(object state)
        {
            lock (receiveLock)
            {
                if (processing)
                {
                    return;
                }
                processing = true;
            }
            while (true)
            {
                try
                {
                    int length;
                    lock (receiveLock)
                    {
                        if (maxPendingSends > 0)
                        {
                            lock (throttleLock)
                            {
                                // Pausing clears processing but leaves processingScheduled set, so
                                // lmdvr does not reschedule; SendRemaining restarts processing
                                // when it lifts the throttle.
                                if (throttled)
                                {
                                    processing = false;
                                    return;
                                }
                            }
                        }
                        if (packetLengths.Count == 0)
                        {
                            processing = false;
                            processingScheduled = false;
                            return;
                        }
                        length = packetLengths.Dequeue();
                    }
                    // The packet starts at the current upskv, and cawme is placed length bytes
                    // after it before the subclass sees the buffer.
                    receiveBuffer.cawme = receiveBuffer.upskv + length;
                    bool keepOpen = ProcessPacket(receiveBuffer);
                    int consumed = receiveBuffer.upskv = receiveBuffer.cawme;
                    // A false result closes the channel, and processing stays set, so no later run
                    // handles further packets.
                    if (!keepOpen)
                    {
                        CloseChannel();
                        return;
                    }
                    lock (receiveLock)
                    {
                        byte[] data = receiveBuffer.ctxbi();
                        // Compaction is skipped while more packets are queued and less than half
                        // of maxPacketSize has been consumed. With maxPacketSize 32768 and
                        // 1000-byte packets queued, consumed first reaches the 16384 mark after 17
                        // packets (17000), and only then is the buffer compacted.
                        if (packetLengths.Count > 0 && consumed < maxPacketSize / 2)
                        {
                            continue;
                        }
                        // Unprocessed bytes, including a partial packet lmdvr is still filling,
                        // move to the start, and both positions reset to zero.
                        int remaining = receivedLength - consumed;
                        if (remaining > 0)
                        {
                            Array.Copy(data, consumed, data, 0, remaining);
                            receivedLength = remaining;
                        }
                        else
                        {
                            receivedLength = 0;
                        }
                        receiveBuffer.upskv = 0;
                        receiveBuffer.cawme = 0;
                        // jnahd is called under sendLock, like the ulkao and tpiek calls in this
                        // class.
                        lock (sendLock)
                        {
                            channel.jnahd();
                        }
                    }
                }
                catch (Exception error)
                {
                    // A failure in ProcessPacket or in the bookkeeping is reported, both flags are
                    // reset so a later schedule can run, and the channel is closed.
                    OnError(error);
                    lock (receiveLock)
                    {
                        processing = false;
                        processingScheduled = false;
                    }
                    CloseChannel();
                    return;
                }
            }
        }

        /// <summary>
        /// Takes chunks of any size, with bytes alternating between header and body, and a chunk
        /// may end partway through either. Any framing error or other failure goes to OnError and
        /// shuts the channel down instead of reaching the caller.
        /// </summary>
        void izjmk.lmdvr(byte[] buffer, int offset, int count)
        {
            arrsu.kakla(buffer, offset, count);
            try
            {
                while (count > 0)
                {
                    if (packetRemaining > 0)
                    {
                        int length = Math.Min(packetRemaining, count);
                        lock (receiveLock)
                        {
                            // When the free space after receivedLength is too small, octan is
                            // asked for the data plus 16384 spare bytes.
                            if (receiveBuffer.ctxbi().Length - receivedLength < length)
                            {
                                receiveBuffer.octan(receivedLength + length + 16384);
                            }
                            Array.Copy(buffer, offset, receiveBuffer.ctxbi(), receivedLength, length);
                            receivedLength += length;
                            offset += length;
                            count -= length;
                            packetRemaining -= length;
                            // A packet completed after close throws and ends in Shutdown.
                            // Otherwise its length is queued, and ProcessPackets is scheduled
                            // unless a run is already pending.
                            if (packetRemaining == 0)
                            {
                                if (closed)
                                {
                                    throw new ChannelException("Channel closed.");
                                }
                                packetLengths.Enqueue(packetLength);
                                if (!processingScheduled)
                                {
                                    processingScheduled = true;
                                    vvyqv.pamqs(ProcessPackets);
                                }
                            }
                            continue;
                        }
                    }
                    int num = Math.Min(count, 4 - headerLength);
                    Array.Copy(buffer, offset, header, headerLength, num);
                    headerLength += num;
                    offset += num;
                    count -= num;
                    if (headerLength == 4)
                    {
                        if (header[0] != 0)
                        {
                            throw new ChannelException("Invalid packet.");
                        }
                        // The first header byte must be zero, and the next three form a big-endian
                        // length: bytes 00 00 01 2C give 256 + 44 = 300.
                        packetLength = header[1] * 65536 + header[2] * 256 + header[3];
                        packetRemaining = packetLength;
                        // Lengths from 1 through maxPacketSize are accepted; a zero length would
                        // leave no body bytes to mark the packet complete.
                        if (packetLength < 1)
                        {
                            throw new ChannelException("Undersized packet.");
                        }
                        if (packetLength > maxPacketSize)
                        {
                            throw new ChannelException("Oversized packet.");
                        }
                        headerLength = 0;
                    }
                }
            }
            catch (Exception error)
            {
                OnError(error);
                Shutdown();
            }
        }

        /// <summary>
        /// Only the first call notifies the channel with tpiek(null), and errors from that call go
        /// to OnError rather than the caller.
        /// </summary>
        private void CloseChannel()
        {
            lock (sendLock)
            {
                if (closed)
                {
                    return;
                }
                closed = true;
                try
                {
                    channel.tpiek(null);
                }
                catch (Exception error)
                {
                    OnError(error);
                }
            }
        }

        /// <summary>
        /// OnClosed runs on every call, even when the channel was already closed.
        /// </summary>
        private void Shutdown()
        {
            try
            {
                CloseChannel();
            }
            catch (Exception error)
            {
                context.nbbib(LogLevel.Error, "Error while closing SSH channel: {0}", new object[] { error });
            }
            OnClosed();
        }

        void izjmk.gfudk()
        {
            Shutdown();
        }

        void izjmk.zsgkp()
        {
            Shutdown();
        }

        /// <summary>
        /// A closed channel drops the data without calling the callback. While another send is in
        /// progress the segment is queued, and reaching maxPendingSends queued items sets
        /// throttled. Otherwise the first ulkao attempt runs inline. If it takes everything, the
        /// callback gets null right away, outside the lock. If not, sending is set and the rest
        /// continues in SendRemaining.
        /// </summary>
        protected void Send(ArraySegment<byte> data, Action<Exception> callback)
        {
            PacketChannel.SendState state = new PacketChannel.SendState();
            state.segment = data;
            state.callback = callback;
            state.owner = this;
            state.buffer = state.segment.Array;
            state.offset = state.segment.Offset;
            state.count = state.segment.Count;
            state.done = false;
            lock (sendLock)
            {
                if (closed)
                {
                    return;
                }
                if (sending)
                {
                    pendingSends.Enqueue(new tvrtk<ArraySegment<byte>, Action<Exception>>(state.segment, state.callback));
                    if (pendingSends.Count == maxPendingSends)
                    {
                        lock (throttleLock)
                        {
                            throttled = true;
                        }
                    }
                    return;
                }
                state.sent = channel.ulkao(state.buffer, state.offset, state.count);
                state.offset += state.sent;
                state.count -= state.sent;
                if (state.count == 0)
                {
                    state.done = true;
                }
                else
                {
                    sending = true;
                }
            }
            if (state.done)
            {
                state.callback(null);
                return;
            }
            vvyqv.pamqs(state.SendRemaining);
        }

        /// <summary>
        /// Carries one send's segment, callback and progress, and SendRemaining reuses the same
        /// instance for each queued send it takes.
        /// </summary>
        private sealed class SendState
        {
            public byte[] buffer;
            public int offset;
            public int count;
            public bool done;
            public int sent;
            public PacketChannel owner;
            public ArraySegment<byte> segment;
            public Action<Exception> callback;

            public SendState()
            {
            }


            /// <summary>
            /// Polls ulkao every millisecond until the segment is written, then moves on to the
            /// next queued send. It gives up with a timeout error after 180000 ms without progress,
            /// and any accepted byte restarts that timer.
            /// </summary>
            public void SendRemaining(object state)
            {
                tvrtk<ArraySegment<byte>, Action<Exception>> next = null;
                try
                {
                    int start = Environment.TickCount;
                    while (true)
                    {
                        lock (owner.sendLock)
                        {
                            // On a closed channel the loop ends as done, so the current callback
                            // gets null and queued sends are not taken.
                            if (owner.closed)
                            {
                                done = true;
                            }
                            else
                            {
                                sent = owner.channel.ulkao(buffer, offset, count);
                                if (sent > 0)
                                {
                                    start = Environment.TickCount;
                                }
                                offset += sent;
                                count -= sent;
                                if (count == 0)
                                {
                                    done = true;
                                    int pending = owner.pendingSends.Count;
                                    if (pending > 0)
                                    {
                                        next = owner.pendingSends.Dequeue();
                                        // pending is the count before the dequeue, so the throttle
                                        // lifts once the queue drops below maxPendingSends. With a
                                        // limit of 16 and 18 queued, the dequeues at 18 and 17
                                        // keep it. The dequeue at 16 leaves 15, clears it and
                                        // reschedules ProcessPackets.
                                        if (pending == owner.maxPendingSends && owner.maxPendingSends > 0)
                                        {
                                            lock (owner.throttleLock)
                                            {
                                                owner.throttled = false;
                                                vvyqv.pamqs(owner.ProcessPackets);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With nothing queued, the next Send writes inline again.
                                        owner.sending = false;
                                    }
                                }
                            }
                        }
                        if (done)
                        {
                            callback(null);
                            if (next == null)
                            {
                                break;
                            }
                            done = false;
                            segment = next.yxzvk;
                            callback = next.xhjab;
                            buffer = segment.Array;
                            offset = segment.Offset;
                            count = segment.Count;
                            next = null;
                            continue;
                        }
                        // TickCount differences stay correct across its wraparound, because int
                        // subtraction also wraps in the default unchecked context.
                        if (Environment.TickCount - start > 180000)
                        {
                            callback(new ChannelException("Timed out while sending data."));
                            break;
                        }
                        Thread.Sleep(1);
                    }
                }
                catch (Exception error)
                {
                    // Any exception, including one thrown by a callback, is passed to the current
                    // callback and ends the loop.
                    callback(error);
                }
            }
        }
    }
}
